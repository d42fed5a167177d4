// Stand-in for the visual-programming host: a node calling one static method, constructor or property (instance ones take the object first).
using System.Linq;
using System.Reflection;
using Autodesk.DesignScript.Runtime;

namespace Dynamo.Graph.Nodes.ZeroTouch
{
    public class DSFunction : DSFunctionBase
    {
        public DSFunction(MemberInfo member) : base(member)
        {
            Name = member.DeclaringType?.Name + "." + (member is ConstructorInfo ? "new" : member.Name);
            if (IsInstanceMember)
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("this", member.DeclaringType?.Name)));
            var parameters = member is MethodBase mb ? mb.GetParameters() : new ParameterInfo[0];
            foreach (var p in parameters)
                InPorts.Add(new PortModel(PortType.Input, this, new PortData(p.Name, p.ParameterType.Name)));
            var multi = (member as MethodInfo)?.GetCustomAttributes(typeof(MultiReturnAttribute), false).Cast<MultiReturnAttribute>().FirstOrDefault()
                ?? (member as MethodInfo)?.ReturnParameter.GetCustomAttributes(typeof(MultiReturnAttribute), false).Cast<MultiReturnAttribute>().FirstOrDefault();
            if (multi != null && multi.Keys.Length > 0)
                foreach (var key in multi.Keys)
                    OutPorts.Add(new PortModel(PortType.Output, this, new PortData(key, key)));
            else
                OutPorts.Add(new PortModel(PortType.Output, this, new PortData(">", string.Empty)));
        }

        public override bool IsInputNode => false;
    }
}
