// Stand-in for the visual-programming host's core nodes: a node whose value is what the user selects in the host program.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dynamo.Graph.Nodes;
using ProtoCore.AST.AssociativeAST;

namespace CoreNodeModels
{
    /// <summary>
    /// Keeps the selection as the identifiers of the selected objects (saved with the graph) and
    /// the objects themselves; its output is built from them by the node.
    /// </summary>
    public abstract class SelectionBase<TSelection, TResult> : NodeModel
    {
        private readonly List<TSelection> selectionResults = new List<TSelection>();
        private readonly List<string> selectionIdentifier = new List<string>();
        private bool canSelect = true;

        protected SelectionBase(SelectionType selectionType, SelectionObjectType selectionObjectType, string message, string prefix)
        {
            SelectionType = selectionType;
            SelectionObjectType = selectionObjectType;
            SelectionMessage = message;
            Prefix = prefix;
            OutPorts.Add(new PortModel(PortType.Output, this, new PortData(GetOutputPortName(), message)));
            RegisterAllPorts();
        }

        protected SelectionBase(SelectionType selectionType, SelectionObjectType selectionObjectType, string message, string prefix,
            IEnumerable<string> selectionIdentifier, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(inPorts, outPorts)
        {
            SelectionType = selectionType;
            SelectionObjectType = selectionObjectType;
            SelectionMessage = message;
            Prefix = prefix;
            if (selectionIdentifier != null)
                this.selectionIdentifier.AddRange(selectionIdentifier);
            if (OutPorts.Count == 0)
                OutPorts.Add(new PortModel(PortType.Output, this, new PortData(GetOutputPortName(), message)));
        }

        public SelectionType SelectionType { get; }

        public SelectionObjectType SelectionObjectType { get; }

        public string SelectionMessage { get; }

        public string Prefix { get; }

        public IEnumerable<TSelection> SelectionResults => selectionResults;

        public IEnumerable<string> SelectionIdentifier => selectionIdentifier;

        /// <summary>The selection as text (the node shows it).</summary>
        public string Text => selectionResults.Count == 0 ? "Nothing selected." : Prefix + FormatSelectionText(selectionResults);

        public override bool IsInputNode => true;

        public virtual bool CanSelect
        {
            get => canSelect;
            set
            {
                canSelect = value;
                RaisePropertyChanged(nameof(CanSelect));
            }
        }

        public virtual string SelectionSuggestion => SelectionMessage;

        public abstract IModelSelectionHelper<TSelection> SelectionHelper { get; }

        /// <summary>Asks the host program for a selection through the helper and keeps it.</summary>
        public virtual void Select(object parameter)
        {
            var request = SelectionHelper?.GetType().GetMethod("RequestSelectionOfType", BindingFlags.Public | BindingFlags.Instance);
            if (request == null)
                return;
            var selected = request.Invoke(SelectionHelper, new object[] { SelectionMessage, SelectionType, SelectionObjectType }) as IEnumerable<TSelection>;
            if (selected != null)
                UpdateSelection(selected);
        }

        public virtual void UpdateSelection(IEnumerable<TSelection> newSelection)
        {
            selectionResults.Clear();
            selectionIdentifier.Clear();
            foreach (var item in newSelection ?? Enumerable.Empty<TSelection>())
            {
                selectionResults.Add(item);
                selectionIdentifier.Add(GetIdentifierFromModelObject(item));
            }
            RaisePropertyChanged(nameof(Text));
            OnNodeModified(true);
        }

        public virtual void ClearSelections()
        {
            selectionResults.Clear();
            selectionIdentifier.Clear();
            RaisePropertyChanged(nameof(Text));
            OnNodeModified(true);
        }

        /// <summary>Finds the selected objects again from the identifiers saved with the graph.</summary>
        public void RestoreSelection()
        {
            selectionResults.Clear();
            foreach (var id in selectionIdentifier)
            {
                var item = GetModelObjectFromIdentifer(id);
                if (item != null)
                    selectionResults.Add(item);
            }
        }

        /// <summary>The results one selected object gives.</summary>
        public IEnumerable<TResult> GetResults(TSelection selection) => ExtractSelectionResults(selection);

        protected abstract string GetOutputPortName();

        protected abstract IEnumerable<TResult> ExtractSelectionResults(TSelection selections);

        protected abstract string GetIdentifierFromModelObject(TSelection modelObject);

        /// <summary>The object an identifier names; none unless the node can find it.</summary>
        protected virtual TSelection GetModelObjectFromIdentifer(string id) => default(TSelection);

        protected virtual string FormatSelectionText<T>(IEnumerable<T> elements) => string.Join(" ", elements);

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // The output is always assigned null here, whatever is selected, where the host's
            // selection nodes give the selected objects or their results.
            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode()) };
        }
    }
}
