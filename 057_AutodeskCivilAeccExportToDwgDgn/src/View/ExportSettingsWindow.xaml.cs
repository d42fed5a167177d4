using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil.AeccExportToDwgDgn.Properties;
using Autodesk.Civil.AeccExportToDwgDgn.Source;
using Autodesk.Civil.AeccExportToDwgDgn.ViewModel;

namespace Autodesk.Civil.AeccExportToDwgDgn.View
{
    public partial class ExportSettingsWindow : Window, INotifyPropertyChanged
    {
        #region Private Fields
        private const string _StrAutoCAD = "AutoCAD";
        private const string _StrBlankSpace = " ";   // Blank space
        public CheckBox _checkBoxForRemapColorBook = new CheckBox();   // CheckBox for Remap AutoCAD color book.  Add an invisible control for placing the check box.  This is needed because the overall layout will hide the first add class.
        #endregion

        #region ExportSettingsWindow
        public ExportSettingsWindow()
        {
            // Subscribe before InitializeComponent so the handler is in place first. It does its
            // lookups in Loaded because FindElementByUid walks the visual tree, which is not
            // populated when the constructor runs.
            Loaded += new RoutedEventHandler(ExportSettingsWindow_Loaded);
            InitializeComponent();
        }

        private void ExportSettingsWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The panel is found by its x:Uid, so that Uid in the XAML must not change.
            object stackPanelLabelBackgroundScaleFactor = FindElementByUid(this, "StackPanel_LabelBackgroundScaleFactor");
            StackPanel posSet = stackPanelLabelBackgroundScaleFactor as StackPanel;
            if (posSet != null)
            {
                // The scale-factor field is shown only when the layout engine can treat text as
                // MText; otherwise it is collapsed and takes no space.
                if (Utils.CanExportLayoutEngineTreatTextAsMText())
                {
                    posSet.Visibility = Visibility.Visible;
                }                
                else
                {
                    posSet.Visibility = Visibility.Collapsed;
                }
            }

            // This one binding is applied to the check box's IsChecked, the added button's
            // IsEnabled and the colour-book combo box's IsEnabled. All three follow the view
            // model's RemapColorBookToIndexChecked flag.
            System.Windows.Data.Binding isEnabledBinding = new System.Windows.Data.Binding("RemapColorBookToIndexChecked");
            isEnabledBinding.Mode = System.Windows.Data.BindingMode.TwoWay;

            // Add the remap AutoCAD color book check box.
            Label objLabelAutoCADColorBook = FindElementByUid(this, "Label_8") as Label;  // UID editing does not work.  This means that the Label_8 is the AutoCAD color book Label.
            // If the label is not found, no check box or extra button is added. The combo box
            // below is still bound.
            if (objLabelAutoCADColorBook != null)
            {
                StackPanel objStackPanel = objLabelAutoCADColorBook.Parent as StackPanel;
                if (objStackPanel != null)
                {
                    // Add the check box control above the AutoCAD color book display control.
                    Label objSpacerLabel = new Label();
                    objSpacerLabel.Height = 8;

                    _checkBoxForRemapColorBook.Content = Properties.Resources.CheckBox_RemapAutocadColorBook;
                    _checkBoxForRemapColorBook.Name = "RemapAutocadColorBookCheckBox";
                    _checkBoxForRemapColorBook.Uid = "RemapAutocadColorBookCheckBox";
                    // Both inserts go to index 0, so the spacer ends up first and the check box
                    // second. After the label is removed, the order is: spacer, check box, combo
                    // box.
                    objStackPanel.Children.Insert(0, _checkBoxForRemapColorBook);
                    objStackPanel.Children.Insert(0, objSpacerLabel);

                    // Remove the AutoCAD color book display control.  Below uses binding
                    objStackPanel.Children.Remove(objLabelAutoCADColorBook);

                    // The check box is bound only after it has been placed in the panel, so it
                    // exists only when the label was found.
                    _checkBoxForRemapColorBook.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, isEnabledBinding);

                    // Add the create/Edit mapping manger button back because we removed it with removing AutoCAD color book.
                    object objCreateEditMappingSetup = FindElementByUid(this, "btnCreateEditMappingSetup");
                    Button createEditMappingSetupButton = objCreateEditMappingSetup as Button;
                    if (createEditMappingSetupButton != null)
                    {
                        // Create a sapce Label with 8 high for better visual effect.
                        Label objSpacerLabel1 = new Label();
                        objSpacerLabel1.Height = 8;
                        // This spacer and the button are appended after the combo box. The panel
                        // then reads: spacer, check box, combo box, spacer, button.
                        objStackPanel.Children.Add(objSpacerLabel1);  // Need more space bewtween check box and Create/Edit

                        Button objNewCreateEditMappingSetup = new Button();
                        // Copying Content from the XAML button keeps both buttons' text identical.
                        objNewCreateEditMappingSetup.Content = createEditMappingSetupButton.Content;
                        objNewCreateEditMappingSetup.Click += new RoutedEventHandler(CreateEditMappingSetupButton_Click);
                        objNewCreateEditMappingSetup.Width = 300;
                        objStackPanel.Children.Add(objNewCreateEditMappingSetup);
                        objNewCreateEditMappingSetup.SetBinding(UIElement.IsEnabledProperty, isEnabledBinding);
                    }
                }
            }

