// Stand-in for the host program's ribbon library: a tab of the ribbon.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Autodesk.Windows
{
    public class RibbonTab
    {
        private bool isActive;

        public string Id { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        public Collection<RibbonPanel> Panels { get; } = new Collection<RibbonPanel>();

        public bool IsActive
        {
            get => isActive;
            set
            {
                if (isActive == value)
                    return;
                isActive = value;
                if (value)
                    Activated?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler Activated;

        /// <summary>The panel whose source has the id, or null.</summary>
        public RibbonPanel FindPanel(string id, bool searchActiveOnly = false)
        {
            return Panels.FirstOrDefault(p => p.Source != null && p.Source.Id == id);
        }
    }
}
