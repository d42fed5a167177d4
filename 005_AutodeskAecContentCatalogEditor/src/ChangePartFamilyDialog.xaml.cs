/*
 * Dialog for choosing a new part family, together with its view model. The view model trims names,
 * lists the part type node's child families except the current one, and reports whether the typed
 * name is not among them. The OK handler turns the comparison into a dialog result.
 * CurrentPartFamily should be set before PartTypeNode, because the list is filtered only when the
 * node is assigned.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.CatalogEditor.Properties;

namespace Autodesk.Aec.Content.CatalogEditor
{
    /// <summary>
    /// Interaction logic for ChangePartFamilyDialog.xaml
    /// </summary>
    public partial class ChangePartFamilyDialog : Window
    {
        public ChangePartFamilyDialog() {
            InitializeComponent();
        }

        /// <summary>
        /// There are three outcomes. The same name gives false, meaning nothing to change. A
        /// different non-empty name gives true. Anything else, including a missing view model,
        /// shows a warning and leaves the dialog open. Setters trim both names, so " Pipes "
        /// against "Pipes" gives false.
        /// </summary>
        private void BtnOK_Click(object sender, RoutedEventArgs e) {
            ChangePartFamilyDialogViewModel viewModel = this.DataContext as ChangePartFamilyDialogViewModel;
            if (viewModel != null && String.Equals(viewModel.CurrentPartFamily, viewModel.NewPartFamily)) {
                this.DialogResult = false;
            }
            else if (viewModel != null && !String.IsNullOrEmpty(viewModel.NewPartFamily)) {
                this.DialogResult = true;
            }
            else {
                MessageBox.Show(this, Properties.Resources.MsgNewPartFamilyNameEmpty, Properties.Resources.TitleMainWindow, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e) {
            // ShowDialog then returns null, which lets callers tell a cancel apart from the false
            // returned for an unchanged name.
            this.DialogResult = null;
            this.Close();
        }
    }

    #region Change Part Family Dialog ViewModel
    class ChangePartFamilyDialogViewModel : UIContextBase {
        private string _currentPartFamily;
        public string CurrentPartFamily {
            get { return _currentPartFamily; }
            set {
                // Trimming before the ordinal comparison keeps whitespace-only edits from raising
                // notifications; null stays null.
                string v = value;
                if (v != null) {
                    v = v.Trim();
                }
                if (!String.Equals(_currentPartFamily, v, StringComparison.Ordinal)) {
                    _currentPartFamily = v;
                    OnPropertyChanged("CurrentPartFamily");
                }
            }
        }

        private ObservableCollection<string> _partFamilyNames = new ObservableCollection<string>();
        public ObservableCollection<string> PartFamilyNames {
            get {
                return _partFamilyNames;
            }
        }

        private string _newPartFamily;
        public string NewPartFamily {
            get { return _newPartFamily; }
            set {
                string v = value;
                if (v != null) {
                    v = v.Trim();
                }
                if (!String.Equals(_newPartFamily, v, StringComparison.Ordinal)) {
                    _newPartFamily = v;
                    OnPropertyChanged("NewPartFamily");
                    // IsAddNewPartFamily is derived from NewPartFamily, so bindings to it must be
                    // told too.
                    OnPropertyChanged("IsAddNewPartFamily");
                }
            }
        }

        private TreeNodeViewModel _partTypeNode;
        public TreeNodeViewModel PartTypeNode {
            get { return _partTypeNode; }
            set {
                _partTypeNode = value;
                _partFamilyNames.Clear();
                // The assigned node must not be null, since its NodeType is read here; nodes of
                // other types leave the list empty.
                if (PartTypeNode.NodeType == TreeNodeType.PartTypeNode) {
                    foreach (TreeNodeViewModel pfNode in _partTypeNode.Children) {
                        // The current family is left out of the choices, compared
                        // case-sensitively.
                        if (!String.Equals(_currentPartFamily, pfNode.Name))
                            _partFamilyNames.Add(pfNode.Name);
                    }
                }
                OnPropertyChanged("PartFamilies");
            }
        }

        public bool IsAddNewPartFamily {
            // Case-sensitive membership test. With the list {"Elbows","Tees"}, the name "tees"
            // counts as new and so does a null name.
            get { return !_partFamilyNames.Contains(this.NewPartFamily); }
        }
    }
    #endregion
}
