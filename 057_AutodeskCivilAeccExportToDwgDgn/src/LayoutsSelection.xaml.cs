/*
 * User control that hosts the layout tree _tree and exposes three bindable dependency properties
 * that drive it. ModelForBind supplies the tree's model, while ExpandAllBind and CollapseAllBind
 * expand or collapse every node when they become true. Bindings write through SetValue and skip
 * the CLR setters. For that reason each property's change callback calls its CLR setter, and the
 * setter is where the tree is actually updated.
 */
using System.Diagnostics.CodeAnalysis;

using System.Windows;
using System.Windows.Controls;
using Autodesk.Civil.AeccExportToDwgDgn.Controls.Tree;

namespace Autodesk.Civil.AeccExportToDwgDgn
{
    /// <summary>
    /// Interaction logic for LayoutsSelection.xaml
    /// </summary>
    public partial class LayoutsSelection : UserControl
    {
        public LayoutsSelection()
        {
            InitializeComponent();
        }

        #region ModelForBind

        /// <summary>
        /// Defaults to null. Its change callback forwards each new model to the tree.
        /// </summary>
        public static readonly DependencyProperty ModelForBindProperty =
                        DependencyProperty.Register("ModelForBind", typeof(ITreeModel),
                        typeof(LayoutsSelection), new PropertyMetadata(null, IsModelForBindPropertyChanged));

        private static void IsModelForBindPropertyChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is LayoutsSelection layoutSelect)
            {
                // The setter calls SetValue again with the value already stored. WPF does not
                // count that as a change, so the callback does not recurse, and the setter then
                // hands the model to _tree.
                layoutSelect.ModelForBind = args.NewValue as ITreeModel;
            }
        }

        public ITreeModel ModelForBind
        {
            get { return (ITreeModel)GetValue(ModelForBindProperty); }
            set
            {
                SetValue(ModelForBindProperty, value);
                _tree.Model = value;
            }
        }

        #endregion ModelForBind

        #region ExpandAllBind

        /// <summary>
        /// Works as a trigger: the callback fires only when the value changes, so the source must
        /// set it back to false before another true expands the tree again.
        /// </summary>
        public static readonly DependencyProperty ExpandAllBindProperty =
                        DependencyProperty.Register("ExpandAllBind", typeof(bool),
                        typeof(LayoutsSelection), new PropertyMetadata(false, IsExpandAllBindPropertyChanged));

        private static void IsExpandAllBindPropertyChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is LayoutsSelection layoutSelect)
            {
                if (args.NewValue != null)
                    layoutSelect.ExpandAllBind = (bool)args.NewValue;
            }
        }

        public bool ExpandAllBind
        {
            get { return (bool)GetValue(ExpandAllBindProperty); }
            set
            {
                SetValue(ExpandAllBindProperty, value);
                // A false value leaves the tree as it is; collapsing is done only through
                // CollapseAllBind.
                if (value)
                    _tree.ExpandOrCollapseAll(expanding: true);
            }
        }

        #endregion ExpandAllBind

        #region CollapseAllBind

        /// <summary>
        /// Uses the same trigger pattern as ExpandAllBind but collapses. If both become true, the
        /// tree ends in the state set by whichever property changed last.
        /// </summary>
        public static readonly DependencyProperty CollapseAllBindProperty =
                        DependencyProperty.Register("CollapseAllBind", typeof(bool),
                        typeof(LayoutsSelection), new PropertyMetadata(false, IsCollapseAllBindPropertyChanged));

        private static void IsCollapseAllBindPropertyChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is LayoutsSelection layoutSelect)
            {
                if (args.NewValue != null)
                    layoutSelect.CollapseAllBind = (bool)args.NewValue;
            }
        }

        public bool CollapseAllBind
        {
            get { return (bool)GetValue(CollapseAllBindProperty); }
            set
            {
                SetValue(CollapseAllBindProperty, value);
                if (value)
                    _tree.ExpandOrCollapseAll(expanding: false);
            }
        }

        #endregion CollapseAllBind
    }
}
