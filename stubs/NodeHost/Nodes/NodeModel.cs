// Stand-in for the visual-programming host: a node of a graph (its ports, state, warnings and output script).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using ProtoCore.AST.AssociativeAST;

namespace Dynamo.Graph.Nodes
{
    public abstract class NodeModel : INotifyPropertyChanged, IDisposable
    {
        private readonly List<string> warnings = new List<string>();

        protected NodeModel()
        {
            Name = GetType().Name;
        }

        /// <summary>A node read back from a saved graph, with the ports it was saved with.</summary>
        protected NodeModel(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : this()
        {
            foreach (var port in inPorts ?? Enumerable.Empty<PortModel>())
                InPorts.Add(new PortModel(PortType.Input, this, new PortData(port.Name, port.ToolTip, port.DefaultValue)));
            foreach (var port in outPorts ?? Enumerable.Empty<PortModel>())
                OutPorts.Add(new PortModel(PortType.Output, this, new PortData(port.Name, port.ToolTip, port.DefaultValue)));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised when the node's inputs or settings change so the graph must run again.</summary>
        public event Action<NodeModel> Modified;

        public Guid GUID { get; set; } = Guid.NewGuid();

        public string Name { get; set; }

        public string Description { get; set; }

        public string Category { get; set; }

        public ObservableCollection<PortModel> InPorts { get; } = new ObservableCollection<PortModel>();

        public ObservableCollection<PortModel> OutPorts { get; } = new ObservableCollection<PortModel>();

        public LacingStrategy ArgumentLacing { get; set; } = LacingStrategy.Auto;

        public ElementState State { get; protected set; } = ElementState.Active;

        /// <summary>The warnings of the last run, in the order they were raised.</summary>
        public IReadOnlyList<string> Warnings => warnings;

        public string ToolTipText => string.Join(Environment.NewLine, warnings);

        /// <summary>Whether the node takes a value from the one who runs the graph (a player input).</summary>
        public virtual bool IsInputNode => InPorts.Count == 0;

        public bool IsSetAsInput { get; set; }

        public bool IsSetAsOutput { get; set; }

        public bool CanUpdatePeriodically { get; set; }

        public bool IsFrozen { get; set; }

        /// <summary>The value the node gave on the last run (a list when it was called once an item).</summary>
        public object CachedValue { get; set; }

        public bool HasRun { get; internal set; }

        /// <summary>Adds the ports the node model's InPortNames/OutPortNames declare where it added none itself, and checks them.</summary>
        public void RegisterAllPorts()
        {
            var type = GetType();
            if (InPorts.Count == 0 && Attribute.GetCustomAttribute(type, typeof(InPortNamesAttribute)) is InPortNamesAttribute inNames)
                foreach (var name in inNames.PortNames)
                    InPorts.Add(new PortModel(PortType.Input, this, new PortData(name, string.Empty)));
            if (OutPorts.Count == 0 && Attribute.GetCustomAttribute(type, typeof(OutPortNamesAttribute)) is OutPortNamesAttribute outNames)
                foreach (var name in outNames.PortNames)
                    OutPorts.Add(new PortModel(PortType.Output, this, new PortData(name, string.Empty)));
            foreach (var port in InPorts.Concat(OutPorts))
                if (port.Owner != this)
                    throw new InvalidOperationException("Port " + port.Name + " belongs to another node.");
            RaisePropertyChanged(nameof(InPorts));
        }

        /// <summary>The script that computes the node's outputs from its inputs.</summary>
        public virtual IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            return Enumerable.Empty<AssociativeNode>();
        }

        /// <summary>The name the node's output at the index carries in the script.</summary>
        public IdentifierNode GetAstIdentifierForOutputIndex(int outputIndex)
        {
            return AstFactory.BuildIdentifier(AstIdentifierBase + "_out" + outputIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public IdentifierNode AstIdentifierForPreview => AstFactory.BuildIdentifier(AstIdentifierBase);

        public string AstIdentifierBase => "var_" + GUID.ToString("N");

        /// <summary>The value of an output of the node on the last run (one output of several is the item under its port's name).</summary>
        public ProtoCore.Mirror.MirrorData GetValue(int outPortIndex, Dynamo.Engine.EngineController engine)
        {
            if (!HasRun)
                return null;
            object value = CachedValue;
            if (OutPorts.Count > 1 && value is System.Collections.IDictionary dict && outPortIndex >= 0 && outPortIndex < OutPorts.Count)
                value = dict.Contains(OutPorts[outPortIndex].Name) ? dict[OutPorts[outPortIndex].Name] : null;
            return new ProtoCore.Mirror.MirrorData(value);
        }

        public void Warning(string message, bool isPersistent = false)
        {
            if (string.IsNullOrEmpty(message))
                return;
            warnings.Add(message);
            State = isPersistent ? ElementState.PersistentWarning : ElementState.Warning;
            RaisePropertyChanged(nameof(State));
        }

        /// <summary>Shows an information message on the node; a node in warning or error keeps that state.</summary>
        public void Info(string message, bool isPersistent = false)
        {
            if (string.IsNullOrEmpty(message))
                return;
            warnings.Add(message);
            if (State == ElementState.Active || State == ElementState.Dead)
                State = ElementState.Info;
            RaisePropertyChanged(nameof(State));
        }

        public void Error(string message)
        {
            warnings.Add(message);
            State = ElementState.Error;
            RaisePropertyChanged(nameof(State));
        }

        public void ClearErrorsAndWarnings()
        {
            warnings.Clear();
            State = ElementState.Active;
        }

        /// <summary>Marks the node changed; the host runs the graph again when it runs automatically.</summary>
        public virtual void OnNodeModified(bool forceExecute = false)
        {
            Modified?.Invoke(this);
        }

        /// <summary>Sets a named value of the node from text (a player input); false when the node has no such value.</summary>
        public bool UpdateValue(UpdateValueParams updateValueParams) => UpdateValueCore(updateValueParams);

        protected virtual bool UpdateValueCore(UpdateValueParams updateValueParams)
        {
            if (updateValueParams.PropertyName == "Name")
            {
                Name = updateValueParams.PropertyValue;
                return true;
            }
            return false;
        }

        protected virtual void SerializeCore(XmlElement nodeElement, SaveContext context)
        {
        }

        protected virtual void DeserializeCore(XmlElement nodeElement, SaveContext context)
        {
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Dispose()
        {
        }

        public override string ToString() => Name;
    }
}
