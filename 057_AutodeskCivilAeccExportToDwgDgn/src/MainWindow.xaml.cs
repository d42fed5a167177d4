/*
 * Code-behind for the export dialog, whose DataContext is an ExportViewModel that supplies the
 * export, help and close commands. Export_Click validates settings and gathers one output name for
 * each checked layout of each checked drawing. It then settles clashes with existing or repeated
 * files into Utils.OriginalNameResolvedName_Map, and only then runs the export command. The
 * progress window lives on its own STA thread. The _ProgressWindow field is shared between that
 * thread and this one, so the thread must be started before the export waits for the field. An
 * attached property lets a text box push its binding to the source when Enter is pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Data;
using System.IO;

using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.Civil.AeccExportToDwgDgn.ViewModel;
using Autodesk.Civil.AeccExportToDwgDgn.Source;
using Autodesk.Civil.AeccExportToDwgDgn.Properties;

using acadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using WF = System.Windows.Forms;
using ViewModelEnum = Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ViewModelEnum;
using System.Windows.Controls;

namespace Autodesk.Civil.AeccExportToDwgDgn
{
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Hosts the progress window so that its modal loop runs apart from this window's thread.
        /// </summary>
        Thread _progressWindowThread ;
        /// <summary>
        /// Assigned on the progress thread by ShowProgressWindow and cleared by CloseProgressWindow
        /// or the Closing handler. Export_Click polls it to learn when the window exists.
        /// </summary>
        View.ProgressWindow _ProgressWindow = null ;
        public MainWindow()
        {
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 属性が変更された時に発生するイベント
        /// </summary>
        /// <param name="info">変更された属性の名前</param>
        protected void NotifyPropertyChanged(string info)
        {
            PropertyChangedEventArgs e = new PropertyChangedEventArgs(info);
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing the window raises Window_Closed, which runs the view model's close command.
            this.Close();
        }

        // Check export to Dgn settings.
        private bool CheckExportToDgnSettings(ExportSettingsViewModel settingsVM = null)
        {
            // Without a model from the caller, a new one is built, and the checks read what that
            // fresh instance holds.
            if (settingsVM == null)
            {
                settingsVM = new ExportSettingsViewModel();
            }

            // The checks run in order, and the first failure shows an error box and returns false,
            // so the user sees one message at a time.
            if (Utils.IsMicrostationRunning())
            {
                string caption = Properties.Resources.STRING_EXPORT_CIVIL_3D_DRAWING;
                string message = Properties.Resources.STRING_MICROSTATION_IS_RUNNING;
                WF.MessageBox.Show(message, caption, WF.MessageBoxButtons.OK, WF.MessageBoxIcon.Error);
                return false;
            }

            // A seed file is required whether or not MicroStation is installed.
            if (settingsVM.SeedFile == "" || !File.Exists(settingsVM.SeedFile))
            {
                string caption = Properties.Resources.STRING_EXPORT_CIVIL_3D_DRAWING;
                string message = Properties.Resources.STRING_MSG_INVALID_SEED_FILE;
                WF.MessageBox.Show(message, caption, WF.MessageBoxButtons.OK, WF.MessageBoxIcon.Error);
                return false;
            }

            // The DWS and remapping checks run only when MicroStation is installed. An empty DWS
            // path passes, while the remapping file is checked only when remapping is switched on.
            if (Utils.IsMicroStationInstalled)
            {
                if (!String.IsNullOrEmpty(settingsVM.DwsFile) && !File.Exists(settingsVM.DwsFile))
                {
                    string caption = Properties.Resources.STRING_EXPORT_CIVIL_3D_DRAWING;
                    string message = Properties.Resources.STRING_MSG_INVALID_DWS_FILE;
                    WF.MessageBox.Show(message, caption, WF.MessageBoxButtons.OK, WF.MessageBoxIcon.Error);
                    return false;
                }

                if (settingsVM.UseRemappingFile)
                {
                    if (settingsVM.RemappingFile == "" || !File.Exists(settingsVM.RemappingFile))
                    {
                        string caption = Properties.Resources.STRING_EXPORT_CIVIL_3D_DRAWING;
                        string message = Properties.Resources.STRING_MSG_INVALID_MAPPING_TABLE_FILE;
                        WF.MessageBox.Show(message, caption, WF.MessageBoxButtons.OK, WF.MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;

        }

        /// <summary>
        /// Traits output file names and save it in a list.
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns>The traited output file name list</returns>
        private static List<string> traitsOutputFileNames(ExportViewModel viewModel)
        {
            // Per-drawing lists are joined in tree order, and duplicates are kept so Export_Click
            // can treat a repeated name as a conflict.
            List<string> resolvedOutFileNames = new List<string>();

            List<ExportTreeViewItem> cc = viewModel.ExportLayoutsForBind.ExportLayouts;
            foreach (ExportTreeViewItem exportTreeViewItem in cc)
            {
                resolvedOutFileNames.AddRange(traitsOutputFileNamesOfSingleDrawing(exportTreeViewItem, viewModel));
            }
            return resolvedOutFileNames;
        }
        /// <summary>
        /// 获取单张图形的全部待导出文件名。
        /// </summary>
        /// <param name="drawingNode">Tree control's root node.</param>
        /// <param name="viewModel">The view model contain settings inside.</param>
        /// <returns>A list of names of output file traits sucess processed.</returns>
        private static List<string> traitsOutputFileNamesOfSingleDrawing(ExportTreeViewItem drawingNode, ExportViewModel viewModel)
        {
            List<string> resolvedOutFileNames = new List<string>();
            // The drawing test is "== false" while the layout test below is "!= true". For a
            // nullable flag, an undetermined drawing is still walked, but an undetermined layout
            // is skipped.
            if (drawingNode.IsChecked == false)
            {
                return resolvedOutFileNames;
            }
            //验证dwg文件是否存在：
            string inFileName = drawingNode.OriginalName;
            // The compare is case-sensitive. A name not ending in ".dwg" is rebuilt from the
            // folder and display name, e.g. SourceLocation C:\in with DisplayName Site gives
            // C:\in\Site.dwg.
            if (Path.GetExtension(inFileName) != ".dwg")
            {
                inFileName = drawingNode.SourceLocation + @"\" + drawingNode.DisplayName + ".dwg";
            }
            string currentLayoutName = string.Empty;

            // A missing source drawing yields no names, so none of its layouts reach the conflict
            // check or the export map.
            if (!File.Exists(inFileName))
                return resolvedOutFileNames;

            int childCount = drawingNode.Children.Count;
            for (int i = 0; i < childCount; i++)
            {
                ExportTreeViewItem layout = drawingNode.Children[i];

                if (layout.IsChecked != true)
                    continue;
                else
                    currentLayoutName = layout.OriginalName;

                string outFileName;
                // The file type is read for each layout, and the view model builds the destination
                // name from the source path and the layout name.
                bool isPlotToDgn = (viewModel.SelectedExportFileType == ViewModelEnum.ExportFileType.ExDgn);
                if (!isPlotToDgn)
                    outFileName = viewModel.GetDetinationDwgFileName(inFileName,
                                    layout.OriginalName);
                else
                    outFileName = viewModel.GetDetinationDgnFileName(inFileName,
                                    layout.OriginalName);

                resolvedOutFileNames.Add(outFileName);
            }
            return resolvedOutFileNames;
        }

        private void Export_Click(object sender, RoutedEventArgs e)
        {
            ExportViewModel viewModel = (DataContext as ExportViewModel);
            // Settings are saved before validation, so they persist even if the export stops at a
            // check or a conflict.
            viewModel.SaveSettings();

            ExportSettingsViewModel settingsVM = new ExportSettingsViewModel();

            // Only DGN export is validated here; DWG export goes straight on.
            if (viewModel.SelectedExportFileType == ViewModelEnum.ExportFileType.ExDgn && !CheckExportToDgnSettings(settingsVM))
            {
                return;
            }

            // Any leftover progress window is closed first. The main window stays disabled through
            // conflict handling and export, and every exit below re-enables it.
            CloseProgressWindow();
            IsEnabled = false;

            List<string> traitedOutFileNames = traitsOutputFileNames(viewModel);

            // Rebuilt for each export. The key is the proposed output name, and the value is the
            // name actually written, or empty to skip that output.
            Utils.OriginalNameResolvedName_Map = new Dictionary<string, string>();

            int conflictNum = 0;
            List<string> conflictedFileNames = new List<string>();
            //Step 2.0: 检测输出文件的完整性 首先将那些符合导出条件的文件放在待导出文件字典中
            foreach (string traitedOutFileName in traitedOutFileNames)
            {
                // A name counts as a conflict if the file already exists or an earlier layout in
                // this pass produced the same name. Values equal keys at this stage, so
                // ContainsValue finds those repeats.
                if (!File.Exists(traitedOutFileName) && !Utils.OriginalNameResolvedName_Map.ContainsValue(traitedOutFileName))
                {
                    Utils.OriginalNameResolvedName_Map[traitedOutFileName] = traitedOutFileName;
                }
                else
                {
                    conflictNum++;
                    conflictedFileNames.Add(traitedOutFileName);
                }
            }

            // Once the user ticks apply-to-all, the chosen action is stored here and reused for
            // the remaining conflicts without showing the dialog again.
            bool toApplyToAll = false;
            View.FileConflictsTaskDialog.FileConflictsOption toApplyAction = View.FileConflictsTaskDialog.FileConflictsOption.ExportAndReplace;
            foreach (string conflictedFileName in conflictedFileNames)
            {
                View.FileConflictsTaskDialog.FileConflictsOption resultAction = toApplyAction;
                if (!toApplyToAll)
                {
                    //获取目录名、文件名和扩展名，构造一个全新的文件名
                    string dirName = Path.GetDirectoryName(conflictedFileName);
                    string fileNamePrefix = Path.GetFileNameWithoutExtension(conflictedFileName);
                    string ext = Path.GetExtension(conflictedFileName);
                    string newConflictedFileName = string.Empty;
                    int Suffix = 1;
                    // This finds the first free numbered name to offer in the dialog. If Site.dwg
                    // and Site(1).dwg both exist, Suffix stops at 2 and gives Site(2).dwg.
                    while (Suffix > 0)
                    {
                        newConflictedFileName = dirName + "\\" + fileNamePrefix + "(" + Suffix.ToString() + ")" + ext;
                        if (File.Exists(newConflictedFileName))
                            Suffix += 1;
                        else
                            break;
                    }
                    FileInfo sourceFile = new FileInfo(conflictedFileName);
                    // Size and time are empty when the clash is only between two outputs of this
                    // batch and no file exists yet.
                    string sourceSize = sourceFile.Exists ? sourceFile.Length.ToString() + "Byte" : string.Empty;
                    string sourceTime = sourceFile.Exists ? sourceFile.LastWriteTime.ToString() : string.Empty;

                    View.FileConflictsTaskDialog fileConflictsDlg = new View.FileConflictsTaskDialog(conflictedFileName,
                                                                            sourceSize, sourceTime,
                                                                            newConflictedFileName, true);

                    // The dialog returns the chosen action and reports through the out flag
                    // whether it applies to all later conflicts.
                    resultAction = fileConflictsDlg.ShowDialog(out toApplyToAll);
                    if (toApplyToAll)
                        toApplyAction = resultAction;
                }
                //将所有的文件冲突信息，记录在字典中，以备导出时判断用
                switch (resultAction)
                {
                    // An entry with an empty value makes the export skip the output.
                    case View.FileConflictsTaskDialog.FileConflictsOption.DonotExport:
                        Utils.OriginalNameResolvedName_Map[conflictedFileName] = string.Empty;
                        break;
                    // Cancelling ends the whole export before anything is exported.
                    case View.FileConflictsTaskDialog.FileConflictsOption.CancelExport:
                        IsEnabled = true;
                        return;
                    case View.FileConflictsTaskDialog.FileConflictsOption.ExportAndReplace:
                        Utils.OriginalNameResolvedName_Map[conflictedFileName] = conflictedFileName;
                        break;
                    // The free numbered name is searched again here, because this branch is also
                    // reached through apply-to-all, where the dialog's suggestion was never
                    // computed.
                    case View.FileConflictsTaskDialog.FileConflictsOption.ExportKeepBoth:
                        //获取目录名、文件名和扩展名，构造一个全新的文件名
                        string dirName = Path.GetDirectoryName(conflictedFileName);
                        string fileNamePrefix = Path.GetFileNameWithoutExtension(conflictedFileName);
                        string ext = Path.GetExtension(conflictedFileName);
                        string newFileName = string.Empty;
                        int Suffix = 1;
                        while (Suffix > 0)
                        {
                            newFileName = dirName + "\\" + fileNamePrefix + "(" + Suffix.ToString() + ")" + ext;
                            if (File.Exists(newFileName))
                                Suffix += 1;
                            else
                                break;
                        }
                        Utils.OriginalNameResolvedName_Map[conflictedFileName] = newFileName;
                        break;
                    default:
                        break;
                }
            }
            //Step 2.0 End

            try
            {
                // The progress thread must be started before the wait below, since only that
                // thread sets _ProgressWindow.
                StartProgressWindowThread();
                if (ExportCommand == null)
                    return;

                // wait for window created
                int cutOff = 0;
                // Waits up to 100 × 100 ms, about 10 seconds, for the window to be created. After
                // the cutoff, the export runs whether or not the window exists.
                while (_ProgressWindow == null && cutOff < 100)
                {
                    ++cutOff;
                    Thread.Sleep(100);
                }

                if (ExportCommand.CanExecute(null))
                {
                    // The clicked control is passed as the command parameter.
                    ExportCommand.Execute(sender);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
               // Runs on every path out of the try, including an early return or an exception.
               IsEnabled = true;
            }

        }

        /// <summary>
        /// Lets CloseProgressWindow be marshalled onto the progress window's own dispatcher.
        /// </summary>
        private delegate void ProgressWindowDispatcherInvoker();
        public void CloseProgressWindow()
        {
            if (_ProgressWindow != null)
            {
                // On the progress thread, the window closes directly. From any other thread, the
                // method re-invokes itself synchronously at Send priority on that thread and lands
                // in this branch.
                if (_ProgressWindow.Dispatcher.CheckAccess())
                {
                    _ProgressWindow.Close();
                    _ProgressWindow = null;
                }
                else
                {
                    _ProgressWindow.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new ProgressWindowDispatcherInvoker(CloseProgressWindow));
                }
            }
        }

        private void ShowProgressWindow()
        {
            // Runs on the progress thread. The shared progress info is set to OK off, Cancel on
            // and errors hidden before it is bound, so every export starts with the same button
            // states.
            _ProgressWindow = new View.ProgressWindow();
            ExportViewModel.PregressInfo.OKButtonIsEnabled = false;
            ExportViewModel.PregressInfo.CancelButtonIsEnabled = true;
            ExportViewModel.PregressInfo.ErrorInfoIsVisible = false;
            _ProgressWindow.DataContext = ExportViewModel.PregressInfo;
            _ProgressWindow.Closing += _ProgressWindow_Closing;

            // Keep the progress window on top.
            _ProgressWindow.Topmost = true;
            // Blocks this thread until the window closes, which keeps its dispatcher pumping for
            // the progress updates.
            _ProgressWindow.ShowDialog();
        }
        private void _ProgressWindow_Closing(object sender, CancelEventArgs e)
        {
            // Clearing the field here covers the user closing the window, so later close calls and
            // the next export see no window.
            _ProgressWindow = null;
        }

        private void StartProgressWindowThread()
        {
            // Progress state is reset against the current view model before the window thread
            // starts and binds to it.
            ExportViewModel.PregressInfo.Reset(this.DataContext as ExportViewModel);
            _progressWindowThread = new Thread(new ThreadStart(ShowProgressWindow));
            // WPF windows need a single-threaded apartment thread.
            _progressWindowThread.SetApartmentState(ApartmentState.STA);
            _progressWindowThread.Name = "ProgressWindowThread";
            _progressWindowThread.Start();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            if (HelpCommand == null)
                return;
            if (HelpCommand.CanExecute(null))
                HelpCommand.Execute(null);
        }

        private void ExpandAll_Click(object sender, RoutedEventArgs e)
        {
            _layoutsSelection.ExpandAllBind = true;
        }

        private void CollapseAll_Click(object sender, RoutedEventArgs e)
        {
            _layoutsSelection.CollapseAllBind = true;
        }

        private void SelectAll_Click(object sender, RoutedEventArgs e)
        {
            SelectOrClearAll(true);
        }

        private void ClearAll_Click(object sender, RoutedEventArgs e)
        {
            SelectOrClearAll(false);
        }

        private void SelectOrClearAll(bool isSelected)
        {
            ExportViewModel viewModel= this.DataContext as ExportViewModel;
            // Does nothing when the DataContext is not an ExportViewModel.
            if (null == viewModel)
                return;

            viewModel.SelectOrClearAll(isSelected);
        }

        public ICommand ExportCommand
        {
            get
            {
                // Commands are read from the DataContext on each access and are null when there is
                // no ExportViewModel, so callers test for null.
                if (DataContext != null)
                {
                    ExportViewModel viewModel = DataContext as ExportViewModel;
                    if (viewModel != null)
                        return viewModel.ExportCommand;
                }

                return null;
            }
        }

        public ICommand HelpCommand
        {
            get
            {
                if (DataContext != null)
                {
                    ExportViewModel viewModel = DataContext as ExportViewModel;
                    if (viewModel != null)
                        return viewModel.HelpCommand;
                }
                return null;
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                if (DataContext != null)
                {
                    ExportViewModel viewModel = DataContext as ExportViewModel;
                    if (viewModel != null)
                        return viewModel.CloseCommand;
                }

                return null;
            }

        }

        private void ExportSettings_Click(object sender, RoutedEventArgs e)
        {
            // Show the export settings dialog.
            View.ExportSettingsWindow viewExportSettings = new View.ExportSettingsWindow();
            // The dialog is owned by this window, and the settings model is given the current
            // export file type before it is shown modally through the AutoCAD application.
            viewExportSettings.Owner = this;

            ExportSettingsViewModel settingsVM = new ExportSettingsViewModel();
            ExportViewModel exportVM = this.DataContext as ExportViewModel;
            settingsVM.SelectedExportFileType = exportVM.SelectedExportFileType;
            viewExportSettings.DataContext = settingsVM;
            acadApp.ShowModalWindow(viewExportSettings);
        }

        public void ClickSelectSourceFolder()
        {
            // Lets other code open the folder picker as if the button were clicked; the event args
            // are not read.
            SelectSourceFolder_Click(this, null);
        }

        private void SelectSourceFolder_Click(object sender, RoutedEventArgs e)
        {
            WF.FolderBrowserDialog folderDlg = new WF.FolderBrowserDialog();

            folderDlg.Description = Properties.Resources.SelectSouceFolderDialogDesc;
            // The picker starts at the path in the text box, and only OK writes the choice to the
            // view model.
            folderDlg.SelectedPath = SourceFolderText.Text;
            if (folderDlg.ShowDialog() ==WF.DialogResult.OK)
            {
                ExportViewModel viewModel = this.DataContext as ExportViewModel;
                viewModel.SourceFolder = folderDlg.SelectedPath;
            }
        }

        private void SelectDestFolder_Click(object sender, RoutedEventArgs e)
        {
            WF.FolderBrowserDialog folderDlg = new WF.FolderBrowserDialog();
            
            folderDlg.SelectedPath = DestFolderText.Text;
            folderDlg.Description = Properties.Resources.SelectDestinationFolderDialogDesc;
            if (folderDlg.ShowDialog() == WF.DialogResult.OK)
            {
                ExportViewModel viewModel = this.DataContext as ExportViewModel;
                viewModel.DestinationFolder = folderDlg.SelectedPath;
            }

        }

        /// Explicit close,when export commends lead to CloseWindows.
        private void Window_Closed(object sender, EventArgs e)
        {
            // Runs the close command after any close, including the Cancel button and the window's
            // own close box.
            if (CloseCommand != null && CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }
        /// <summary>
        /// Provides binding to the text box to force fresh after Source folder changed event.
        /// Update the source when enter is pressed.
        /// </summary>
        public static readonly DependencyProperty UpdatePropertySourceWhenEnterPressedProperty =
            DependencyProperty.RegisterAttached(
                "UpdatePropertySourceWhenEnterPressed", typeof(DependencyProperty), typeof(MainWindow),
                new PropertyMetadata(null, OnUpdatePropertySourceWhenEnterPressedPropertyChanged));

        /// <summary>
        /// The attached property holds the dependency property whose binding should be pushed.
        /// Setting it hooks this handler, and Enter then writes the element's current value to its
        /// source without waiting for focus to leave.
        /// </summary>
        private static void SourceFolderText_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                DoUpdateSource(e.Source);
            }
        }

        private static void OnUpdatePropertySourceWhenEnterPressedPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            // Elements that are not UIElements cannot raise key events, so they are ignored.
            if (!(dp is UIElement element))
            {
                return;
            }

            // The old handler is removed before the new one is added, so replacing the value never
            // leaves two subscriptions.
            if (e.OldValue != null)
            {
                element.PreviewKeyUp -= SourceFolderText_PreviewKeyUp;
            }
            if (e.NewValue != null)
            {
                element.PreviewKeyUp += SourceFolderText_PreviewKeyUp;
            }
        }

        public static void SetUpdatePropertySourceWhenEnterPressed(
                                            DependencyObject dp, DependencyProperty value)
        {
            dp.SetValue(UpdatePropertySourceWhenEnterPressedProperty, value);
        }

        public static DependencyProperty GetUpdatePropertySourceWhenEnterPressed(DependencyObject dp)
        {
            return (DependencyProperty)dp.GetValue(UpdatePropertySourceWhenEnterPressedProperty);
        }

        private static void DoUpdateSource(object source)
        {
            // Reads which property to push from the element that raised the key event, and returns
            // if none was set.
            DependencyProperty property =
                GetUpdatePropertySourceWhenEnterPressed(source as DependencyObject);
            if (property == null)
            {
                return;
            }

            if (!(source is UIElement elt))
            {
                return;
            }

            // Only a bound property has an expression. UpdateSource copies the current target
            // value, such as a typed folder path, into the bound source.
            BindingExpression binding = BindingOperations.GetBindingExpression(elt, property);
            if (binding != null)
            {
                binding.UpdateSource();
            }
        }
    }
}
