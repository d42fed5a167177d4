/*
 * A check-box tree node whose state spreads both ways. Setting IsChecked pushes a true or false
 * down to every descendant. The parent then recomputes its own state from its children, which in
 * turn updates its own parent, up to the root. SetParentForChildren must run once the Children
 * lists are filled, since Parent is set nowhere else; without it, a change never reaches upward.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel
{
    /// <summary>
    /// A node of the layouts tree: a drawing (top level, OriginalName is its file) or one of its
    /// layouts (OriginalName is the layout's name). Checking a drawing checks its layouts; a
    /// drawing with some layouts checked is neither (null).
    /// </summary>
    public class ExportTreeViewItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Nodes start checked, so a freshly built tree selects everything.
        /// </summary>
        private bool? _isChecked = true;

        public ExportTreeViewItem(string originalName, string displayName, string sourceLocation)
        {
            OriginalName = originalName;
            DisplayName = displayName;
            SourceLocation = sourceLocation;
        }

        public string OriginalName { get; }
        public string DisplayName { get; }
        public string SourceLocation { get; }
        public bool IsModelSpace { get; set; }
        public ExportTreeViewItem Parent { get; private set; }
        public List<ExportTreeViewItem> Children { get; set; }
        public bool TopLevel => Parent == null;

        public bool? IsChecked
        {
            get { return _isChecked; }
            set { SetIsChecked(value, true, true); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void SetParentForChildren()
        {
            if (Children == null) return;
            foreach (var child in Children)
            {
                child.Parent = this;
                child.SetParentForChildren();
            }
        }

        private void SetIsChecked(bool? value, bool updateChildren, bool updateParent)
        {
            // An unchanged value stops here, which also ends the recursion and raises no event.
            if (value == _isChecked) return;
            _isChecked = value;
            if (updateChildren && value.HasValue && Children != null)
                Children.ForEach(c => c.SetIsChecked(value, true, false));
            if (updateParent && Parent != null)
                Parent.VerifyCheckState();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChecked)));
        }

        private void VerifyCheckState()
        {
            bool? state = null;
            // Example: children true, true, false give null; all false give false; all true give
            // true.
            for (int i = 0; i < Children.Count; i++)
            {
                bool? current = Children[i].IsChecked;
                if (i == 0)
                {
                    state = current;
                }
                else if (state != current)
                {
                    state = null;
                    break;
                }
            }
            // Updates only upward, since the children already hold the states this was computed
            // from.
            SetIsChecked(state, false, true);
        }
    }
}
