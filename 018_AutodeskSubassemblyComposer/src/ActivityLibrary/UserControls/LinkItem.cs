/*
 * Holds one link name for an editable list. The constructor stores a name unchecked, but the Name
 * setter accepts only an empty name or one matching a link, loop or loop-link pattern, and only if
 * the attached duplicate check reports it as new.
 */
using System.ComponentModel;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.UserControls
{
    internal class LinkItem : INotifyPropertyChanged
    {
        public delegate bool IsDuplicateDelegate(string linkName);
        /// <summary>
        /// While this is null, every Name assignment is dropped without a message, and a duplicate
        /// name is dropped silently too.
        /// </summary>
        public IsDuplicateDelegate IsDuplicate;

        public event PropertyChangedEventHandler PropertyChanged;

        private string _linkName = string.Empty;

        /// <summary>
        /// A stored name is taken as it is, unchecked, so that it is never lost.
        /// </summary>
        public LinkItem(string name)
        {
            _linkName = name;
        }

        public string Name
        {
            get
            {
                return _linkName;
            }
            set
            {
                if (WorkflowEngine.GeometryNamePatterns.IsLinkName(value) ||
                    WorkflowEngine.GeometryNamePatterns.IsLoopName(value) ||
                    WorkflowEngine.GeometryNamePatterns.IsLoopLinkName(value) ||
                    string.IsNullOrEmpty(value))
                {
                    if (IsDuplicate != null && !IsDuplicate(value))
                    {
                        _linkName = value;

                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LinkItem"));
                    }
                }
                else
                {
                    // A name that matches no pattern shows a warning, and the old name stays.
                    System.Windows.MessageBox.Show(Resources.Resource.Message_Name_Link, Resources.Resource.Message_Caption_Warning, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                }
            }
        }
    }
}
