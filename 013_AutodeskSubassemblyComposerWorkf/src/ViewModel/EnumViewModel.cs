/*
 * Edits a working copy of the enum groups and items. The constructor clones
 * EnumContainer.Instance.EnumTypeData into _enumDatas, and CopyBackEnumTypeData clones the result
 * back into the container and then refreshes it. Two grids share one snapshot-and-restore pattern:
 * the group grid uses _oldGroup, and the item grid uses _oldItem on the items of SelectEnum. Each
 * accepted edit, addition or removal sets isEdited. Until CopyBackEnumTypeData runs, the container
 * keeps its original data.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Windows;
using System.Collections;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    internal class EnumViewModel : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// This is a private copy, so grid edits do not reach EnumContainer until
        /// CopyBackEnumTypeData runs.
        /// </summary>
        private EnumTypeData _enumDatas = new EnumTypeData();
        private EnumGroup _oldGroup = new EnumGroup();
        private EnumItem _oldItem = new EnumItem();
        /// <summary>
        /// This is set only when exactly one cell is selected; any other selection leaves the
        /// previous group in place. Item adds, removals and name checks all work on this group's
        /// Items.
        /// </summary>
        public EnumGroup SelectEnum;
        #endregion

        #region Properties
        public bool isEdited { get; set; }

        public ObservableCollection<EnumGroup> EnumDatas
        {
            get { return _enumDatas.Groups; }
        }

        #endregion

        #region Constructors

        public EnumViewModel()
        {
            CopyEnumTypeData(EnumContainer.Instance.EnumTypeData, _enumDatas);
        }

        #endregion

        #region Methods

        public override void Initialize()
        {
        }

        public void nameGrid_BeginningEdit(object item)
        {
            var m = item as EnumGroup;
            if (m == null) return;

            _oldGroup.CopyFrom(m);
        }

        public void nameGrid_CellEditEnding(string propertyName, object item)
        {
            var m = item as EnumGroup;
            if (m == null) return;

            // The candidate list holds every edited group, including the one being changed, plus
            // EnumDataManager.DefaultGroups, so a group name is also checked against the default
            // groups.
            List<EnumGroup> names = new List<EnumGroup>(EnumDatas);
            names.AddRange(EnumDataManager.DefaultGroups);
            if (!CheckName(m, names.ToArray())) m.CopyFrom(_oldGroup);//Check Name
            else isEdited = true;
        }

        public void nameGrid_CancelCellEdit(object item)
        {
            var m = item as EnumGroup;
            if (m == null) return;

            m.CopyFrom(_oldGroup);
        }

        public void nameGrid_SelectedCellsChanged(IList selectedItems)
        {
            if (selectedItems.Count == 1)
            {
                SelectEnum = selectedItems[0] as EnumGroup;
            }
        }

        public void enumTypeGrid_BeginningEdit(object item)
        {
            var m = item as EnumItem;
            if (m == null) return;

            _oldItem.CopyFrom(m);
        }

        public void enumTypeGrid_CellEditEnding(string propertyName, object item)
        {
            var m = item as EnumItem;
            if (m == null) return;

            //Check Name
            if (!CheckName(m, new List<IEnum>(SelectEnum.Items).ToArray())) m.CopyFrom(_oldItem);
            else isEdited = true;
        }

        public void enumTypeGrid_CancelCellEdit(object item)
        {
            var m = item as EnumItem;
            if (m == null) return;

            m.CopyFrom(_oldItem);
        }

        /// <summary>
        /// return true if the item name is valid within the group and, for enum items, the display name is valid; otherwise, return false
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        protected bool CheckName(IEnum item, IEnum[] group)
        {
            bool nameAcceptable = true;

            // verify name valid
            if (!ViewModel_Tools.VerifyParamterAndEnumName(item, group))
            {
                MessageBox.Show(Resource.Message_ParamUsedName, Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
                nameAcceptable = false;
            }

            if (!nameAcceptable)
                return nameAcceptable;

            // verify display name valid
            if(item is EnumItem && !NamingRules.VerifyDisplayName(((EnumItem)item).DisplayName))
            {
                MessageBox.Show(Resource.Message_InvalidDisplayName, Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
                nameAcceptable = false;
            }

            return nameAcceptable;
        }

        public void AddEnumGroup()
        {
            // CreateEnumGroup receives the whole data set. A null result adds nothing and leaves
            // isEdited as it was.
            var group = EnumDataManager.CreateEnumGroup(_enumDatas);
            if (group != null)
            {
                _enumDatas.Groups.Add(group);
                isEdited = true;
            }
        }

        public void AddEnumItem()
        {
            if (SelectEnum == null) return;
            // A null result from CreateEnumItem adds nothing and leaves isEdited unchanged.
            var item = EnumDataManager.CreateEnumItem(SelectEnum);
            if (item != null)
            {
                SelectEnum.Items.Add(item);
                isEdited = true;
            }
        }

        public void RemoveEnumGroup(object item)
        {
            var m = item as EnumGroup;
            if (m == null) return;
            EnumDatas.Remove(m);
            isEdited = true;
        }

        public void RemoveEnumItem(object item)
        {
            var m = item as EnumItem;
            if (m == null) return;
            SelectEnum.Items.Remove(m);
            isEdited = true;
        }

        /// <summary>
        /// copy back editable enums from view model to model
        /// </summary>
        public void CopyBackEnumTypeData()
        {
            CopyEnumTypeData(_enumDatas, EnumContainer.Instance.EnumTypeData);
            // refresh enum data 
            EnumContainer.Instance.GetAllGroupDatas();
        }

        /// <summary>
        /// The target's groups and defined variables are cleared before refilling, so the target
        /// ends up matching the source rather than merging with it. Groups are rebuilt and items
        /// cloned, so later edits to one side do not change the other. Groups or items with a null
        /// or empty Name are dropped; for example, an unnamed row added in the grid disappears on
        /// copy.
        /// </summary>
        private void CopyEnumTypeData(EnumTypeData source, EnumTypeData target)
        {
            // copy enum groups
            target.Groups.Clear();
            foreach (var sourceGroup in source.Groups)
            {
                // skip empty name group
                if (string.IsNullOrEmpty(sourceGroup.Name))
                    continue;

                var clonedGroup = new EnumGroup(sourceGroup.Name);
                foreach (var sourceItem in sourceGroup.Items)
                {
                    // skip empty name items
                    if (string.IsNullOrEmpty(sourceItem.Name))
                        continue;
                    clonedGroup.Items.Add(EnumItem.Clone(sourceItem));
                }
                target.Groups.Add(clonedGroup);
            }

            target.DefinedVariables.Clear();
            // Defined variables are added as the same elements from the source, with no clone
            // call.
            foreach (var definedVariable in source.DefinedVariables)
            {
                target.DefinedVariables.Add(definedVariable);
            }
        }
        #endregion
    }
}
