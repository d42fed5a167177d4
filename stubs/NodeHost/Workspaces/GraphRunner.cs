// Stand-in for the visual-programming host: opens a graph file and runs its nodes in order through reflection.
//
// Graph file (JSON, written by hand or by the host):
//
//   {
//     "Uuid": "6f1c2b1e-0f8e-4c51-9a63-3c0d3c1f2a10",   (optional: the graph's id; else made from the file name)
//     "Name": "Lines on a layer",                        (optional: else the file name without extension)
//     "Nodes": [
//       { "Id": "name",  "Value": "Roads" },
//       { "Id": "layer", "Class": "Autodesk.AutoCAD.DynamoNodes.Layer, AutoCADNodes", "Member": "ByName",
//         "Inputs": { "name": { "Node": "name" } } },
//       { "Id": "xs",    "Value": [0, 10, 20] },
//       { "Id": "start", "Class": "Autodesk.DesignScript.Geometry.Point", "Member": "ByCoordinates",
//         "Inputs": [ { "Node": "xs" }, 0, 0 ] },
//       { "Id": "length", "Class": "Autodesk.DesignScript.Geometry.Curve", "Member": "Length",
//         "Inputs": { "this": { "Node": "line" } }, "Output": true },
//       { "Id": "pick",  "NodeModel": "Some.Namespace.SomeNodeModel, SomeLibrary", "Inputs": [ { "Node": "name" } ] },
//       { "Id": "roads", "NodeModel": "Autodesk.AutoCAD.DynamoNodes.ListLayerName, Autodesk.AutoCAD.DynamoNodes", "SelectedString": "Roads" }
//     ]
//   }
//
// A node is one of:
// - a value: "Value" is null, true/false, a number, a text or a list of these (a code block);
// - a call: "Class" names a class of a node library, assembly-qualified ("Type, Assembly") or by full name
//   (then looked up in the loaded assemblies and in the libraries beside the host and beside the graph file);
//   "Member" names its public static method, public constructor ("new"), static property, or instance method or
//   property (the object then comes as the input "this");
// - a node model: "NodeModel" names a NodeModel class; it is made with its parameterless constructor, and the
//   script its BuildOutputAst gives (assignments of calls, names, literals and lists) is evaluated. A drop-down node
//   (DSDropDownBase) keeps its chosen item: "SelectedString" names it, else "SelectedIndex" gives its place in the
//   list; it is picked once the node has filled its list.
// "Inputs" gives the arguments by parameter name (an object) or in order (a list). An argument is a value as above,
// or { "Node": "id" } for the output of another node, or { "Node": "id", "Output": "key" } for one output of a node
// whose method returns several ([MultiReturn], a dictionary). Parameters left out take their default value (C#
// default or [DefaultArgument]). Among overloads of a member, the first whose parameters take the inputs given is
// called. "Id" is any text (a GUID is kept as the node's id; other text makes a GUID from the graph's id and it, so
// the node keeps its id, and the trace data kept for it, from run to run). "Name" is the node's name in warnings
// (default: its Id); "Output": true marks a node whose value the one who runs the graph sees; "Input": true a node
// whose value they may set.
//
// Nodes run in the order of their connections (file order otherwise). A list given to a parameter that takes no
// list calls the member once an item (shortest list first, nested lists in turn), and the node gives the list of
// results. Each call of a node finds the trace data it kept on the last run (DynamoServices.TraceUtils), so a node
// library re-binds to the objects it made (ElementBinder); what a call sets is kept for the next run. A call that
// throws gives null and a warning; warnings a node logs (LogWarningMessageEvents) are warnings of the run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Autodesk.DesignScript.Runtime;
using CoreNodeModels;
using Dynamo.Graph.Connectors;
using Dynamo.Graph.Nodes;
using Dynamo.Graph.Nodes.ZeroTouch;
using DynamoServices;
using Newtonsoft.Json.Linq;
using ProtoCore;
using ProtoCore.AST.AssociativeAST;

namespace Dynamo.Graph.Workspaces
{
    public static class GraphRunner
    {
        private const BindingFlags MemberFlags = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;

        /// <summary>The inputs of each node read from the file: parameter name (or position) to value or connection.</summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<NodeModel, NodeInputs> inputsOf =
            new System.Runtime.CompilerServices.ConditionalWeakTable<NodeModel, NodeInputs>();

