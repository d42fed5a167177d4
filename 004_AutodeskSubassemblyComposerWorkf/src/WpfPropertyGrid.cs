using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    /// <summary>
    /// The packet settings pane: a property grid over the selected object (the package's settings),
    /// hosted in the window.
    /// </summary>
    public class WpfPropertyGrid : UserControl
    {
        private readonly System.Windows.Forms.PropertyGrid _grid = new System.Windows.Forms.PropertyGrid();

        public WpfPropertyGrid()
        {
            Content = new WindowsFormsHost { Child = _grid };
        }

        public object SelectedObject
        {
            get { return _grid.SelectedObject; }
            set { _grid.SelectedObject = value; }
        }
    }
}
