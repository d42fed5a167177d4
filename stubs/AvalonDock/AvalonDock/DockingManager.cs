// Stand-in for the docking-window library: the dock holding the panes, its floating windows and its layout file.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace AvalonDock
{
    public class DockingManager : ContentControl
    {
        public ObservableCollection<FloatingWindow> FloatingWindows { get; } = new ObservableCollection<FloatingWindow>();

        /// <summary>Writes each named content's state and its pane's selected content.</summary>
        public void SaveLayout(string fileName)
        {
            // The layout written here holds only each named content's state and selection;
            // AvalonDock's own layout file also records the panes, their sizes and the floating
            // windows, and its RestoreLayout rebuilds them.
            var root = new XElement("DockingManager",
                Contents().Select(c => new XElement("DockableContent",
                    new XAttribute("Name", c.Name),
                    new XAttribute("State", c.State),
                    new XAttribute("Selected", c.ContainerPane != null && c.ContainerPane.SelectedItem == c))));
            root.Save(fileName);
        }

        /// <summary>Gives the named contents the states the layout file holds; names it lacks keep theirs.</summary>
        public void RestoreLayout(string fileName)
        {
            var byName = Contents().Where(c => !string.IsNullOrEmpty(c.Name)).ToDictionary(c => c.Name);
            foreach (var element in XElement.Load(fileName).Elements("DockableContent"))
            {
                DockableContent content;
                if (!byName.TryGetValue((string)element.Attribute("Name") ?? string.Empty, out content))
                    continue;
                content.State = (DockableContentState)System.Enum.Parse(typeof(DockableContentState), (string)element.Attribute("State"));
                if ((bool?)element.Attribute("Selected") == true && content.ContainerPane != null)
                    content.ContainerPane.SelectedItem = content;
            }
        }

        private IEnumerable<DockableContent> Contents()
        {
            var found = new List<DockableContent>();
            Collect(Content as DependencyObject, found);
            return found.Where(c => !string.IsNullOrEmpty(c.Name));
        }

        private static void Collect(DependencyObject node, List<DockableContent> found)
        {
            if (node == null)
                return;
            var content = node as DockableContent;
            if (content != null)
            {
                found.Add(content);
                return;
            }
            foreach (var child in LogicalTreeHelper.GetChildren(node).OfType<DependencyObject>())
                Collect(child, found);
        }
    }
}