        private sealed class NodeInputs
        {
            public readonly List<KeyValuePair<string, JToken>> Items = new List<KeyValuePair<string, JToken>>();
            public bool Named;
        }

        private sealed class Connection
        {
            public NodeModel Node;
            public string Output;
        }

        /// <summary>Reads a graph file into a workspace ready to run.</summary>
        public static HomeWorkspaceModel Open(string path)
        {
            var root = JObject.Parse(File.ReadAllText(path));
            var workspace = new HomeWorkspaceModel
            {
                FileName = Path.GetFullPath(path),
                Name = (string)root["Name"] ?? Path.GetFileNameWithoutExtension(path),
            };
            workspace.Guid = Guid.TryParse((string)root["Uuid"], out var uuid) ? uuid : MakeGuid(Path.GetFileName(path).ToLowerInvariant());

            var byId = new Dictionary<string, NodeModel>(StringComparer.Ordinal);
            var pending = new List<KeyValuePair<NodeModel, JToken>>();
            foreach (JObject spec in (JArray)root["Nodes"] ?? new JArray())
            {
                string id = (string)spec["Id"] ?? throw new InvalidDataException("A node of " + path + " has no Id.");
                var node = MakeNode(spec, Path.GetDirectoryName(Path.GetFullPath(path)));
                if (node is DSDropDownBase dropDown)
                {
                    if (spec["SelectedString"] != null)
                        dropDown.SelectedString = (string)spec["SelectedString"];
                    else if (spec["SelectedIndex"] != null)
                        dropDown.SelectedIndex = (int)spec["SelectedIndex"];
                }
                node.GUID = Guid.TryParse(id, out var g) ? g : MakeGuid(workspace.Guid.ToString() + "/" + id);
                node.Name = (string)spec["Name"] ?? id;
                node.IsSetAsOutput = (bool?)spec["Output"] ?? false;
                node.IsSetAsInput = (bool?)spec["Input"] ?? false;
                byId.Add(id, node);
                inputIds.Add(node, new StrongBox { Value = id });
                pending.Add(new KeyValuePair<NodeModel, JToken>(node, spec["Inputs"]));
                workspace.AddAndRegisterNode(node);
            }

            foreach (var kv in pending)
            {
                var inputs = new NodeInputs { Named = kv.Value is JObject };
                if (kv.Value is JObject named)
                    foreach (var p in named.Properties())
                        inputs.Items.Add(new KeyValuePair<string, JToken>(p.Name, p.Value));
                else if (kv.Value is JArray positional)
                    for (int i = 0; i < positional.Count; i++)
                        inputs.Items.Add(new KeyValuePair<string, JToken>(i.ToString(CultureInfo.InvariantCulture), positional[i]));
                inputsOf.Add(kv.Key, inputs);
                foreach (var item in inputs.Items)
                    Connect(kv.Key, item.Key, item.Value, byId);
            }
            return workspace;
        }

