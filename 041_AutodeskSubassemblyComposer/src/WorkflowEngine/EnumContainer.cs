/*
 * Holds one shared set of enum groups and items, created lazily on first access to Instance, and
 * writes them into the open workflow as variables. The expected order of calls is
 * GetAllGroupDatas, which refills Groups from the default groups and then EnumTypeData's groups.
 * UpdateEnumTypeData comes next: it flattens Groups into Items, merges duplicate names and assigns
 * keys. UpdateWorkflow comes last: it writes one read-only EnumType variable per item and raises
 * UpdataEnum. EnumType instances look up names and keys in Items, so they resolve only after Items
 * is rebuilt.
 */
using System;
using System.Activities;
using System.Activities.Presentation;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.Services;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class EnumContainer
    {
        private static EnumContainer _this;
        private List<EnumItem> _allItems;
        private ObservableCollection<EnumGroup> _allGroups;

        /// <summary>
        /// Needs WorkflowDesigner set, and does nothing when the model root has no Implementation
        /// value. All edits run inside one editing scope, which Complete commits together.
        /// </summary>
        private void UpdataVariable()
        {
            var siteRoot = WorkflowDesigner.Context.Services.GetService<ModelService>().Root;
            var siteImpl = siteRoot.Properties["Implementation"];
            if (siteImpl != null && siteImpl.Value != null)
            {
                var scope = siteRoot.BeginEdit();
                var variables = siteImpl.Value.Properties["Variables"];
                // EnumType variables not listed in EnumTypeData.DefinedVariables are gathered
                // first and removed afterwards, because removing from the collection while
                // enumerating it would break the loop.
                var removeList = new Collection<ModelItem>();
                foreach (var v in variables.Collection)
                {
                    var vv = v.GetCurrentValue() as Variable;
                    if (vv != null && vv.Type == typeof(EnumType) && !EnumTypeData.DefinedVariables.Contains(vv.Name))
                    {
                        removeList.Add(v);
                    }
                }
                foreach (var vvv in removeList)
                {
                    variables.Collection.Remove(vvv);
                }
                foreach (var item in Items)
                {
                    var v = Variable.Create(item.Name, typeof(EnumType), VariableModifiers.ReadOnly);
                    // The default is a Visual Basic expression: an item with Key 3 and Name Left
                    // gives new EnumType(3, "Left"), which EnumType resolves by name first.
                    var method = string.Format("new EnumType({0}, \"{1}\")", item.Key, item.Name);                    
                    v.Default = new Microsoft.VisualBasic.Activities.VisualBasicValue<EnumType>(method);
                    variables.Collection.Add(v);
                }
                scope.Complete();
            }
        }

        private EnumContainer()
        {
            var defaultGrps = EnumDataManager.DefaultGroups;
            EnumKeyManager.ResetKeys();
        }

        public static EnumContainer Instance
        {
            get
            {
                if (_this == null)
                {
                    _this = new EnumContainer();
                }
                return _this;
            }
        }
        public WorkflowDesigner WorkflowDesigner { get; set; }
        public EnumTypeData EnumTypeData { get; set; }

        public event EventHandler<EventArgs> UpdataEnum;

        public List<EnumItem> Items
        {
            get
            {
                if (_allItems == null)
                {
                    _allItems = new List<EnumItem>();
                }
                return _allItems;
            }
        }

        public ObservableCollection<EnumGroup> Groups
        {
            get
            {
                if (_allGroups == null)
                {
                    _allGroups = new ObservableCollection<EnumGroup>();
                }
                return _allGroups;
            }
        }

        /// <summary>
        /// Clears Items as well as Groups but does not refill Items, so UpdateEnumTypeData must run
        /// before Items is used.
        /// </summary>
        public void GetAllGroupDatas()
        {
            Clear();
            foreach (var dg in EnumDataManager.DefaultGroups)
            {
                Groups.Add(dg);
            }
            if (EnumTypeData != null)
            {
                foreach(var g in EnumTypeData.Groups)
                {
                    Groups.Add(g);
                }
            }
        }

        public void UpdateEnumTypeData()
        {
            AutoUpdataAllItems();
            AutoSetEnumItemKeys();
        }

        public void UpdateWorkflow()
        {
            UpdataVariable();

            // Fires only after the variables are rewritten, and is skipped when nothing is
            // subscribed.
            if (UpdataEnum != null)
            {
                UpdataEnum(this, new EventArgs());
            }
        }

        public EnumItem FindEnumItem(string itemName)
        {
            // The name match ignores case; the first match is returned, or null if there is none.
            return (from i in Items where string.Compare(i.Name, itemName, StringComparison.OrdinalIgnoreCase) == 0 select i).FirstOrDefault();
        }

        public EnumGroup FindEnumGroup(string groupName)
        {
            return (from g in Groups where string.Compare(g.Name, groupName, StringComparison.OrdinalIgnoreCase) == 0 select g).FirstOrDefault();
        }

        public EnumGroup FindEnumGroupByItemName(string itemName)
        {
            foreach(var g in Groups)
            {
                foreach(EnumItem ei in g.Items)
                {
                    if (string.Compare(ei.Name, itemName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return g;
                    }
                }
            }
            return null;
        }

        private void Clear()
        {
            Groups.Clear();
            Items.Clear();
        }
        private void AutoUpdataAllItems()
        {
            Items.Clear();
            foreach (var g in Groups)
            {
                Items.AddRange(g.Items);
            }
            // The duplicate pass compares only neighbours, so it relies on Sort placing equal
            // names next to each other.
            Items.Sort();
            // Fix the name conflict
            if (EnumTypeData == null)
            {
                return;
            }
            // Walking backward keeps the indices below i valid after RemoveAt. For sorted names A,
            // B, B, the pair at positions 2 and 1 matches: any EnumTypeData group holding the
            // object at 2 now holds the one at 1, and Items becomes A, B. Default groups are not
            // rewritten, and with no EnumTypeData the duplicates stay.
            for (int i = Items.Count - 1; i > 0; --i)
            {
                if (string.Compare(Items[i].Name, Items[i - 1].Name, StringComparison.Ordinal) == 0)
                {
                    foreach (var g in EnumTypeData.Groups)
                    {
                        for (int j = 0; j < g.Items.Count; ++j)
                        {
                            if (ReferenceEquals(g.Items[j], Items[i]))
                            {
                                g.Items[j] = Items[i - 1];
                            }
                        }
                    }
                    Items.RemoveAt(i);
                }
            }
        }

        private void AutoSetEnumItemKeys()
        {
            // Keys are handed out afresh from EnumKeyManager on each call, one per entry in Items.
            EnumKeyManager.ResetKeys();
            foreach (var item in Items)
            {
                item.Key = EnumKeyManager.GetItemKey(item.Name);
            }
            // Group entries are matched to Items by exact name, so a group still holding a dropped
            // duplicate object gets the surviving item's key.
            foreach(var g in Groups)
            {
                foreach(var gi in g.Items)
                {
                    foreach(var itm in Items)
                    {
                        if (gi.Name == itm.Name)
                        {
                            gi.Key = itm.Key;
                            break;
                        }
                    }
                }
            }
        }
    }
}
