/*
 * Runs the catalog editor's main window. It registers named commands that a WinFormCreator, built
 * from EditorHelper.WinDefFile, looks up through GetCommand. It restores the saved window and
 * splitter geometry, then applies the startup option to open the latest recent catalog or create a
 * new one. File actions commit the data grid's pending edit and ask about saving when
 * CatalogViewModel.IsDirty is set before they open, create or save through the shared
 * CatalogViewModel. New catalogs are copied from a unit template into the temp folder and keep
 * IsNewCatalog set until a Save As succeeds. On close, unsaved work can cancel the close;
 * otherwise the geometry is stored and the catalog and temporary library are released.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Autodesk.Aec.Content.CatalogEditor.AddPartWizard.BatchImport;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.EditReference;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.WizardFramework.Command;

namespace Autodesk.Aec.Content.CatalogEditor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IWinFormCommand
    {
        /// <summary>
        /// Refresh = 14 restarts the numbering, so Delete is 10, the members after Refresh run from
        /// 15 upward, and Count ends at 21.
        /// </summary>
        private enum CommandTag
        {
            New,
            Open,
            Save,
            SaveAs,

            Info,
            Recent,

            Exit,

            Undo,
            Redo,
            Import,
            Delete,
            
            Refresh = 14,

            StartupBehaviorOption,
            DataValidationOption,
            About,
            Unknow,

            BatchImport,
            EditReferenceData,
            Count
        }

        /// <summary>
        /// Maps the names that GetCommand receives to command objects. Dictionary.Add throws on a
        /// repeated key, so InitializeCommands may run only once, and lookups are case-sensitive.
        /// </summary>
        private readonly Dictionary<String, System.Windows.Input.ICommand> commands = new Dictionary<string, System.Windows.Input.ICommand>();

        /// <summary>
        /// Shared singleton state that most handlers here read and write; its title, IsDirty and
        /// IsNewCatalog values drive the save prompts and the window title.
        /// </summary>
        private readonly CatalogViewModel catalogViewModel;
        private readonly CatalogEditorMainView catalogEditorMainView;
        #region Constructors

        public MainWindow()
        {

            InitializeComponent();

            catalogViewModel = CatalogViewModel.Instance;
            // The main view must exist before InitializeCommands runs, because registering Delete
            // and Import reads its RemovePartCommand and AddPartCommand properties.
            catalogEditorMainView = new CatalogEditorMainView(catalogViewModel);

            // bind commands
            this.InitializeCommands();

            // Runs after the commands are registered, because the WinFormCreator built there is
            // handed this window as its IWinFormCommand source.
            Initialize();
        }

        #endregion

        #region Private Methods
        private void Initialize()
        {

            // Default title shown until a catalog is opened or created, when RecentExecuted or
            // NewCatalogFile replaces it.
            catalogViewModel.Title = Properties.Resources.TitleMainWindow;



            //Set DataContext
            this.DataContext = catalogViewModel;
            //Initialize commands for MenuItems and ToolBarItems in main window
            WinFormCreator winFormCreator = new WinFormCreator(this, this, EditorHelper.WinDefFile, catalogViewModel.DataValidationViewModel);

            //using MVVM BINDING 
            MenuItem recentMenuItem = winFormCreator.GetMenuItem("Recent", "MainMenuBar");
            // GetMenuItem may return null when the window definition has no Recent item under
            // MainMenuBar; then the recent list is not bound and the open-latest startup option
            // does nothing.
            if (recentMenuItem != null)
            {
                recentMenuItem.ItemsSource = catalogViewModel.RecentFilesViewModel.RecentFiles;
                // FindResource throws if RecentFileMenuItemStyle cannot be found in the window's
                // resource lookup.
                recentMenuItem.Style = this.FindResource("RecentFileMenuItemStyle") as Style;
            }

            //Set the mainwindows
            winFormCreator.SetMainview(catalogEditorMainView);

            //Set the mainwindow size and position
            this.WindowState = catalogViewModel.MainWindowStateViewModel.MainWindowState;
            // The saved bounds are applied only when the restored state is not Maximized; a
            // maximized window keeps the system's placement.
            if (this.WindowState != WindowState.Maximized)
            {

                Top = catalogViewModel.MainWindowStateViewModel.MainWindowTop;
                Left = catalogViewModel.MainWindowStateViewModel.MainWindowLeft;
                Height = catalogViewModel.MainWindowStateViewModel.MainWindowHeight;
                Width = catalogViewModel.MainWindowStateViewModel.MainWindowWidth;

            }

            //Set the GridSplitter position

            catalogEditorMainView.NavigationViewPanel.Width = new GridLength(catalogViewModel.MainWindowStateViewModel.NavigationViewPanelWidth);
            // Window_Closing stores these sizes from ActualWidth and ActualHeight, and they come
            // back here as absolute pixel GridLengths.
            catalogEditorMainView.ConnectionPointViewPanel.Height = new GridLength(catalogViewModel.MainWindowStateViewModel.ConnectionPointViewPanelHeight);

            // These events are subscribed through the PropertiesViewModel type rather than an
            // instance, so validation warnings and reference-data requests reach this window
            // through them.
            PropertiesViewModel.DataValidationedEvent += DataValidationedEvent;
            PropertiesViewModel.ReferenceDataDialogShownEvent += ShowReferenceDataDialog;
            
            switch (catalogViewModel.StartupOptViewModel.StartupBehaviorOption)
            {
                case StartupBehaviorOption.OpenLatestOption:
                    // The menu's item count mirrors RecentFiles through ItemsSource, so
                    // RecentFiles[0] exists here; it is opened with the default dirty check on.
                    if (recentMenuItem != null && recentMenuItem.Items.Count >= 1)
                    {
                        //Get the catalog path in recent menu item directly
                        String fileName = catalogViewModel.RecentFilesViewModel.RecentFiles[0].FileName;
                        RecentExecuted(fileName);
                    }
                    break;
                case StartupBehaviorOption.NewMetricOption:
                case StartupBehaviorOption.NewImperialOption:
                    // Both new-catalog startup options skip NewCatalogFileDialog and create the
                    // temp catalog directly, with the unit chosen by the option.
                    NewCatalogFileDialogViewModel newCatalogFileDialogViewModel = new NewCatalogFileDialogViewModel();
                    if( catalogViewModel.StartupOptViewModel.StartupBehaviorOption == StartupBehaviorOption.NewMetricOption)
                    {
                        newCatalogFileDialogViewModel.Unit = CaMgdUnitSystem.Metric;
                    }
                    else
                    {
                        newCatalogFileDialogViewModel.Unit = CaMgdUnitSystem.Imperial;

                    }
                    NewCatalogFile(newCatalogFileDialogViewModel);
                    break;
                default:
                    break;
            }
        }

        private void DataValidationedEvent(object sender, DataValidationArgs e)
        {
           
            // With IsDialogShownAgain false the warning is not shown. The message is copied into
            // the shared view model first because the dialog takes that view model as its
            // DataContext.
            if (catalogViewModel.DataValidationViewModel.IsDialogShownAgain)
            {
                catalogViewModel.DataValidationViewModel.WarningMsg = e.WaringMsg;

                DataValidationOptionDialog optionDialog = new DataValidationOptionDialog();
                optionDialog.Owner = this;
                optionDialog.DataContext = catalogViewModel.DataValidationViewModel;
                optionDialog.ShowDialog();


            }

        }
        /// <summary>
        /// Event handler of PropertiesViewModel.ReferenceDataDialogShown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowReferenceDataDialog(object sender, ReferenceDataDialogShowArgs e)
        {
            // Dispatcher is used to ensure the onwer window is not disabled(be shown as gray).
            // Otherwise, the OpenFileDialog will be invisible.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Commits the pending grid edit before the dialog opens, as the file commands do.
                catalogEditorMainView.CommitDataGridEdit();
                ShowReferenceDataDialogExecuted(e.ReferenceDataDialogID);
            }));
        }
        #endregion

        #region IWinFormCommand Members

        public System.Windows.Input.ICommand GetCommand(string cmdName)
        {
            // Names that were never registered, such as "Recent" or "open" written in lower case,
            // return null instead of throwing.
            if (commands.ContainsKey(cmdName))
            {
                return commands[cmdName];
            }
            else
                return null;

        }
        #endregion

        /// <summary>
        /// Each lazy command getter is read here, so every cached command field at the end of the
        /// class is created during construction.
        /// </summary>
        private void InitializeCommands()
        {
            commands.Add("Open", OpenCatalogCommand);

            commands.Add("Exit", ExitCommand);
            commands.Add("New", NewCatalogCommand);
            commands.Add("Save", SaveCatalogCommand);
            commands.Add("SaveAs", SaveAsCatalogCommand);

            commands.Add("Undo", UndoCommand);
            commands.Add("Redo", RedoCommand);
            commands.Add("Import", ImportPartCommand);
            commands.Add("BatchImport", BatchImportPartsCommand);

            commands.Add("Delete", DeletePartCommand);

            commands.Add("Refresh", RefreshCatalogCommand);
            // The keys Options and IsDataValidationDialogVisible differ from the property names;
            // they map to ConfigOptionsCommand and ShowDataValidationCommand.
            commands.Add("Options", ConfigOptionsCommand);
            commands.Add("IsDataValidationDialogVisible", ShowDataValidationCommand);
            commands.Add("About", ShowAboutCommand);
            commands.Add("Info", ShowInformationCommand);

        }

        /// <summary>
        /// Recent menuitem executed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecentMenuItem_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // A parameter that is null, empty or not a string is ignored, and the grid edit is not
            // committed.
            string dbFileName = e.Parameter as string;
            if (!string.IsNullOrEmpty(dbFileName))
            {
                catalogEditorMainView.CommitDataGridEdit();
                RecentExecuted(dbFileName);
            }

        }

        private void ConfigOptionsExecuted()
        {
            StartupBehaviorOptionViewModel optionViewModel = new StartupBehaviorOptionViewModel(catalogViewModel.StartupOptViewModel);
            CatalogEditorOptions startupOption = new CatalogEditorOptions();

            startupOption.DataContext = optionViewModel;
            startupOption.Owner = this;

            // SaveStartupOption runs only when ShowDialog returns true; a false or null result
            // leaves the startup option unsaved.
            if (startupOption.ShowDialog() == true)
            {
                optionViewModel.SaveStartupOption();
            }

        }

        private void BatchImport()
        {
            BatchImportDialog batchImportDialog = new BatchImportDialog(catalogViewModel, this);
            batchImportDialog.ShowDialog();
        }

        private void NewFileExecuted()
        {
            // Yes saves and then carries on whatever the save did, No discards the changes, and
            // Cancel keeps the current catalog. RecentExecuted and OpenCatalogFile use the same
            // prompt pattern.
            if (catalogViewModel.IsDirty)
            {
                MessageBoxResult result = ShowConfirmSaveDialog();
                if (result == MessageBoxResult.Yes)
                {
                    SaveFileExecuted();
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    return;
                }
            }

            NewCatalogFileDialog newFileDialog = new NewCatalogFileDialog();
            newFileDialog.Owner = this;
            
            //Set DataContext for newFileDialog
            NewCatalogFileDialogViewModel newCatalogFileDialogDataContext = new NewCatalogFileDialogViewModel(); 
            newFileDialog.DataContext = newCatalogFileDialogDataContext;
            

            // The catalog is created only when the dialog returns true; its unit is read from the
            // view model the dialog edited.
            if (newFileDialog.ShowDialog() == true)
            {
                NewCatalogFile(newCatalogFileDialogDataContext);
            }
        }

        /// <summary>
        /// isCheckDirty is false only when called from OpenCatalogFile, which has already asked
        /// about saving; Initialize and the Recent menu use the default of true.
        /// </summary>
        private void RecentExecuted(string dbFile, bool isCheckDirty=true)
        {
            try
            {
                if (isCheckDirty && catalogViewModel.IsDirty)
                {
                    MessageBoxResult result = ShowConfirmSaveDialog();
                    if (result == MessageBoxResult.Yes)
                    {
                        SaveFileExecuted();
                    }
                    else if (result == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                }

                bool withWarning = false;
                if (catalogViewModel.OpenCatalog(ref withWarning, dbFile))
                {

                    // The title joins the main title with the full path of the file, and a
                    // read-only catalog has that text wrapped again by TitleReadOnly.
                    string recentFileMenuItemHeader = string.Format(Properties.Resources.TitelMainWindowNewFileFormat, Properties.Resources.TitleMainWindow, Path.GetFullPath(dbFile)
                        );
                    if (catalogViewModel.IsReadOnlyCatalog)
                    {
                        catalogViewModel.Title = string.Format(Properties.Resources.TitleReadOnly, recentFileMenuItemHeader);
                    }
                    else
                    {
                        catalogViewModel.Title = recentFileMenuItemHeader;
                    }
                    // A file that opens successfully counts as existing and clean, so Save writes
                    // it in place unless it is read-only.
                    catalogViewModel.IsNewCatalog = false;
                    catalogViewModel.IsDirty = false;
                    catalogViewModel.RecentFilesViewModel.InsertIntoRecentList(dbFile);
                }
                else
                {
                    // A false result and an exception both remove the path from the recent list,
                    // so a missing or unreadable file drops out of the Recent menu after one
                    // failed attempt.
                    string catalogOpenFailedMsg = string.Format(Properties.Resources.MsgCatalogFileOpenFailed, dbFile);
                    MessageBox.Show(this, catalogOpenFailedMsg, Properties.Resources.TitleMainWindow, MessageBoxButton.OK, MessageBoxImage.Error);
                    catalogViewModel.RecentFilesViewModel.RemoveFromRecentList(dbFile);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the user sees the same message as when
                // OpenCatalog returns false.
                EditorHelper.LogErrorTrace(ex.Message);
                string catalogOpenFailedMsg = string.Format(Properties.Resources.MsgCatalogFileOpenFailed, dbFile);
                MessageBox.Show(this, catalogOpenFailedMsg, Properties.Resources.TitleMainWindow, MessageBoxButton.OK, MessageBoxImage.Error);
                catalogViewModel.RecentFilesViewModel.RemoveFromRecentList(dbFile);
            }
        }

        private void SaveFileExecuted()
        {
            // New catalogs live in the temp folder that NewCatalogFile creates, and read-only
            // catalogs are not written where they are, so both go through Save As.
            if (catalogViewModel.IsNewCatalog || catalogViewModel.IsReadOnlyCatalog)
            {
                SaveAsFileExecuted();
            }
            else
            {
                // SaveCatalog reports failure by returning false; any exception it throws is not
                // caught here.
                if (!catalogViewModel.SaveCatalog())
                {
                    MessageBox.Show(this, Properties.Resources.MsgCatalogFileSaveFailed, Properties.Resources.TitleMainWindow, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private void SaveAsFileExecuted()
        {
            bool succeeded = false;
            System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog();
            saveDlg.Filter = Properties.Resources.FileFilterCatalog;
            saveDlg.FilterIndex = 1;
            // The dialog starts with the file-name part of CatalogName as its suggested name.
            saveDlg.FileName = Path.GetFileName(catalogViewModel.CatalogName);
            if (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                //When doing saveas operation in read only catalog, will pop up a warning dialog.
                if (EditorHelper.IsReadOnlyCatalogFile(saveDlg.FileName))
                {
                    // A target that EditorHelper.IsReadOnlyCatalogFile reports is refused with an
                    // error, and succeeded stays false, the same as a cancelled dialog.
                    MessageBox.Show(this, String.Format(Properties.Resources.MsgCatalogFileSaveAsReadOnlyFile, saveDlg.FileName), Properties.Resources.TitleMainWindow, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    succeeded = catalogViewModel.SaveAsCatalog(saveDlg.FileName);
                    if (succeeded)
                    {
                        //Only exist "save as" actually create catalog database, so clear the read only flag
                        catalogViewModel.IsReadOnlyCatalog = false;
                        catalogViewModel.RecentFilesViewModel.InsertIntoRecentList(saveDlg.FileName);

                    }
                    else
                    {
                        String catalogSaveFailedMsg = string.Format(Properties.Resources.MsgCatalogFileSaveAsFailed, saveDlg.FileName);
                        MessageBox.Show(this, catalogSaveFailedMsg, Properties.Resources.TitleMainWindow, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }

            // !succeeded means cancel to Save As.
            if (catalogViewModel.IsNewCatalog)
            {
                // IsNewCatalog turns false only after a successful Save As, and Window_Closing
                // reads this flag to tell whether the save went through. For example, a new
                // catalog whose dialog is cancelled keeps IsNewCatalog true.
                catalogViewModel.IsNewCatalog = !succeeded;
            }
        }

        private void RefreshExecuted()
        {
            try
            {
                
                catalogViewModel.RefreshCatalog();
            }
            catch (Exception ex)
            {
                // Any exception from RefreshCatalog is logged and reported here, not passed on to
                // the caller.
                EditorHelper.LogErrorTrace(ex.Message);
                MessageBox.Show(this, Properties.Resources.MsgCatalogFileRefreshFailed, Properties.Resources.TitleMainWindow, MessageBoxButton.OK, MessageBoxImage.Error);
            }

        }

        private void InfoExecuted()
        {
            CatalogFileInformationDialog infoDialog = new CatalogFileInformationDialog();
            infoDialog.DataContext = catalogViewModel.CatalogFileInfoViewModel;
            infoDialog.Owner = this;
            infoDialog.ShowDialog();
        }

        private void AboutExecuted()
        {
            AboutDialog aboutDialog = new AboutDialog();
            aboutDialog.Owner = this;
            aboutDialog.ShowDialog();

        }

        /// <summary>
        /// Show the ReferenceDataDialog 
        /// </summary>
        /// <param name="referenceDataDialogId">The catalog id which triggered this action</param>

        private void ShowReferenceDataDialogExecuted(String referenceDataDialogId)
        {
            EditReferenceDataDialog dialog = new EditReferenceDataDialog(catalogViewModel, referenceDataDialogId);
            dialog.Owner = this;
            // The raw nullable result is passed on: true, false, or null when the dialog closes
            // without setting DialogResult.
            bool? clickOk = dialog.ShowDialog();
            catalogViewModel.RefreshReferenceDataForCachedPart(clickOk);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Finishes any in-progress cell edit before the save prompt and any save.
            catalogEditorMainView.CommitDataGridEdit();
            bool isNeedClose2 = true;

            // A dirty new catalog has to go through Save As and a dirty existing one through Save;
            // a clean catalog closes without a prompt.
            if (catalogViewModel.IsNewCatalog && catalogViewModel.IsDirty)
            {
                MessageBoxResult result = ShowConfirmSaveDialog();
                if (result == MessageBoxResult.Yes)
                {
                    SaveAsFileExecuted();
                    // Closing continues only if Save As cleared IsNewCatalog, so a cancelled file
                    // dialog, a refused target or a failed save keeps the window open.
                    isNeedClose2 = !catalogViewModel.IsNewCatalog;

                }
                else if (result == MessageBoxResult.No)
                {
                    isNeedClose2 = true;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    isNeedClose2 = false;
                }
            }
            else if (catalogViewModel.IsDirty && !catalogViewModel.IsNewCatalog)
            {
                MessageBoxResult result = ShowConfirmSaveDialog();
                if (result == MessageBoxResult.Yes)
                {
                    SaveFileExecuted();
                    // Closing continues only if IsDirty reads false after SaveFileExecuted, which
                    // may itself have gone through Save As for a read-only catalog.
                    isNeedClose2 = !catalogViewModel.IsDirty;
                }
                else if (result == MessageBoxResult.No)
                {
                    isNeedClose2 = true;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    isNeedClose2 = false;
                }

            }

            // Window and splitter geometry is stored and persisted only when the close goes ahead;
            // Initialize restores these values on the next start.
            if (isNeedClose2)
            {
                catalogViewModel.MainWindowStateViewModel.MainWindowState = this.WindowState;
                catalogViewModel.MainWindowStateViewModel.MainWindowTop = this.Top;
                catalogViewModel.MainWindowStateViewModel.MainWindowLeft = this.Left;
                catalogViewModel.MainWindowStateViewModel.MainWindowHeight = this.Height;
                catalogViewModel.MainWindowStateViewModel.MainWindowWidth = this.Width;
                if (catalogEditorMainView != null)
                {
                    catalogViewModel.MainWindowStateViewModel.NavigationViewPanelWidth = catalogEditorMainView.NavigationViewPanel.ActualWidth;
                    catalogViewModel.MainWindowStateViewModel.ConnectionPointViewPanelHeight = catalogEditorMainView.ConnectionPointViewPanel.ActualHeight;
                }
                catalogViewModel.SaveAppSettings();
            }

            // Setting Cancel keeps the window open, and Window_Closed is then not raised.
            e.Cancel = !isNeedClose2;
        }

        private void Window_Closed(object sender, EventArgs e)
        {

            // Runs only after a close that was not cancelled; it releases the open catalog and
            // then deletes the temporary content library.
            catalogViewModel.ReleaseCatalog();
            catalogViewModel.DeleteTemporaryContentLibrary();
        }

        private MessageBoxResult ShowConfirmSaveDialog()
        {
            // The message names the catalog without its extension. Callers read Yes as save first,
            // No as discard, and Cancel as stop.
            string saveMsg = string.Format(Properties.Resources.MsgConfirmSave, Path.GetFileNameWithoutExtension(catalogViewModel.CatalogName));

            return MessageBox.Show(this, saveMsg, Properties.Resources.TitleMainWindow, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
        }

        /// <summary>
        /// Creates a new catalog from the unit template in a free file under the temp folder and
        /// opens it as a new, clean catalog.
        /// </summary>
        private void NewCatalogFile(NewCatalogFileDialogViewModel newCatalogFileDialogDataContext)
        {
            string newCatalogPath = null;
            string newFileName = null;
            try
            {
                newCatalogPath = Path.GetTempPath();
                newCatalogPath = Path.Combine(newCatalogPath, ConstStringDefinition.APPLICATION_NAME);
                // Counts up from 1 until the formatted name is free. For example, if the names for
                // 1 and 2 already exist in the folder, the name for 3 is used.
                int fileNameCounter = 1;
                do
                {
                    newFileName = string.Format(Properties.Resources.FileNameNewCatalog, fileNameCounter);
                    ++fileNameCounter;
                }
                while (System.IO.File.Exists(Path.Combine(newCatalogPath, newFileName)));

                //check whether parent path exist and need to create all the folders
                if (newFileName == null)
                    return;
                // Creates the application folder under the temp path, then a folder named after
                // the catalog that holds the DWG and IMG subfolders.
                if (!System.IO.Directory.Exists(newCatalogPath))
                    System.IO.Directory.CreateDirectory(newCatalogPath);
                string directory = Path.Combine(newCatalogPath, newFileName);

                // The catalog folder drops the extension by cutting at the last dot, so "A.b.c"
                // gives "A.b"; a name without a dot is used whole.
                if (!(newFileName.LastIndexOf(".") == -1)) directory = Path.Combine(newCatalogPath, newFileName.Substring(0, newFileName.LastIndexOf(".")));
                if (!System.IO.Directory.Exists(directory))
                    System.IO.Directory.CreateDirectory(directory);

                if (!System.IO.Directory.Exists(Path.Combine(directory, ConstStringDefinition.FOLDER_NAME_DWG)))
                    System.IO.Directory.CreateDirectory(Path.Combine(directory, ConstStringDefinition.FOLDER_NAME_DWG));
                if (!System.IO.Directory.Exists(Path.Combine(directory, ConstStringDefinition.FOLDER_NAME_IMG)))
                    System.IO.Directory.CreateDirectory(Path.Combine(directory, ConstStringDefinition.FOLDER_NAME_IMG));


                newCatalogPath = Path.Combine(newCatalogPath, newFileName);
                // The template is copied over the free name found above, with overwrite enabled.
                if (newCatalogFileDialogDataContext.Unit == CaMgdUnitSystem.Imperial)
                {
                    File.Copy(EditorHelper.TemplateImperialCatalog, newCatalogPath, true);

                }
                else if (newCatalogFileDialogDataContext.Unit == CaMgdUnitSystem.Metric)
                {
                    File.Copy(EditorHelper.TemplateMetricCatalog, newCatalogPath, true);

                }

                bool withWarning = false;
                // On success the catalog is marked new and clean, so Save routes to Save As and
                // closing asks about saving only after an edit.
                if (catalogViewModel.OpenCatalog(ref withWarning, newCatalogPath))
                {
                    catalogViewModel.Title = String.Format("{0} - {1}", Properties.Resources.TitleMainWindow,Path.GetFileNameWithoutExtension(newFileName));
                    catalogViewModel.IsNewCatalog = true;
                    catalogViewModel.IsDirty = false;
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and reported with the attempted file name, and the temporary
                // content library is deleted.
                EditorHelper.LogErrorTrace(ex.Message);

                string catalogNewFailedMsg = string.Format(Properties.Resources.MsgCatalogFileNewFailed, newFileName);
                MessageBox.Show(this, catalogNewFailedMsg, catalogViewModel.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                catalogViewModel.DeleteTemporaryContentLibrary();
            }
        }

        private void OpenCatalogFile()
        {
            if (catalogViewModel.IsDirty)
            {
                MessageBoxResult result = ShowConfirmSaveDialog();
                if (result == MessageBoxResult.Yes)
                {
                    SaveFileExecuted();
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    return;
                }
            }

            System.Windows.Forms.OpenFileDialog openDialog = new System.Windows.Forms.OpenFileDialog();
            openDialog.Filter = Properties.Resources.FileFilterCatalog;
            openDialog.FilterIndex = 1;
            // CheckFileExists makes the dialog reject names that do not exist before it returns,
            // and Multiselect is off so FileName holds a single path.
            openDialog.CheckFileExists = true;
            openDialog.Multiselect = false;
            openDialog.InitialDirectory = catalogViewModel.RecentFilesViewModel.OpenCatalogInitialDirectory;
            // A cancelled dialog returns here without changing the stored directory or the open
            // catalog.
            if (openDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            //used to save last open directory in registry
            catalogViewModel.RecentFilesViewModel.OpenCatalogInitialDirectory = Path.GetDirectoryName(openDialog.FileName);

            // false skips a second save prompt, because the prompt above has already run.
            RecentExecuted(openDialog.FileName, false);
        }
        #region ICommand properties

        public ICommand OpenCatalogCommand
        {
            get
            {
                if (openCatalogCommand == null)
                {
                    // Created on first read and cached in openCatalogCommand. The lambdas commit
                    // the grid edit, open a file, and return true.
                    openCatalogCommand = new RelayCommand(
                        () =>
                        {
                            catalogEditorMainView.CommitDataGridEdit();
                        },
                        () => OpenCatalogFile(),
                        () => true
                    );
                }
                return openCatalogCommand;
            }
        }

        public ICommand BatchImportPartsCommand
        {
            get
            {
                if (batchImportPartsCommand == null)
                {


                    // The last lambda reads CanImportPart, next to the grid commit and the batch
                    // import dialog call.
                    batchImportPartsCommand = new RelayCommand(
                        () =>
                        {
                            catalogEditorMainView.CommitDataGridEdit();
                        },
                        () => BatchImport(),
                        () => catalogViewModel.CanImportPart
                    );


                }
                return batchImportPartsCommand;
            }
        }


        public ICommand DeletePartCommand
        {
            get
            {
                // Returns the main view's command as it is, with no caching or grid commit added
                // here.
                return catalogEditorMainView.RemovePartCommand;
            }
        }

        public ICommand NewCatalogCommand
        {
            get
            {
                if (newCatalogCommand == null)
                {
                    newCatalogCommand = new RelayCommand(
                        () =>
                        {
                            catalogEditorMainView.CommitDataGridEdit();
                        },
                        () => NewFileExecuted(),
                        () => true
                    );


                }
                return newCatalogCommand;
            }
        }

        public ICommand SaveCatalogCommand
        {
            get
            {
                if (saveCatalogCommand == null)
                {
                    // The third lambda reads IsDirty, the same flag that triggers the save prompts
                    // elsewhere in this class.
                    saveCatalogCommand = new RelayCommand(
                        () =>
                        {
                            catalogEditorMainView.CommitDataGridEdit();
                        },
                        () => SaveFileExecuted(),
                        () => catalogViewModel.IsDirty
                    );


                }
                return saveCatalogCommand;
            }
        }

        public ICommand SaveAsCatalogCommand
        {
            get
            {
                if (saveAsCatalogCommand == null)
                {
                    // The third lambda reads IsCatalogOpened, so Save As is tied to an open
                    // catalog rather than to unsaved changes.
                    saveAsCatalogCommand = new RelayCommand(
                        () =>
                        {
                            catalogEditorMainView.CommitDataGridEdit();
                        },
                        () => SaveAsFileExecuted(),
                        () => catalogViewModel.IsCatalogOpened
                    );


                }
                return saveAsCatalogCommand;
            }
        }

        public ICommand RefreshCatalogCommand
        {
            get
            {
                if (refreshCatalogCommand == null)
                {
                    refreshCatalogCommand = new RelayCommand(
                        () =>
                        {
                            catalogEditorMainView.CommitDataGridEdit();
                        },
                        () => RefreshExecuted(),
                        () => catalogViewModel.IsCatalogOpened
                    );


                }
                return refreshCatalogCommand;
            }
        }

        public ICommand ConfigOptionsCommand
        {
            get
            {
                if (configOptionsCommand == null)
                {
                    // Uses the single-lambda RelayCommand form, with no grid commit and no
                    // condition lambda.
                    configOptionsCommand = new RelayCommand(
                        () => ConfigOptionsExecuted()
                    );
                }
                return configOptionsCommand;
            }
        }

        public ICommand ShowInformationCommand
        {
            get
            {
                if (showInformationCommand == null)
                {
                    showInformationCommand = new RelayCommand(
                        () => InfoExecuted(),
                        () => catalogViewModel.IsCatalogOpened
                    );
                }
                return showInformationCommand;
            }
        }

        public ICommand ShowDataValidationCommand
        {
            get
            {
                if (showDataValidationCommand == null)
                {
                    showDataValidationCommand = new RelayCommand(
                        () =>
                        {
                        }
                    );
                }
                return showDataValidationCommand;
            }
        }

        public ICommand ShowAboutCommand
        {
            get
            {
                if (showAboutCommand == null)
                {
                    showAboutCommand = new RelayCommand(
                        () => AboutExecuted()
                    );
                }
                return showAboutCommand;
            }
        }

        public ICommand ExitCommand
        {
            get
            {
                if (exitCommand == null)
                {
                    // Close raises Window_Closing, so Exit goes through the same save prompt as
                    // closing the window any other way.
                    exitCommand = new RelayCommand(() => this.Close()
                    );
                }
                return exitCommand;
            }
        }

        public ICommand UndoCommand
        {
            get
            {
                if (undoCommand == null)
                {
                    // Commits the pending grid edit before undoing, and passes CanUndo as the last
                    // lambda; RedoCommand pairs Redo with CanRedo in the same way.
                    undoCommand = new RelayCommand(
                        () =>
                        {
                            catalogEditorMainView.CommitDataGridEdit();
                        },
                        () => catalogViewModel.Undo(),
                        () => catalogViewModel.CanUndo
                    );
                }
                return undoCommand;
            }
        }

        public ICommand RedoCommand
        {
            get
            {
                if (redoCommand == null)
                {
                    redoCommand = new RelayCommand(
                        () =>
                        {
                            catalogEditorMainView.CommitDataGridEdit();
                        },
                        () => catalogViewModel.Redo(),
                        () => catalogViewModel.CanRedo
                    );
                }
                return redoCommand;
            }
        }

        public ICommand ImportPartCommand
        {
            get
            {
                // Like DeletePartCommand, this returns the main view's command directly, without
                // caching.
                return catalogEditorMainView.AddPartCommand;
            }
        }
#endregion
        /// <summary>
        /// Backing fields for the lazy command properties; InitializeCommands fills all of them
        /// during construction.
        /// </summary>
        private ICommand openCatalogCommand;
        private ICommand newCatalogCommand;
        private ICommand saveCatalogCommand;
        private ICommand saveAsCatalogCommand;
        private ICommand refreshCatalogCommand;

        private ICommand showInformationCommand;
        private ICommand configOptionsCommand;
        private ICommand showDataValidationCommand;
        private ICommand showAboutCommand;

        private ICommand exitCommand;

        private ICommand undoCommand;
        private ICommand redoCommand;
        private ICommand batchImportPartsCommand;
    }
}