        private static NodeModel MakeNode(JObject spec, string graphFolder)
        {
            if (spec.TryGetValue("Value", out var value))
                return new CodeBlockNodeModel(ToValue(value));
            string nodeModel = (string)spec["NodeModel"];
            if (nodeModel != null)
            {
                var type = FindType(nodeModel, graphFolder) ?? throw new InvalidDataException("Node model class not found: " + nodeModel);
                return (NodeModel)Activator.CreateInstance(type, true);
            }
            string className = (string)spec["Class"] ?? throw new InvalidDataException("Node " + (string)spec["Id"] + " has no Value, Class or NodeModel.");
            string member = (string)spec["Member"] ?? throw new InvalidDataException("Node " + (string)spec["Id"] + " has no Member.");
            var cls = FindType(className, graphFolder) ?? throw new InvalidDataException("Class not found: " + className);
            var candidates = FindMembers(cls, member);
            if (candidates.Count == 0)
                throw new InvalidDataException("No member " + member + " in " + cls.FullName + ".");
            var node = new DSFunction(candidates[0]);
            overloads.Add(node, candidates);
            return node;
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<NodeModel, List<MemberInfo>> overloads =
            new System.Runtime.CompilerServices.ConditionalWeakTable<NodeModel, List<MemberInfo>>();

        private static List<MemberInfo> FindMembers(Type cls, string member)
        {
            var found = new List<MemberInfo>();
            if (member == "new" || member == ".ctor")
                found.AddRange(cls.GetConstructors(BindingFlags.Public | BindingFlags.Instance));
            else
            {
                found.AddRange(cls.GetMethods(MemberFlags).Where(m => m.Name == member && !m.IsGenericMethodDefinition));
                var property = cls.GetProperties(MemberFlags).FirstOrDefault(p => p.Name == member && p.GetIndexParameters().Length == 0);
                if (property != null)
                    found.Add(property);
            }
            return found.Where(m => !m.IsDefined(typeof(SupressImportIntoVMAttribute), false)).ToList();
        }

        private static void Connect(NodeModel node, string inputName, JToken token, Dictionary<string, NodeModel> byId)
        {
            foreach (var connection in Connections(token, byId))
            {
                var start = connection.Node.OutPorts.FirstOrDefault(p => connection.Output == null || p.Name == connection.Output) ?? connection.Node.OutPorts.FirstOrDefault();
                var end = int.TryParse(inputName, NumberStyles.None, CultureInfo.InvariantCulture, out int at) && at < node.InPorts.Count
                    ? node.InPorts[at] : node.InPorts.FirstOrDefault(p => p.Name == inputName);
                if (end == null)
                {
                    end = new PortModel(PortType.Input, node, new PortData(inputName, string.Empty));
                    node.InPorts.Add(end);
                }
                if (start != null)
                    new ConnectorModel(start, end);
            }
        }

        private static IEnumerable<Connection> Connections(JToken token, Dictionary<string, NodeModel> byId)
        {
            if (token is JObject obj && obj["Node"] != null)
            {
                string id = (string)obj["Node"];
                if (!byId.TryGetValue(id, out var source))
                    throw new InvalidDataException("Input names a node that is not in the graph: " + id);
                yield return new Connection { Node = source, Output = (string)obj["Output"] };
            }
            else if (token is JArray array)
            {
                foreach (var item in array)
                    foreach (var c in Connections(item, byId))
                        yield return c;
            }
        }

        /// <summary>Runs every node of the workspace once, in the order of their connections.</summary>
        public static void Run(HomeWorkspaceModel workspace)
        {
            var core = workspace.EngineController.LiveRunnerRuntimeCore;
            core.RuntimeStatus.ClearWarnings();
            var byId = workspace.Nodes.ToList();
            foreach (var node in Order(byId))
            {
                node.ClearErrorsAndWarnings();
                var callsite = core.RuntimeData.GetOrCreateCallSite(node.GUID);
                int calls = 0;
                Action<string> onWarning = message =>
                {
                    node.Warning(message);
                    core.RuntimeStatus.LogWarning(node.Name + ": " + message, node.GUID);
                };
                LogWarningMessageEvents.LogWarningMessage += onWarning;
                try
                {
                    node.CachedValue = Evaluate(node, callsite, ref calls, onWarning);
                }
                catch (Exception ex)
                {
                    node.CachedValue = null;
                    onWarning(Inner(ex).Message);
                }
                finally
                {
                    LogWarningMessageEvents.LogWarningMessage -= onWarning;
                    TraceUtils.ClearAllKnownTLSKeys();
                }
                if (node is DSFunctionBase && callsite.TraceData.Count > calls)
                    callsite.TraceData.RemoveRange(calls, callsite.TraceData.Count - calls);
                node.HasRun = true;
            }
        }

        private static IEnumerable<NodeModel> Order(List<NodeModel> nodes)
        {
            var done = new HashSet<NodeModel>();
            var visiting = new HashSet<NodeModel>();
            var order = new List<NodeModel>();
            void Visit(NodeModel n)
            {
                if (done.Contains(n))
                    return;
                if (!visiting.Add(n))
                    throw new InvalidOperationException("The graph has a cycle at node " + n.Name + ".");
                foreach (var port in n.InPorts)
                    foreach (var c in port.Connectors)
                        Visit(c.Start.Owner);
                visiting.Remove(n);
                done.Add(n);
                order.Add(n);
            }
            foreach (var n in nodes)
                Visit(n);
            return order;
        }

        private static object Evaluate(NodeModel node, CallSite callsite, ref int calls, Action<string> onWarning)
        {
            switch (node)
            {
                case CodeBlockNodeModel block:
                    return block.Value;
                case DSFunction function:
                    return CallFunction(function, callsite, ref calls, onWarning);
                default:
                    return EvaluateNodeModel(node, callsite, ref calls);
            }
        }

        // ---- zero-touch calls ----

        private static object CallFunction(DSFunction node, CallSite callsite, ref int calls, Action<string> onWarning)
        {
            inputsOf.TryGetValue(node, out var inputs);
            inputs = inputs ?? new NodeInputs { Named = true };
            overloads.TryGetValue(node, out var members);
            members = members ?? new List<MemberInfo> { node.Member };

            string lastMismatch = null;
            foreach (var member in members)
            {
                var parameters = Parameters(member);
                var args = new List<object>();
                var kinds = new List<Type>();
                bool fits = true;
                if (IsInstance(member))
                {
                    // The object comes as the input "this", or first when the inputs are in order.
                    var self = inputs.Named ? inputs.Items.FirstOrDefault(i => i.Key == "this").Value : inputs.Items.FirstOrDefault().Value;
                    if (self == null)
                    {
                        lastMismatch = "the input \"this\" is missing";
                        continue;
                    }
                    args.Add(ResolveInput(self, node));
                    kinds.Add(member.DeclaringType);
                }
                int offset = IsInstance(member) && !inputs.Named ? 1 : 0;
                var used = new HashSet<string> { "this" };
                if (offset == 1)
                    used.Add(inputs.Items[0].Key);
                for (int i = 0; i < parameters.Length; i++)
                {
                    var p = parameters[i];
                    JToken token = null;
                    if (inputs.Named)
                    {
                        token = inputs.Items.FirstOrDefault(kv => kv.Key == p.Name).Value;
                        if (token != null)
                            used.Add(p.Name);
                    }
                    else if (i + offset < inputs.Items.Count)
                    {
                        token = inputs.Items[i + offset].Value;
                        used.Add(inputs.Items[i + offset].Key);
                    }
                    if (token != null)
                        args.Add(ResolveInput(token, node));
                    else if (TryDefault(p, out var dflt))
                        args.Add(dflt);
                    else
                    {
                        fits = false;
                        lastMismatch = "the input \"" + p.Name + "\" is missing";
                        break;
                    }
                    kinds.Add(p.ParameterType);
                }
                if (fits && inputs.Items.Any(kv => !used.Contains(kv.Key)))
                {
                    fits = false;
                    lastMismatch = "no parameter takes the input \"" + inputs.Items.First(kv => !used.Contains(kv.Key)).Key + "\"";
                }
                if (!fits)
                    continue;
                int counter = calls;
                var result = Replicate(member, args.ToArray(), kinds.ToArray(), callsite, ref counter);
                calls = counter;
                return result;
            }
            throw new InvalidOperationException(node.Name + ": " + lastMismatch);
        }

        private static bool IsInstance(MemberInfo member) =>
            member is MethodInfo m ? !m.IsStatic : member is PropertyInfo p && !(p.GetGetMethod()?.IsStatic ?? true);

        private static ParameterInfo[] Parameters(MemberInfo member) =>
            member is MethodBase mb ? mb.GetParameters() : new ParameterInfo[0];

        private static bool TryDefault(ParameterInfo p, out object value)
        {
            value = null;
            var attr = p.GetCustomAttributes(typeof(DefaultArgumentAttribute), false).Cast<DefaultArgumentAttribute>().FirstOrDefault();
            if (attr != null)
            {
                value = DefaultFromExpression(attr.ArgumentExpression, p.ParameterType);
                return true;
            }
            if (p.HasDefaultValue)
            {
                value = p.DefaultValue is DBNull || p.DefaultValue is Missing ? null : p.DefaultValue;
                return true;
            }
            if (p.IsDefined(typeof(ParamArrayAttribute), false))
            {
                value = Array.CreateInstance(p.ParameterType.GetElementType(), 0);
                return true;
            }
            return false;
        }

        /// <summary>A [DefaultArgument] expression: a literal, or a static property or parameterless method by full name.</summary>
        private static object DefaultFromExpression(string expression, Type type)
        {
            // Only null, quoted text, true/false, numbers (always as double) and a parameterless
            // static member by name are handled here, unlike the host, which evaluates the whole
            // [DefaultArgument] text as script. An expression with arguments, such as
            // "Autodesk.DesignScript.Geometry.Point.ByCoordinates(0, 0, 0)", therefore finds no
            // member and throws.
            string text = (expression ?? "null").Trim();
            if (text == "null")
                return null;
            if (text.StartsWith("\"", StringComparison.Ordinal) && text.EndsWith("\"", StringComparison.Ordinal) && text.Length >= 2)
                return text.Substring(1, text.Length - 2);
            if (bool.TryParse(text, out var b))
                return b;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var d))
                return d;
            bool call = text.EndsWith("()", StringComparison.Ordinal);
            string path = call ? text.Substring(0, text.Length - 2) : text;
            int dot = path.LastIndexOf('.');
            if (dot > 0)
            {
                var cls = FindType(path.Substring(0, dot), null) ?? (type != null && type.Name == path.Substring(0, dot) ? type : null)
                    ?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(SafeTypes).FirstOrDefault(t => t.Name == path.Substring(0, dot) && type != null && type.IsAssignableFrom(t));
                string name = path.Substring(dot + 1);
                if (cls != null)
                {
                    if (!call && cls.GetProperty(name, BindingFlags.Public | BindingFlags.Static) is PropertyInfo prop)
                        return prop.GetValue(null);
                    if (cls.GetMethod(name, BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null) is MethodInfo method)
                        return method.Invoke(null, null);
                }
            }
            throw new InvalidOperationException("Cannot evaluate the default argument " + expression + ".");
        }