            // New Dgn mapping setup added.  The combo box view model binding happens in ExportSettingsViewModel::OnPropertyChanged()
            object objcomboBoxDgnAutoCADColorBook = FindElementByUid(this, "cbDgnAutoCADColorBook");
            // A missing combo box is skipped silently, and its bindings are then never set.
            System.Windows.Controls.ComboBox comboBoxDgnAutoCADColorBook = objcomboBoxDgnAutoCADColorBook as System.Windows.Controls.ComboBox;
            if (comboBoxDgnAutoCADColorBook != null)
            {
                // if unchecked, the selected mapping setup is disabled
                comboBoxDgnAutoCADColorBook.SetBinding(UIElement.IsEnabledProperty, isEnabledBinding);

                // Update items source
                System.Windows.Data.Binding itemsSourceBinding = new System.Windows.Data.Binding("ItemsDgnMappingSetup");
                itemsSourceBinding.Mode = System.Windows.Data.BindingMode.TwoWay;
                comboBoxDgnAutoCADColorBook.SetBinding(System.Windows.Controls.ItemsControl.ItemsSourceProperty, itemsSourceBinding);

                // Update selected item
                System.Windows.Data.Binding selectedItemBinding = new System.Windows.Data.Binding("SelectedDgnMappingSetup");
                selectedItemBinding.Mode = System.Windows.Data.BindingMode.TwoWay;
                // SelectedValue is bound rather than SelectedItem. With no SelectedValuePath, the
                // selected value is the item itself.
                comboBoxDgnAutoCADColorBook.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedValueProperty, selectedItemBinding);
            }
        }
        #endregion

        /// <summary>
        /// Notify property has been changed
        /// </summary>
        /// <param name="info">The property name</param>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string info)
        {
            PropertyChangedEventArgs e = new PropertyChangedEventArgs(info);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Browser the seed file for dgn file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseSeedFileButton_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = Autodesk.Civil.AeccExportToDwgDgn.Properties.Resources.STRING_DGN_FILTER + @"|" + Autodesk.Civil.AeccExportToDwgDgn.Properties.Resources.STRING_ALL_FILES_FILTER;

            // Both seed text boxes bind to SeedFile. Reading the box for the panel that matches
            // the MicroStation state picks the one the user sees.
            var _currentSeedFileText = Utils.IsMicroStationInstalled ? tbSeedFileWithMicrostation.Text : tbSeedFileWithoutMicrostation.Text;
            // File.Exists is false for an empty or missing path, so the dialog then opens in the
            // default seed folder.
            if (System.IO.File.Exists(_currentSeedFileText))
            {
                openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(_currentSeedFileText);
            }
            else
            {
                openFileDialog.InitialDirectory = Utils.GetSeedFilePath();
            }
            openFileDialog.DefaultExt = @"dgn";     // The second and third set should use the common name/file extention (file extention for choosed OS language setting)  
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Setting the view model property lets the TwoWay bindings refresh both seed text
                // boxes.
                ExportSettingsViewModel settingsViewModel = DataContext as ExportSettingsViewModel;
                settingsViewModel.SeedFile = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Browser the dgn remapping file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseRemappingFileButton_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = Autodesk.Civil.AeccExportToDwgDgn.Properties.Resources.STRING_CSV_FILTER + @"|" + Autodesk.Civil.AeccExportToDwgDgn.Properties.Resources.STRING_ALL_FILES_FILTER;

            // There is no fallback folder here. When the current file is missing, the dialog opens
            // wherever it defaults to.
            string _currentRemappingFileText = tbRemappingFile.Text;
            if (System.IO.File.Exists(_currentRemappingFileText))
            {
                openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(_currentRemappingFileText);
            }
            openFileDialog.DefaultExt = @"csv";     // The second and third set should use the common name/file extention (file extention for choosed OS language setting)  
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ExportSettingsViewModel settingsViewModel = DataContext as ExportSettingsViewModel;
                settingsViewModel.RemappingFile = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Browser the dws file for layout dgn export
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseDWSFileButton_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = Autodesk.Civil.AeccExportToDwgDgn.Properties.Resources.STRING_DWS_FILTER + @"|" + Autodesk.Civil.AeccExportToDwgDgn.Properties.Resources.STRING_ALL_FILES_FILTER;

            // When the current file is missing, the dialog falls back to the default
            // standards-file folder.
            string _currentdwsFileText = tbDwsFile.Text;
            if (System.IO.File.Exists(_currentdwsFileText))
            {
                openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(_currentdwsFileText);
            }
            else
            {
                openFileDialog.InitialDirectory = Utils.GetDefaultDwsFilePath();
            }
            openFileDialog.DefaultExt = @"dws";     // The second and third set should use the common name/file extention (file extention for choosed OS language setting)  
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ExportSettingsViewModel settingsViewModel = DataContext as ExportSettingsViewModel;
                settingsViewModel.DwsFile = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Save the settings and close the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            ExportSettingsViewModel settingsViewModel = DataContext as ExportSettingsViewModel;
            if (settingsViewModel != null)
            {
                // Settings are written to Settings.Default only on OK. Cancel closes without
                // calling SaveSettings.
                settingsViewModel.SaveSettings(Properties.Settings.Default);
            }
            this.Close();
        }

        /// <summary>
        /// Close the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Show help
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            // The help topic ID must match a topic in the help system.
            Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, "IDH_AECC_EXPORT_AUTOCAD_CIVIL_3D_DRAWING_SETTINGS_DLG");
        }

        /// <summary>
        /// Call DgnMapping command to edit the Dgn mapping setup.  All of AutoCAD ARX and .NETARX can not be used for such purpose.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateEditMappingSetupButton_Click(object sender, RoutedEventArgs e)
        {
            var acadDoc = AcApi.CurDoc;
            if (acadDoc != null)
            {
                Autodesk.AutoCAD.Interop.IAcadDocument acadObjDoc = (Autodesk.AutoCAD.Interop.IAcadDocument)acadDoc.GetAcadDocument();

                //Export to DGN: Code need to be modified to call MappingManager to launch the mapping manager
                // The ObjectARX ads_command() function seems to be malfunction to launch Mapping manager
                acadObjDoc.SendCommand("_DgnMapping\n");

                // Export to DGN: Code need to be modified to call MappingManager to launch the mapping manager.
                // Update the Dgn mapping setup item and select the new added one.
                ExportSettingsViewModel settingsViewModel = DataContext as ExportSettingsViewModel;
                // Remember the current selection before the items list is replaced, because
                // swapping the items can clear the bound selection.
                string _selectedDgnMappingSetup = settingsViewModel.SelectedDgnMappingSetup;

                //Get Dgn mapping setup from MappingManager.
                ItemsSourceDgnMappingSetup dgnMappingSetupItems = new ItemsSourceDgnMappingSetup();
                List<string> dgnMappingList;
                Utils.GetDgnMappingSetupsFromIniFile(out dgnMappingList, true);
                dgnMappingList.ForEach(n => dgnMappingSetupItems.Append(n));  // Display all.

                settingsViewModel.ItemsDgnMappingSetup = dgnMappingSetupItems;

                //  Maintain the previosu selected.
                settingsViewModel.SelectedDgnMappingSetup = dgnMappingList.Contains(_selectedDgnMappingSetup) ? _selectedDgnMappingSetup : Properties.Resources.DGNMappingSetupStandard;
            }
        }

        /// <summary>
        /// In some case, we need to get reference from UID. This function is aimed to get it.
        /// A typial usuage is for binding. Refernece:
        /// https://stackoverflow.com/questions/74616/how-to-detect-controls-in-wpf-by-name-or-identifier
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        internal UIElement FindElementByUid(DependencyObject parent, string uid)
        {
            // This is a depth-first search of the visual tree that returns the first element with
            // a matching Uid, or null. Non-UIElement children are skipped together with everything
            // beneath them.
            int count = System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent);
            if (count == 0)
                return null;

            for (int i = 0; i < count; i++)
            {
                if (System.Windows.Media.VisualTreeHelper.GetChild(parent, i) is not UIElement el)
                    continue;

                if (el.Uid == uid)
                    return el;

                // The result of the recursive call reuses el. A null result just moves on to the
                // next sibling.
                el = this.FindElementByUid(el, uid);
                if (el != null)
                    return el;
            }
            return null;
        }
    }
}
