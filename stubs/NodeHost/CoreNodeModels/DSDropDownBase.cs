// Stand-in for the visual-programming host's core nodes: a node whose value is the item picked from a list it fills itself.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dynamo.Graph.Nodes;

namespace CoreNodeModels
{
    public abstract class DSDropDownBase : NodeModel
    {
        private ObservableCollection<DynamoDropDownItem> items = new ObservableCollection<DynamoDropDownItem>();
        private int selectedIndex = -1;

        public enum SelectionState
        {
            Done,
            Restore
        }

        protected DSDropDownBase(string outputName)
        {
            OutPorts.Add(new PortModel(PortType.Output, this, new PortData(outputName, string.Empty)));
            RegisterAllPorts();
            PopulateItems();
        }

        protected DSDropDownBase(string outputName, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(inPorts, outPorts)
        {
            if (OutPorts.Count == 0)
                OutPorts.Add(new PortModel(PortType.Output, this, new PortData(outputName, string.Empty)));
            PopulateItems();
        }

        public ObservableCollection<DynamoDropDownItem> Items
        {
            get => items;
            set
            {
                items = value ?? new ObservableCollection<DynamoDropDownItem>();
                RaisePropertyChanged(nameof(Items));
            }
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                selectedIndex = value < 0 || value >= items.Count ? -1 : value;
                RaisePropertyChanged(nameof(SelectedIndex));
                RaisePropertyChanged(nameof(SelectedString));
                OnNodeModified();
            }
        }

        /// <summary>The name of the item picked, or empty.</summary>
        public string SelectedString
        {
            get => selectedIndex >= 0 && selectedIndex < items.Count ? items[selectedIndex].Name : string.Empty;
            set
            {
                for (int i = 0; i < items.Count; i++)
                    if (items[i].Name == value)
                    {
                        SelectedIndex = i;
                        return;
                    }
            }
        }

        /// <summary>
        /// Fills the list again. When the node says Restore, the item picked before is picked again
        /// by name (the first item when nothing was picked); when it says Done, it picked itself.
        /// </summary>
        public void PopulateItems()
        {
            string current = SelectedString;
            var state = PopulateItemsCore(current);
            if (state == SelectionState.Done)
                return;
            selectedIndex = -1;
            for (int i = 0; i < items.Count; i++)
                if (items[i].Name == current)
                    selectedIndex = i;
            if (selectedIndex < 0 && items.Count > 0 && string.IsNullOrEmpty(current))
                selectedIndex = 0;
        }

        /// <summary>Fills <see cref="Items"/>; a plain drop-down has no items of its own.</summary>
        protected virtual SelectionState PopulateItemsCore(string currentSelection) => SelectionState.Restore;

        /// <summary>A player input picks the item by name.</summary>
        protected override bool UpdateValueCore(UpdateValueParams updateValueParams)
        {
            if (updateValueParams.PropertyName != "Value" && updateValueParams.PropertyName != nameof(SelectedString))
                return base.UpdateValueCore(updateValueParams);
            SelectedString = updateValueParams.PropertyValue;
            return true;
        }
    }
}