        /// <summary>Calls the member once, or once an item where a list comes to a parameter that takes no list.</summary>
        private static object Replicate(MemberInfo member, object[] args, Type[] kinds, CallSite callsite, ref int calls)
        {
            int length = -1;
            for (int i = 0; i < args.Length; i++)
                if (NeedsReplication(args[i], kinds[i]))
                    length = length < 0 ? ((IList)args[i]).Count : Math.Min(length, ((IList)args[i]).Count);
            if (length < 0)
                return CallOnce(member, args, kinds, callsite, calls++);
            var results = new List<object>();
            for (int k = 0; k < length; k++)
            {
                var itemArgs = new object[args.Length];
                for (int i = 0; i < args.Length; i++)
                    itemArgs[i] = NeedsReplication(args[i], kinds[i]) ? ((IList)args[i])[k] : args[i];
                results.Add(Replicate(member, itemArgs, kinds, callsite, ref calls));
            }
            return results;
        }

        private static bool NeedsReplication(object value, Type kind)
        {
            if (!(value is IList) || value is string)
                return false;
            if (kind == typeof(object))
                return true;
            return !kind.IsInstanceOfType(value) && !IsCollectionType(kind);
        }

        private static bool IsCollectionType(Type type) =>
            type != typeof(string) && (type.IsArray || typeof(IEnumerable).IsAssignableFrom(type));

