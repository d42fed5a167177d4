// Stand-in for the WPF property grid library: lists and edits the properties of an object (an activity, through its model item).
using System.Activities.Presentation.Model;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace Autodesk.SubassemblyComposer.WPG
{
    public class PropertyGrid : UserControl
    {
        public static readonly DependencyProperty InstanceProperty =
            DependencyProperty.Register("Instance", typeof(object), typeof(PropertyGrid),
                new PropertyMetadata(null, (d, e) => ((PropertyGrid)d).grid.SelectedObject = e.NewValue));

        private readonly System.Windows.Forms.PropertyGrid grid = new System.Windows.Forms.PropertyGrid();

        public PropertyGrid()
        {
            Content = new WindowsFormsHost { Child = grid };
        }

        /// <summary>The object whose properties are shown.</summary>
        public object Instance
        {
            get { return GetValue(InstanceProperty); }
            set { SetValue(InstanceProperty, value); }
        }

        /// <summary>The designer's model item of the instance, through which edits can be undone.</summary>
        public ModelItem InstanceModelItem { get; set; }

        /// <summary>Whether the description of the selected property shows under the grid.</summary>
        public bool ShowDescription
        {
            get { return grid.HelpVisible; }
            set { grid.HelpVisible = value; }
        }

        /// <summary>Reads the properties of the instance again.</summary>
        public void Refresh()
        {
            grid.Refresh();
        }
    }
}
