/*
 * Edits a comma-separated list of link names as a collection of link items held in the
 * "dataSource" resource, keeping the StringValue dependency property and that collection in step
 * both ways. Setting StringValue rebuilds the collection. Editing an item raises PropertyChanged,
 * which writes a rejoined string back to StringValue, which rebuilds the collection again. The add
 * button picks a link or loop name that is valid at the selected activity and not yet listed,
 * preferring names already assigned on geometry activities. Two buttons raise bubbling BeginSelect
 * and EndSelect events so a parent can run shape picking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.UserControls
{
    /// <summary>
    /// Interaction logic for LinksUserCtrl.xaml
    /// </summary>
    public partial class LinksUserCtrl : UserControl
    {
        /// <summary>
        /// Defaults to an empty string. The callback runs whenever the value changes, including
        /// when this control writes to it.
        /// </summary>
        public static readonly DependencyProperty StringValueProperty = DependencyProperty.Register("StringValue", typeof(string), typeof(LinksUserCtrl), new FrameworkPropertyMetadata(string.Empty, OnStringValueChanged));
        public static readonly RoutedEvent BeginSelectEvent = EventManager.RegisterRoutedEvent("BeginSelect", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LinksUserCtrl));
        public static readonly RoutedEvent EndSelectEvent = EventManager.RegisterRoutedEvent("EndSelect", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LinksUserCtrl));

        public LinksUserCtrl()
        {
            InitializeComponent();
            this.ShapeSelecting.ToolTip = Resource.Tooltip_SelectShape;
        }

        public string StringValue
        {
            get { return (string)GetValue(StringValueProperty); }
            set { SetValue(StringValueProperty, value); }
        }

        private static void OnStringValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinksUserCtrl con = d as LinksUserCtrl;
            if (con != null)
            {
                con.UpdateLinkCollection(e.NewValue as string);
            }
        }

        public void ItemDataChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.UpdateStringValueProperty();
        }

        /// <summary>
        /// Handed to each item as its duplicate check. Names are compared exactly and
        /// case-sensitively against every item, and a null or empty name counts as not existing.
        /// </summary>
        public bool LinkNameIsExisted(string linkName)
        {
            if (!string.IsNullOrEmpty(linkName))
            {
                LinkCollection dataSource = (LinkCollection)FindResource("dataSource");
                foreach (LinkItem item in dataSource)
                {
                    if (item.Name.Equals(linkName))
                    {
                        //if already exist return true
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Joins names with commas without dropping empty entries, unlike
        /// UpdateStringValueProperty. For example, ["L1","L2"] gives "L1,L2", and an empty list
        /// gives an empty string.
        /// </summary>
        public void SetStringValue(List<string> names)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string name in names)
            {
                if (sb.Length > 0)
                {
                    sb.Append(',');
                }
                sb.Append(name);
            }
            this.StringValue = sb.ToString();
        }

        private void UpdateLinkCollection(string newStringValue)
        {
            LinkCollection dataSource = (LinkCollection)FindResource("dataSource");
            // Clearing first means the previous items and their handlers are discarded, not merged
            // with the new names.
            dataSource.Clear();
            if (!string.IsNullOrEmpty(newStringValue))
            {
                // Empty segments are skipped, so "L1,,L2" yields two items.
                string[] names = newStringValue.Split(new char[] { ',' });
                foreach (string name in names)
                {
                    if (!string.IsNullOrEmpty(name))
                    {
                        // No need to check whether name is valid because we don't want to lose name, so keeping all as is
                        // The name goes to the constructor, not to the Name setter, which drops a
                        // name that fits no pattern. No ItemDataChanged fires during the rebuild.
                        LinkItem item = new LinkItem(name);
                        item.IsDuplicate += LinkNameIsExisted;
                        item.PropertyChanged += ItemDataChanged;
                        dataSource.Add(item);
                    }
                }
            }
        }

        private void UpdateStringValueProperty()
        {
            LinkCollection dataSource = (LinkCollection)FindResource("dataSource");
            // Items with empty names are left out. If none remain, StringValue becomes null rather
            // than an empty string.
            string newStringValue = null;
            foreach (LinkItem item in dataSource)
            {
                if (!string.IsNullOrEmpty(item.Name))
                {
                    if (!string.IsNullOrEmpty(newStringValue))
                    {
                        newStringValue += ",";
                    }
                    newStringValue += item.Name;
                }
            }
            this.StringValue = newStringValue;            
        }        

        /// <summary>
        /// Appends one new name to StringValue. For example, with StringValue "L1", valid names L1,
        /// L2 and L3, and a geometry activity whose link property holds L3, the first pass picks L3
        /// and gives "L1,L3". Without such an activity, the fallback takes L2.
        /// </summary>
        private void AddLink_Click(object sender, RoutedEventArgs e)
        {
            string newEmptyLink = string.Empty;
            string linkNamesStr = this.StringValue;
            List<string> newLinks = new List<string>();
            if (!string.IsNullOrEmpty(linkNamesStr))
            {
                newLinks = new List<string>(linkNamesStr.Split(new char[] { ',' }));               
            }
            int currentId = ActivityHelpers.GetActivityId(ActivityDesigntime.Instance.Selection.SelectedModelItem);
            // Names valid in scope come from the code path tree at the selected activity, with
            // links ahead of loops.
            ObservableCollection<string> linkNames = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, currentId);
            ObservableCollection<string> loopNames = ValidGeometryNamesHelper.GetLoopNames(ActivityDesigntime.Instance.CodePathTree, currentId);
            ObservableCollection<string> validGeomNames = new ObservableCollection<string>(linkNames.Concat(loopNames));

            foreach (var activity in ActivityDesigntime.Instance.GeometryActivities)
            {
                var properties = System.ComponentModel.TypeDescriptor.GetProperties(activity.GetCurrentValue());
                foreach (System.ComponentModel.PropertyDescriptor propertyDesc in properties)
                {
                    GeometryAutoNumberingAttribute autoNumberingAttr = propertyDesc.Attributes[typeof(GeometryAutoNumberingAttribute)] as GeometryAutoNumberingAttribute;
                    // This is an exact type comparison, so only these two attribute types qualify,
                    // not types derived from them.
                    if (autoNumberingAttr != null &&
                        (autoNumberingAttr.GetType() == typeof(LinkAutoNumberingAttribute) || autoNumberingAttr.GetType() == typeof(LoopAutoNumberingAttribute))) // Link or Loop
                    {
                        bool examCheckProperty = true;
                        // When the attribute names a check property, the link name counts only if
                        // that boolean property is true.
                        if (!String.IsNullOrEmpty(autoNumberingAttr.CheckPropertyName))
                        {
                            examCheckProperty = ActivityHelpers.GetBooleanPropertyValue(activity, autoNumberingAttr.CheckPropertyName);
                        }
                        if (examCheckProperty)
                        {
                            string currentLinkName = ActivityHelpers.GetStringPropertyValue(activity, propertyDesc.Name);
                            // Takes the first assigned name that is not already listed and is
                            // valid in scope. The break leaves only the property loop, and the
                            // check below then ends the activity loop.
                            if (!string.IsNullOrEmpty(currentLinkName) && !newLinks.Contains(currentLinkName) && validGeomNames.Contains(currentLinkName))
                            {
                                newEmptyLink = currentLinkName;                                
                                break;
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(newEmptyLink))
                {
                    break;
                }
            }
            // The fallback takes the first valid name not yet listed, in link-then-loop order.
            if (string.IsNullOrEmpty(newEmptyLink))
            {
                foreach (string currentName in validGeomNames)
                {
                    if (!newLinks.Contains(currentName))
                    {
                        newEmptyLink = currentName;                        
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(newEmptyLink))
            {
                if (!String.IsNullOrEmpty(StringValue))
                {
                    // Each write to StringValue triggers the change callback, which rebuilds the
                    // item collection to include the new name.
                    StringValue += ",";
                }
                StringValue += newEmptyLink;                
            }
            else
            {                
                // This warning shows when every valid name is already listed or there are no valid
                // names.
                MessageBox.Show(Resource.Message_No_Link, Resource.Message_Caption_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Bubbles up so a containing element can start interactive shape selection. Losing
            // focus raises EndSelect to end it.
            RoutedEventArgs eventArgs = new RoutedEventArgs(LinksUserCtrl.BeginSelectEvent, this);
            this.RaiseEvent(eventArgs);
        }

        private void Button_LostFocus(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs eventArgs = new RoutedEventArgs(LinksUserCtrl.EndSelectEvent, this);
            this.RaiseEvent(eventArgs);
        }
    }

    /// <summary>
    /// FindResource results are cast to this type, so the "dataSource" resource must be declared as
    /// a LinkCollection.
    /// </summary>
    class LinkCollection : System.Collections.ObjectModel.ObservableCollection<LinkItem>
    {
        public LinkCollection()
        {

        }
    }

}
