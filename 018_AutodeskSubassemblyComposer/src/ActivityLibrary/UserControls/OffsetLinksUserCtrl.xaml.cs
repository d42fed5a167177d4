/*
 * Lets the user edit the comma-separated offset link names stored in StringValue, with the
 * OffsetLinkCollection resource named "dataSource" as the editable view of them. Setting
 * StringValue rebuilds the collection. An accepted edit of any item comes back through
 * ItemDataChanged to UpdateStringValueProperty, which validates each name against the link names
 * available to the selected activity and either stores the joined names or rebuilds the items from
 * the previous value. AddLink_Click appends the first unused qualifying link name found on any
 * geometry activity, and Button_Click raises BeginSelectLink so a host can start picking a link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.UserControls
{
    /// <summary>
    /// Interaction logic for OffsetLinksUserCtrl.xaml
    /// </summary>
    public partial class OffsetLinksUserCtrl : UserControl
    {

        #region static constructor
        /// <summary>
        /// Starts as an empty string. A changed value reaches OnStringValueChanged, which refills
        /// the items.
        /// </summary>
        public static readonly DependencyProperty StringValueProperty =
            DependencyProperty.Register("StringValue", typeof(string), typeof(OffsetLinksUserCtrl),
                                         new FrameworkPropertyMetadata(string.Empty, new PropertyChangedCallback(OnStringValueChanged)));

        /// <summary>
        /// Raised by Button_Click and bubbling from this control to whichever host handles it.
        /// </summary>
        public static readonly RoutedEvent BeginSelectLinkEvent = EventManager.RegisterRoutedEvent(
            "BeginSelectLink", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(OffsetLinksUserCtrl));
        public static readonly RoutedEvent EndSelectLinkEvent = EventManager.RegisterRoutedEvent(
            "EndSelectLink", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(OffsetLinksUserCtrl));
        #endregion

        #region constructor
        public OffsetLinksUserCtrl()
        {
            InitializeComponent();
            LinkSelecting.ToolTip = ActivityLibrary.Resources.Resource.Tooltip_SelectLink;
        }
        #endregion

        #region properties
        public string StringValue
        {
            get { return (string)GetValue(StringValueProperty); }
            set { SetValue(StringValueProperty, value); }
        }
        #endregion

        #region methods
        #region static methods

        private static void OnStringValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            OffsetLinksUserCtrl linksUserCtrl = d as OffsetLinksUserCtrl;
            if (linksUserCtrl != null)
            {
                linksUserCtrl.UpdateOffsetLinkCollection(e.NewValue as string);
            }
        }
        #endregion

        #region public methods
        public void ItemDataChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateStringValueProperty();
        }

        /// <summary>
        /// Duplicate check passed to every item. It returns false for null or empty names, so any
        /// number of blank rows are allowed; otherwise it compares ordinally with case, so "L1" and
        /// "l1" differ. An item being renamed is matched against its own current name too.
        /// </summary>
        public bool LinkNameIsExisted(string linkName)
        {
            if (!string.IsNullOrEmpty(linkName))
            {
                OffsetLinkCollection dataSource = FindResource("dataSource") as OffsetLinkCollection;
                foreach (OffsetLinkItem pointSetItem in dataSource)
                {
                    if (pointSetItem.Name.Equals(linkName))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the names joined with single commas, so ["L1", "L2", "L3"] becomes "L1,L2,L3". An
        /// empty list writes an empty string and clears the items.
        /// </summary>
        public void SetStringValue(List<string> names)
        {
            System.Text.StringBuilder nameBuffer = new System.Text.StringBuilder();
            foreach (var name in names)
            {
                if (nameBuffer.Length > 0)
                {
                    nameBuffer.Append(',');
                }
                nameBuffer.Append(name);
            }
            StringValue = nameBuffer.ToString();
        }
        #endregion

        #region private methods
        /// <summary>
        /// Empty segments are skipped, so "L1,,L2" makes two items. The duplicate check is hooked
        /// before the name is assigned and the change handler after, so building an item never
        /// writes StringValue. Each name is checked only against items added before it: in "L1,L1"
        /// the second warns and is kept with a blank name, as is any name that fails the pattern.
        /// </summary>
        private void UpdateOffsetLinkCollection(string newStringValue)
        {
            OffsetLinkCollection dataSource = FindResource("dataSource") as OffsetLinkCollection;
            dataSource.Clear();

            if (!string.IsNullOrEmpty(newStringValue))
            {
                string[] OffsetLinkTemp = newStringValue.Split(',');

                foreach (string offsetLinkName in OffsetLinkTemp)
                {
                    if (!string.IsNullOrEmpty(offsetLinkName))
                    {
                        OffsetLinkItem item = new OffsetLinkItem();
                        item.IsDuplicate += LinkNameIsExisted;

                        item.Name = offsetLinkName;
                        item.PropertyChanged += ItemDataChanged;
                        dataSource.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Collects non-empty names in list order with commas between, so "L1", "", "L3" becomes
        /// "L1,L3". With no non-empty name, tempString remains null and so does the stored value.
        /// </summary>
        private void UpdateStringValueProperty()
        {
            OffsetLinkCollection dataSource = FindResource("dataSource") as OffsetLinkCollection;
            string tempString = null;
            int id = WorkflowDesigntime.ActivityHelpers.GetActivityId(WorkflowDesigntime.ActivityDesigntime.Instance.Selection.SelectedModelItem);
            var adjacentLinkNames = WorkflowDesigntime.ValidGeometryNamesHelper.GetLinkNames(WorkflowDesigntime.ActivityDesigntime.Instance.CodePathTree, id);
            bool success = true;
            foreach (OffsetLinkItem item in dataSource)
            {
                if (!string.IsNullOrEmpty(item.Name))
                {
                    if (adjacentLinkNames.Contains(item.Name))
                    {
                        if (!string.IsNullOrEmpty(tempString))
                        {
                            tempString = tempString + "," + item.Name;
                        }
                        else
                        {
                            tempString += item.Name;
                        }
                    }
                    else
                    {
                        success = false;
                        MessageBox.Show(string.Format(ActivityLibrary.Resources.Resource.Message_CreateOffset_LinkNameNotValid, item.Name),
                                       ActivityLibrary.Resources.Resource.Message_Caption_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
                        // Validation stops at the first name not among the selected activity's
                        // link names.
                        break;
                    }
                }
            }

            if (success)
            {
                StringValue = tempString;
            }
            else
            {
                // The stored value never changed, so rebuilding from it throws away the edit.
                UpdateOffsetLinkCollection(StringValue); // Restore
            }
        }

        /// <summary>
        /// Walks the geometry activities in order and appends the first link-numbered property
        /// value that is non-empty, not already listed and among the selected activity's link
        /// names. StringValue "L1" with candidates "L1" and "L2" becomes "L1,L2". Unlike the loop
        /// links control, activities of any item type can supply the name.
        /// </summary>
        private void AddLink_Click(object sender, RoutedEventArgs e)
        {
            string newName = string.Empty;
            string strIds = StringValue;
            List<string> listIds = new List<string>();
            if (!string.IsNullOrEmpty(strIds))
            {
                listIds = new List<string>(strIds.Split(','));
            }
            int id = WorkflowDesigntime.ActivityHelpers.GetActivityId(WorkflowDesigntime.ActivityDesigntime.Instance.Selection.SelectedModelItem);
            var linkNames = WorkflowDesigntime.ValidGeometryNamesHelper.GetLinkNames(WorkflowDesigntime.ActivityDesigntime.Instance.CodePathTree, id);
            foreach (var geoActivity in WorkflowDesigntime.ActivityDesigntime.Instance.GeometryActivities)
            {
                foreach (PropertyDescriptor propertyDescriptor in TypeDescriptor.GetProperties(geoActivity.GetCurrentValue()))
                {
                    WorkflowDesigntime.GeometryAutoNumberingAttribute numberingProperty = propertyDescriptor.Attributes[typeof(WorkflowDesigntime.GeometryAutoNumberingAttribute)]
                        as WorkflowDesigntime.GeometryAutoNumberingAttribute;
                    // Only attributes of exactly the LinkAutoNumberingAttribute type pass;
                    // subclasses and other numbering attributes are skipped.
                    if (numberingProperty == null || numberingProperty.GetType() != typeof(WorkflowDesigntime.LinkAutoNumberingAttribute))
                    {
                        continue;
                    }

                    bool bCheck = true;
                    // If the attribute names a check property, that boolean must be true for the
                    // value to count.
                    if (!string.IsNullOrEmpty(numberingProperty.CheckPropertyName))
                    {
                        bCheck = WorkflowDesigntime.ActivityHelpers.GetBooleanPropertyValue(geoActivity, numberingProperty.CheckPropertyName);
                    }
                    if (!bCheck)
                    {
                        continue;
                    }
                    string propertyValue = WorkflowDesigntime.ActivityHelpers.GetStringPropertyValue(geoActivity, propertyDescriptor.Name);
                    if (!string.IsNullOrEmpty(propertyValue) && !listIds.Contains(propertyValue)
                        && linkNames.Contains(propertyValue))
                    {
                        newName = propertyValue;
                        break;
                    }
                }
                // Once a name is found the outer loop stops too, so the earliest activity wins.
                if (!string.IsNullOrEmpty(newName))
                {
                    break;
                }
            }
            if (!string.IsNullOrEmpty(newName))
            {
                if (!string.IsNullOrEmpty(StringValue))
                {
                    StringValue = StringValue + "," + newName;
                }
                else
                {
                    // StringValue can be null here, and null plus newName is just newName.
                    StringValue += newName;
                }
            }
            else
            {
                MessageBox.Show(ActivityLibrary.Resources.Resource.Message_No_Link, ActivityLibrary.Resources.Resource.Message_Caption_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(OffsetLinksUserCtrl.BeginSelectLinkEvent, this);
            // Raise the event, which will bubble up through the element tree.
            this.RaiseEvent(args);
        }
        #endregion
        #endregion
    }
}
