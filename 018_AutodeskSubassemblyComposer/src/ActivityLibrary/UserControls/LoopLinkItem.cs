/*
 * Holds one loop link name. The setter keeps a value only if it is empty or fits the link ID
 * pattern and the attached duplicate check reports it as new; it warns the user on any rejection
 * and raises PropertyChanged on acceptance.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.UserControls
{
    internal class LoopLinkItem : INotifyPropertyChanged
    {
        public delegate bool IsDuplicateDelegate(string linkName);
        public IsDuplicateDelegate IsDuplicate;

        public event PropertyChangedEventHandler PropertyChanged;

        private string _linkName = string.Empty;
        public string Name
        {
            get
            {
                return _linkName;
            }
            set
            {
                // The pattern is read from a fresh LinkAutoNumberingAttribute built on each
                // assignment.
                string namePattern = new WorkflowDesigntime.LinkAutoNumberingAttribute(string.Empty, string.Empty).IDPattern;
                if (Regex.Match(value, namePattern).Success || string.IsNullOrEmpty(value))
                {
                    // With no IsDuplicate attached this test fails, so the duplicate warning shows
                    // and the name is kept.
                    if (IsDuplicate != null && !IsDuplicate(value))
                    {
                        _linkName = value;

                        // The event names "LoopLinkItem" rather than "Name".
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LoopLinkItem"));
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(Resources.Resource.Message_CreateLoop_LinkNameDumplicated,
                            Resources.Resource.Message_Caption_Warning, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show(Resources.Resource.Message_Name_Link,
                        Resources.Resource.Message_Caption_Warning, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                }
            }
        }
    }
}