        private static object CallOnce(MemberInfo member, object[] args, Type[] kinds, CallSite callsite, int index)
        {
            while (callsite.TraceData.Count <= index)
                callsite.TraceData.Add(new SingleRunTraceData());
            TraceUtils.Load(callsite.TraceData[index]?.Data);
            try
            {
                var converted = new object[args.Length];
                for (int i = 0; i < args.Length; i++)
                    converted[i] = ConvertTo(args[i], kinds[i]);
                switch (member)
                {
                    case ConstructorInfo ctor:
                        return ctor.Invoke(converted);
                    case MethodInfo method when method.IsStatic:
                        return method.Invoke(null, converted);
                    case MethodInfo method:
                        if (converted[0] == null)
                            throw new InvalidOperationException("The object to call " + method.Name + " on is null.");
                        return method.Invoke(converted[0], converted.Skip(1).ToArray());
                    case PropertyInfo property:
                        return property.GetValue(IsInstance(property) ? converted[0] : null);
                }
                return null;
            }
            catch (Exception ex)
            {
                LogWarningMessageEvents.OnLogWarningMessage(Inner(ex).Message);
                return null;
            }
            finally
            {
                callsite.TraceData[index] = new SingleRunTraceData(TraceUtils.Take());
            }
        }

        /// <summary>Makes a value fit a parameter type: numbers, enums, arrays and typed lists.</summary>
        public static object ConvertTo(object value, Type type)
        {
            if (type == null || type == typeof(object))
                return value;
            if (type.IsByRef)
                type = type.GetElementType();
            if (value == null)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value))
                return value;
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (underlying.IsEnum)
                return value is string s ? Enum.Parse(underlying, s, true) : Enum.ToObject(underlying, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (value is IEnumerable items && !(value is string))
            {
                if (type.IsArray)
                {
                    var list = items.Cast<object>().ToList();
                    var array = Array.CreateInstance(type.GetElementType(), list.Count);
                    for (int i = 0; i < list.Count; i++)
                        array.SetValue(ConvertTo(list[i], type.GetElementType()), i);
                    return array;
                }
                var element = ElementType(type);
                if (element != null)
                {
                    var listType = typeof(List<>).MakeGenericType(element);
                    if (type.IsAssignableFrom(listType))
                    {
                        var list = (IList)Activator.CreateInstance(listType);
                        foreach (var item in items)
                            list.Add(ConvertTo(item, element));
                        return list;
                    }
                }
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(underlying))
                return Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
            return value;
        }

        private static Type ElementType(Type type)
        {
            if (type.IsGenericType && type.GetGenericArguments().Length == 1)
                return type.GetGenericArguments()[0];
            var enumerable = type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable?.GetGenericArguments()[0];
        }

        // ---- inputs ----

        private static object ResolveInput(JToken token, NodeModel node)
        {
            switch (token)
            {
                case JObject obj when obj["Node"] != null:
                    var source = node.InPorts.SelectMany(p => p.Connectors).Select(c => c.Start.Owner)
                        .FirstOrDefault(n => NodeIdMatches(n, (string)obj["Node"]));
                    if (source == null)
                        return null;
                    string output = (string)obj["Output"];
                    return output == null ? source.CachedValue : Pick(source.CachedValue, output);
                case JArray array:
                    return array.Select(t => ResolveInput(t, node)).ToList();
                default:
                    return ToValue(token);
            }
        }

        private static bool NodeIdMatches(NodeModel n, string id) => inputIds.TryGetValue(n, out var known) ? known.Value == id : n.Name == id || n.GUID.ToString() == id;

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<NodeModel, StrongBox> inputIds =
            new System.Runtime.CompilerServices.ConditionalWeakTable<NodeModel, StrongBox>();

        private sealed class StrongBox
        {
            public string Value;
        }

        /// <summary>One output of a node that returns several (a dictionary), item by item when it gave a list.</summary>
        private static object Pick(object value, string key)
        {
            if (value is IDictionary dict)
                return dict.Contains(key) ? dict[key] : null;
            if (value is IList list && !(value is string))
                return list.Cast<object>().Select(v => Pick(v, key)).ToList();
            return null;
        }

        private static object ToValue(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                case JTokenType.Boolean:
                    return (bool)token;
                case JTokenType.Integer:
                case JTokenType.Float:
                    // Whole numbers also come out as double here, unlike the host's script engine,
                    // which keeps integer literals as 64-bit integers; ConvertTo turns them back
                    // only where a parameter asks for an integer type.
                    return (double)token;
                case JTokenType.String:
                    return (string)token;
                case JTokenType.Array:
                    return token.Select(ToValue).ToList();
                default:
                    return token.ToString();
            }
        }

        // ---- node models ----

        /// <summary>Runs a node model's output script: its inputs come as the names of the input values.</summary>
        private static object EvaluateNodeModel(NodeModel node, CallSite callsite, ref int calls)
        {
            var names = new Dictionary<string, object>(StringComparer.Ordinal);
            inputsOf.TryGetValue(node, out var inputs);
            var inputAst = new List<AssociativeNode>();
            for (int i = 0; i < node.InPorts.Count; i++)
            {
                var port = node.InPorts[i];
                JToken token = inputs?.Items.FirstOrDefault(kv => kv.Key == port.Name || kv.Key == i.ToString(CultureInfo.InvariantCulture)).Value;
                string name = "__input" + i.ToString(CultureInfo.InvariantCulture);
                if (token != null)
                {
                    names[name] = ResolveInput(token, node);
                    inputAst.Add(AstFactory.BuildIdentifier(name));
                }
                else
                    inputAst.Add(port.DefaultValue ?? AstFactory.BuildNullNode());
            }
            var outputs = new List<object>();
            string first = node.GetAstIdentifierForOutputIndex(0).Value;
            foreach (var statement in node.BuildOutputAst(inputAst) ?? Enumerable.Empty<AssociativeNode>())
            {
                if (statement is BinaryExpressionNode assign && assign.LeftNode is IdentifierNode target)
                    names[target.Value] = EvaluateAst(assign.RightNode, names, callsite, ref calls);
            }
            var values = node.OutPorts.Select((p, i) => names.TryGetValue(node.GetAstIdentifierForOutputIndex(i).Value, out var v) ? v : null).ToList();
            if (values.Count <= 1)
                return values.FirstOrDefault() ?? (names.TryGetValue(first, out var only) ? only : null);
            var dict = new Dictionary<string, object>();
            for (int i = 0; i < values.Count; i++)
                dict[node.OutPorts[i].Name ?? i.ToString(CultureInfo.InvariantCulture)] = values[i];
            return dict;
        }

        private static object EvaluateAst(AssociativeNode ast, Dictionary<string, object> names, CallSite callsite, ref int calls)
        {
            switch (ast)
            {
                case null:
                case NullNode _:
                    return null;
                case StringNode s:
                    return s.Value;
                case DoubleNode d:
                    return d.Value;
                case IntNode n:
                    // Integer script literals are widened to double here, unlike the host's
                    // engine, which keeps them as integers.
                    return (double)n.Value;
                case BooleanNode b:
                    return b.Value;
                case IdentifierNode id:
                    return names.TryGetValue(id.Value, out var v) ? v : null;
                case ExprListNode list:
                    var items = new List<object>();
                    foreach (var e in list.Exprs)
                        items.Add(EvaluateAst(e, names, callsite, ref calls));
                    return items;
                case FunctionCallNode call:
                    var args = new List<object>();
                    foreach (var a in call.FormalArguments)
                        args.Add(EvaluateAst(a, names, callsite, ref calls));
                    var member = call.Method ?? ResolveCall(call, args.Count);
                    var kinds = Parameters(member).Select(p => p.ParameterType).ToArray();
                    if (IsInstance(member))
                        kinds = new[] { member.DeclaringType }.Concat(kinds).ToArray();
                    return Replicate(member, args.ToArray(), kinds, callsite, ref calls);
                default:
                    throw new NotSupportedException("Script node not supported by the runner: " + ast.GetType().Name);
            }
        }

        private static MemberInfo ResolveCall(FunctionCallNode call, int argCount)
        {
            string name = call.Function?.ToString();
            string className = call.ClassName;
            if (className == null && name != null && name.LastIndexOf('.') > 0)
            {
                className = name.Substring(0, name.LastIndexOf('.'));
                name = name.Substring(name.LastIndexOf('.') + 1);
            }
            var cls = className == null ? null : FindType(className, null);
            var member = cls == null ? null : FindMembers(cls, name).FirstOrDefault(m => Parameters(m).Length == argCount || IsInstance(m) && Parameters(m).Length == argCount - 1);
            return member ?? throw new InvalidOperationException("Function not found: " + call);
        }

        // ---- types ----

        /// <summary>A class by assembly-qualified or full name: loaded assemblies first, then the libraries beside the host and the graph.</summary>
        public static Type FindType(string name, string graphFolder)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            var type = Type.GetType(name, false);
            if (type != null)
                return type;
            string fullName = name.Split(',')[0].Trim();
            string assemblyName = name.Contains(",") ? name.Substring(name.IndexOf(',') + 1).Split(',')[0].Trim() : null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assemblyName != null && !string.Equals(asm.GetName().Name, assemblyName, StringComparison.OrdinalIgnoreCase))
                    continue;
                type = SafeGetType(asm, fullName);
                if (type != null)
                    return type;
            }
            var folders = new[] { Path.GetDirectoryName(typeof(GraphRunner).Assembly.Location), graphFolder }.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)).Distinct();
            foreach (var folder in folders)
            {
                var files = assemblyName != null
                    ? new[] { Path.Combine(folder, assemblyName + ".dll"), Path.Combine(folder, assemblyName + ".exe") }.Where(File.Exists)
                    : Directory.GetFiles(folder, "*.dll");
                foreach (var file in files)
                {
                    Assembly asm;
                    try
                    {
                        var an = AssemblyName.GetAssemblyName(file);
                        asm = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == an.Name) ?? Assembly.LoadFrom(file);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    type = SafeGetType(asm, fullName);
                    if (type != null)
                        return type;
                }
            }
            return null;
        }

        private static Type SafeGetType(Assembly asm, string fullName)
        {
            try
            {
                return asm.GetType(fullName, false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static IEnumerable<Type> SafeTypes(Assembly asm)
        {
            try
            {
                return asm.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
            catch (Exception)
            {
                return Enumerable.Empty<Type>();
            }
        }

        private static Guid MakeGuid(string text)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        private static Exception Inner(Exception ex)
        {
            while (ex is TargetInvocationException && ex.InnerException != null)
                ex = ex.InnerException;
            return ex;
        }
    }
}
