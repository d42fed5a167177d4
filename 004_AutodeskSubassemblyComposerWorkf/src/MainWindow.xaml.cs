/*
 * Hosts the main editor window. It builds the toolbox, ties the docking panes, property grids and
 * preview canvas to one loaded SubassemblyDocument, and handles the file, edit and window menu
 * commands. A document becomes current through LoadDocument, which subscribes to its workflow and
 * settings events; UnloadDocument detaches those handlers and closes it. The new, open, drop and
 * close commands each ask CheckIfModifiedAndCanContinue before anything is replaced. A workflow
 * change triggers a refresh that executes the document and posts the result back through the
 * captured synchronization context, where the preview, error pane and parameter panes are
 * regenerated. Activity designers call back into the window through static callbacks set in the
 * constructor, and the dock layout is saved on close and restored when the dock manager loads.
 */
using AvalonDock;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.ActivityLibrary.UserControls;
using Autodesk.SubassemblyComposer.ADP;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEditor;
using Autodesk.SubassemblyComposer.WorkflowEditor.Preview;
using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Microsoft.VisualBasic.Activities;
using Microsoft.Win32;
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation.Metadata;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.Toolbox;
using System.Activities.Presentation.View;
using System.Activities.Statements;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using PropertyGrid = Autodesk.SubassemblyComposer.WPG.PropertyGrid;
using RecentFileList = Autodesk.SubassemblyComposer.WorkflowEditor.RecentFiles;
using Resource = Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources.Resource;
using WorkflowSelectionChangedEventArgs = Autodesk.SubassemblyComposer.WorkflowEditor.SelectionChangedEventArgs;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    internal partial class MainWindow : Window
    {
        #region "Fields"
        /// <summary>
        /// The document that every pane, handler and callback works on. It is replaced only through
        /// LoadDocument, and callers release the previous one with UnloadDocument first.
        /// </summary>
        private SubassemblyDocument _loadedDocument;
        private string _lastLayoutFileName;
        private string _defaultLayoutFileName;
        /// <summary>
        /// Icon read from the error center pane at construction. RefreshErrorCenterPaneIcon uses it
        /// to clear the icon when no errors are listed and to put it back when some are.
        /// </summary>
        private System.Windows.Media.ImageSource _errorImageSource;
        /// <summary>
        /// Backing field for AppDataPath. Being static, it is shared by all instances and filled on
        /// the first read.
        /// </summary>
        private static string _appDataPath;
        /// <summary>
        /// Built in a field initializer, so AppDataPath is resolved, and its folder created, before
        /// the constructor body runs.
        /// </summary>
        private RecentFileList _recentFiles = new RecentFileList(AppDataPath);
        private PropertyGrid _propertyGrid = new PropertyGrid();
        /// <summary>
        /// LoadDocument sets this to true so that only the first preview regeneration after a load
        /// zooms to the extents. PreviewControlRegen clears it after that zoom.
        /// </summary>
        private bool _drawPreviewFirstTime = true;

        /// <summary>
        /// Window-level routed commands owned by this type. An underscore in the text marks the
        /// menu access key, so "_Open..." shows as "Open..." with O as its key.
        /// </summary>
        public static RoutedUICommand NewCommand = new RoutedUICommand("_New", "New", typeof(MainWindow));
        public static RoutedUICommand OpenCommand = new RoutedUICommand("_Open...", "Open", typeof(MainWindow));
        public static RoutedUICommand SaveCommand = new RoutedUICommand("_Save", "Save", typeof(MainWindow));
        public static RoutedUICommand SaveAsCommand = new RoutedUICommand("Save _As...", "SaveAs", typeof(MainWindow));
        public static RoutedUICommand ExitCommand = new RoutedUICommand("E_xit", "Exit", typeof(MainWindow));
        public static RoutedUICommand UndoCommand = new RoutedUICommand("_Undo", "Undo", typeof(MainWindow));
        public static RoutedUICommand RedoCommand = new RoutedUICommand("_Redo", "Redo", typeof(MainWindow));
        public static RoutedUICommand FindCommand = new RoutedUICommand("_Find", "Find", typeof(MainWindow));
        public static RoutedUICommand ReplaceCommand = new RoutedUICommand("Replace", "Replace", typeof(MainWindow));
        #endregion

        #region "Constructors"
        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindow"/> class.
        /// </summary>
        public MainWindow() : this(string.Empty)
        {
        }

        /// <summary>
        /// Builds the UI shell and picks the starting document but does not wire it. Window_Loaded
        /// later passes it to LoadDocument. The file name is used only when it ends in ".pkt" in
        /// any letter case; any other name, or the empty string from the default constructor, gives
        /// a new empty document.
        /// </summary>
        public MainWindow(string fileName)
        {
            InitializeComponent();
            // Registers the designers of the built-in workflow activities before LoadToolBox adds
            // its own toolbox icon attributes to the same metadata store.
            RegisterMetadata();
            ThemeFactory.ChangeTheme(new Uri("/AvalonDock.Themes;component/themes/dev2010.xaml", UriKind.RelativeOrAbsolute));
            LoadToolBox();
            Title = string.Format(Resource.Title, Civil3DInfo.ReleaseYear);
            // The handler is subscribed before Load, so the change notifications raised while
            // loading fill the recent-files menu.
            _recentFiles.CollectionChanged += RecentFiles_CollectionChanged;
            _recentFiles.Load();
            // Geometry styles live in the same per-user folder as the layout files and the
            // recent-file list.
            previewCanvas.GeometryStyles = new GeometryStyles(AppDataPath);
            _propertyGrid.Focusable = false;

            // Selection controls inside activity designers raise these routed events, and they
            // reach the window as they bubble. Each Begin handler starts a pick on the preview
            // canvas and attaches an Escape handler; the matching End handler finishes the pick
            // and removes that handler.
            AddHandler(LinksUserCtrl.BeginSelectEvent, new RoutedEventHandler(Preview_BeginSelect));
            AddHandler(LinksUserCtrl.EndSelectEvent, new RoutedEventHandler(Preview_EndSelect));
            AddHandler(OffsetLinksUserCtrl.BeginSelectLinkEvent, new RoutedEventHandler(Preview_BeginSelectLink));
            AddHandler(OffsetLinksUserCtrl.EndSelectLinkEvent, new RoutedEventHandler(Preview_EndSelectLink));
            AddHandler(LoopLinksUserCtrl.BeginSelectLoopLinkEvent, new RoutedEventHandler(Preview_BeginSelectLoopLink));
            AddHandler(LoopLinksUserCtrl.EndSelectLoopLinkEvent, new RoutedEventHandler(Preview_EndSelectLoopLink));
            // Any mouse move, enter or leave, or any focus change clears a cursor override set
            // elsewhere, so a busy or pick cursor does not stay behind.
            AddHandler(UIElement.MouseMoveEvent, new RoutedEventHandler(Mouse_Override));
            AddHandler(UIElement.MouseEnterEvent, new RoutedEventHandler(Mouse_Override));
            AddHandler(UIElement.MouseLeaveEvent, new RoutedEventHandler(Mouse_Override));
            AddHandler(UIElement.LostFocusEvent, new RoutedEventHandler(Mouse_Override));
            AddHandler(UIElement.GotFocusEvent, new RoutedEventHandler(Mouse_Override));

            // Lets the floating preview and flowchart windows be resized; see
            // FloatingWindows_CollectionChanged.
            dockManager.FloatingWindows.CollectionChanged += FloatingWindows_CollectionChanged;
            // The workflow XAML open and save menu entries and their separator are hidden,
            // although their handlers still exist.
            OpenXaml.Visibility = Visibility.Collapsed;
            SaveXaml.Visibility = Visibility.Collapsed;
            SeparatorXaml.Visibility = Visibility.Collapsed;
            _errorImageSource = errorCenterPane.Icon;

            // The comparison ignores case, so "Road.PKT" is accepted; a null culture argument
            // means the current culture is used.
            if (!string.IsNullOrEmpty(fileName) && fileName.EndsWith(".pkt", true, null))
                _loadedDocument = new SubassemblyDocument(fileName);
            else
                _loadedDocument = new SubassemblyDocument();

            // Static hooks through which the activity library calls into this window to compute
            // offset and loop links, rename geometry and ask the update question. Each assignment
            // replaces the earlier one, so the most recently constructed window receives all
            // calls.
            ActivityLibraryAppCallbacks.ComputeOffsetLinksCallback = ComputeOffsetLinks;
            ActivityLibraryAppCallbacks.ComputeLoopLinksCallback = ComputeLoopLinksInDesignTime;
            ActivityLibraryAppCallbacks.RenameGeometryIdCallback = RenameGeometryId;
            ActivityLibraryAppCallbacks.InvokeTaskDlgCallback = InvokeTaskDlg;
        }
        #endregion

        #region "Public"
        /// <summary>
        /// Per-user folder for layouts, styles and recent files. On first read it is built under
        /// the roaming application data folder and created if missing; later reads return the
        /// cached path.
        /// </summary>
        public static string AppDataPath
        {
            get
            {
                if (_appDataPath == null)
                {
                    _appDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Autodesk\\Autodesk Subassembly Composer for Civil 3D");
                    if (!Directory.Exists(_appDataPath))
                        Directory.CreateDirectory(_appDataPath);
                }
                return _appDataPath;
            }
        }

        /// <summary>
        /// Fills the offset activity's design-time lists from the current document's geometry, then
        /// asks the activity to compute offsetLinks and offsetPoints. Both the distance and the
        /// link list are read as literal expressions, and the link list is one comma-separated
        /// string. Each piece is looked up exactly as written, and names with no matching link are
        /// skipped. For example, Links "L1,L3" with distance 0.5, where only L1 exists, offsets
        /// only L1 by 0.5.
        /// </summary>
        public void ComputeOffsetLinks(CreateOffset createoffset)
        {
            var geometries = _loadedDocument.Geometries;
            if (createoffset.OffsetDistance == null || createoffset.Links == null)
                return;
            // The three lists are cleared first so results from an earlier run are never mixed in;
            // this is skipped when no distance or no links are set.
            createoffset.linksToOffset.Clear();
            createoffset.offsetLinks.Clear();
            createoffset.offsetPoints.Clear();
            double offsetDistance = ((Literal<double>)createoffset.OffsetDistance.Expression).Value;
            foreach (string linkName in ((Literal<string>)createoffset.Links.Expression).Value.Split(','))
            {
                var link = geometries.GetLink(linkName);
                if (link != null)
                    createoffset.linksToOffset.Add(link);
            }
            createoffset.ComputeOffset(createoffset.linksToOffset, offsetDistance, createoffset.offsetLinks, createoffset.offsetPoints);
        }

        /// <summary>
        /// Computes loop geometry at design time. It uses the geometry of the running workflow
        /// host, not the loaded document. It returns without touching the lists when the repetition
        /// or the links are unset, or when no host is running. The repetition is either an int
        /// literal or a Visual Basic expression naming a workflow parameter, in which case that
        /// parameter's default literal is used. For example, the expression "LoopCount" with an
        /// argument default of 3 gives a repetition of 3.
        /// </summary>
        public void ComputeLoopLinksInDesignTime(CreateLoop createLoop)
        {
            if (createLoop.LoopDRepetition == null || createLoop.Links == null)
                return;
            if (WorkflowHost.RunningWorkflowHost == null)
                return;
            var geometries = WorkflowHost.RunningWorkflowHost.SubassemblyGeometry;
            createLoop.loopPoints.Clear();
            createLoop.linksToLoop.Clear();
            var builderProperties = _loadedDocument.Workflow.ActivityBuilder.Properties;
            int repetition;
            // The expression's text shows whether it is a parameter reference rather than a
            // literal. An unknown name, or a parameter that is not an InArgument<int>, ends the
            // method before links are collected, with the lists already cleared.
            if (createLoop.LoopDRepetition.Expression.ToString().Contains(": VisualBasicValue<Int32>"))
            {
                string parameterName = ((VisualBasicValue<int>)createLoop.LoopDRepetition.Expression).ExpressionText;
                if (!builderProperties.Contains(parameterName) || builderProperties[parameterName].Value.GetType() != typeof(InArgument<int>))
                    return;
                repetition = ((Literal<int>)((InArgument<int>)builderProperties[parameterName].Value).Expression).Value;
            }
            else
                repetition = ((Literal<int>)createLoop.LoopDRepetition.Expression).Value;

            // Link names are comma-separated and looked up as written. When the host has no
            // geometry, every name is skipped and linksToLoop stays empty.
            foreach (string linkName in ((Literal<string>)createLoop.Links.Expression).Value.Split(','))
            {
                if (geometries == null)
                    continue;
                var link = geometries.GetLink(linkName);
                if (link != null)
                    createLoop.linksToLoop.Add(link);
            }

            // With a surface target set, the value passed on is the expression text of the
            // referenced target parameter's default argument; otherwise null is passed.
            string surfaceTarget = null;
            if (createLoop.SurfaceTarget != null && createLoop.SurfaceTarget.Expression != null)
            {
                string targetParameterName = ((VisualBasicValue<SurfaceTarget>)createLoop.SurfaceTarget.Expression).ExpressionText;
                surfaceTarget = ((VisualBasicValue<SurfaceTarget>)((InArgument<SurfaceTarget>)builderProperties[targetParameterName].Value).Expression).ExpressionText;
            }
            // loopStart is passed by reference, so the computation can write the start value back
            // into the activity's field.
            createLoop.ComputeLoopInDesignTime(createLoop.linksToLoop, repetition, ref createLoop.loopStart, createLoop.loopPoints, createLoop.loopLinks, surfaceTarget);
        }

        /// <summary>
        /// Renames one geometry element when the new name is free. Nothing happens for a null name,
        /// an unchanged name, no geometry set, or a new name already used by any point, link or
        /// shape, which keeps ids unique across all three kinds. The old name is searched among
        /// points, then links, then shapes, and the first match is renamed.
        /// </summary>
        public void RenameGeometryId(string oldName, string newName)
        {
            if (oldName == null || newName == null || newName.Equals(oldName))
                return;
            var geometries = _loadedDocument.Geometries;
            if (geometries == null)
                return;
            if (geometries.GetPoint(newName) != null || geometries.GetLink(newName) != null || geometries.GetShape(newName) != null)
                return;
            GeometryElement element = geometries.GetPoint(oldName);
            if (element == null)
                element = geometries.GetLink(oldName);
            if (element == null)
                element = geometries.GetShape(oldName);
            if (element == null)
                return;
            element.GeometryId = newName;
        }

        /// <summary>
        /// Opens the enumeration editor as an owned modal dialog. If the sender is a property
        /// holder whose parent is an EnumItem, that item is handed to the dialog; otherwise the
        /// dialog gets null. Only a dialog closed with OK that reports edits pushes the changes:
        /// first into the container's enum type data, then into the workflow.
        /// </summary>
        public void OnDefineEnumeration(object sender, RoutedEventArgs e)
        {
            EnumItem enumItem = null;
            if (sender is ObjectWithProperty holder && holder.Parent is EnumItem)
                enumItem = holder.Parent as EnumItem;
            EnumWindow enumWindow = new EnumWindow(enumItem);
            enumWindow.Owner = this;
            enumWindow.DataContext = new EnumViewModel();
            if (enumWindow.ShowDialog().GetValueOrDefault() && enumWindow.isEdited)
            {
                EnumContainer.Instance.UpdateEnumTypeData();
                EnumContainer.Instance.UpdateWorkflow();
            }
        }

        /// <summary>
        /// Follows the same pattern for code items. A confirmed edit is announced as a workflow
        /// model change, with this window as sender and no arguments, so listeners of that change
        /// run.
        /// </summary>
        public void OnDefineCode(object sender, RoutedEventArgs e)
        {
            CodeItem codeItem = null;
            if (sender is ObjectWithProperty holder && holder.Parent is CodeItem)
                codeItem = holder.Parent as CodeItem;
            CodeWindow codeWindow = new CodeWindow(codeItem);
            codeWindow.Owner = this;
            codeWindow.DataContext = new CodeViewModel();
            if (codeWindow.ShowDialog().GetValueOrDefault() && codeWindow.isEdited)
                _loadedDocument.Workflow.OnModelChanged(this, null);
        }

        /// <summary>
        /// Brings the input parameters tab to the front of its dock pane, then selects the grid row
        /// that ParamViewModelBase.GetIndexByName finds for the parameter.
        /// </summary>
        public void NavigateToParameter(IParameter param)
        {
            (inputParametersPane.Parent as DockablePane).SelectedItem = inputParametersPane;
            InputParamViewModel viewModel = inputParametersDockPane.parametersDataGrid.DataContext as InputParamViewModel;
            inputParametersDockPane.parametersDataGrid.SelectedIndex = ParamViewModelBase.GetIndexByName(viewModel.ParameterDatas, param);
        }

        /// <summary>
        /// Does the same for the target parameter grid. The parameter is cast through object to
        /// IParameter so it can use the shared index lookup.
        /// </summary>
        public void NavigateToTargetParameter(TargetParameter param)
        {
            (targetParametersPane.Parent as DockablePane).SelectedItem = targetParametersPane;
            TargetParamViewModel viewModel = targetParametersDockPane.parametersDataGrid.DataContext as TargetParamViewModel;
            targetParametersDockPane.parametersDataGrid.SelectedIndex = ParamViewModelBase.GetIndexByName(viewModel.ParameterDatas, (object)param as IParameter);
        }
        #endregion

        #region "Private"
        /// <summary>
        /// Layout saved when the window closes and restored by DockManager_Loaded on the next
        /// start. The path is built once, under AppDataPath.
        /// </summary>
        private string LastLayoutFileName
        {
            get
            {
                if (string.IsNullOrEmpty(_lastLayoutFileName))
                    _lastLayoutFileName = Path.Combine(AppDataPath, "SubassemblyComposer.LastLayout.xml");
                return _lastLayoutFileName;
            }
        }

        /// <summary>
        /// Snapshot of the layout as declared in XAML. It is written on the first start only and
        /// reloaded by OnRestoreDefaultLayout.
        /// </summary>
        private string DefaultLayoutFileName
        {
            get
            {
                if (string.IsNullOrEmpty(_defaultLayoutFileName))
                    _defaultLayoutFileName = Path.Combine(AppDataPath, "SubassemblyComposer.DefaultLayout.xml");
                return _defaultLayoutFileName;
            }
        }

        private void RecentFiles_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RecentFileList recentFiles = sender as RecentFileList;
            if (recentFiles != null)
                RefreshRecentFileMenuItems(recentFiles);
        }

        /// <summary>
        /// Rebuilds the recent-files submenu from scratch on every change. Items are numbered from
        /// 1, and each runs OpenCommand with its full path as the command parameter, which OnOpen
        /// reads. Underscores are doubled because a single underscore in a WPF menu header marks an
        /// access key: "a_b.pkt" first in the list shows as "1 a_b.pkt".
        /// </summary>
        private void RefreshRecentFileMenuItems(RecentFileList recentFiles)
        {
            RecentFiles.Items.Clear();
            ReadOnlyCollection<string> fileList = recentFiles.FileList;
            for (int i = 0; i < fileList.Count; i++)
            {
                MenuItem fileItem = new MenuItem();
                string escapedName = fileList[i].Replace("_", "__");
                fileItem.Header = (i + 1).ToString() + " " + escapedName;
                fileItem.Command = OpenCommand;
                fileItem.CommandParameter = fileList[i];
                RecentFiles.Items.Add(fileItem);
            }
        }

        private void Mouse_Override(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Escape ends a shape link pick, passing true where Preview_EndSelect passes false, then
        /// detaches itself. A new delegate for the same method and instance still matches the one
        /// Preview_BeginSelect added.
        /// </summary>
        private void Key_Down(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                previewCanvas.EndSelectLinksForShape(true);
                RemoveHandler(UIElement.KeyDownEvent, new KeyEventHandler(Key_Down));
            }
        }

        /// <summary>
        /// The offset pick counterpart of Key_Down: Escape ends the pick with true and removes this
        /// handler.
        /// </summary>
        private void Key_Down_for_Offset(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                previewCanvas.EndSelectLinksForOffset(true);
                RemoveHandler(UIElement.KeyDownEvent, new KeyEventHandler(Key_Down_for_Offset));
            }
        }

        /// <summary>
        /// The loop pick counterpart of Key_Down: Escape ends the pick with true and removes this
        /// handler.
        /// </summary>
        private void Key_Down_for_Loop(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                previewCanvas.EndSelectLinksForLoop(true);
                RemoveHandler(UIElement.KeyDownEvent, new KeyEventHandler(Key_Down_for_Loop));
            }
        }

        /// <summary>
        /// Returns the current value of the first property on the activity whose
        /// GeometryAutoNumberingAttribute is exactly the requested subclass, not a further derived
        /// one. When the attribute names a check property, that boolean must also be true. If no
        /// property qualifies, the result is an empty string. Each Begin handler passes its own
        /// attribute type and gives the result to the canvas as the geometry name.
        /// </summary>
        private static string FindAutoNumberedName(ModelItem modelItem, Type attributeType)
        {
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(modelItem.GetCurrentValue()))
            {
                GeometryAutoNumberingAttribute attribute = property.Attributes[typeof(GeometryAutoNumberingAttribute)] as GeometryAutoNumberingAttribute;
                if (attribute == null || attribute.GetType() != attributeType)
                    continue;
                bool isEnabled = true;
                if (!string.IsNullOrEmpty(attribute.CheckPropertyName))
                    isEnabled = ActivityHelpers.GetBooleanPropertyValue(modelItem, attribute.CheckPropertyName);
                if (isEnabled)
                    return ActivityHelpers.GetStringPropertyValue(modelItem, property.Name);
            }
            return string.Empty;
        }

        /// <summary>
        /// Starts a link pick on the preview for the activity selected in the designer; with no
        /// selection nothing starts. For a shape, the candidates are the link names and the loop
        /// names valid at that activity's place in the code path tree. The preview pane is
        /// activated and Escape cancels the pick until it ends.
        /// </summary>
        private void Preview_BeginSelect(object sender, RoutedEventArgs e)
        {
            ModelItem selectedItem = _loadedDocument.Workflow.ActivityDesigntime.Selection.SelectedModelItem;
            if (selectedItem == null)
                return;
            string geometryName = FindAutoNumberedName(selectedItem, typeof(ShapeAutoNumberingAttribute));
            int activityId = ActivityHelpers.GetActivityId(selectedItem);
            ObservableCollection<string> linkNames = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, activityId);
            ObservableCollection<string> loopNames = ValidGeometryNamesHelper.GetLoopNames(ActivityDesigntime.Instance.CodePathTree, activityId);
            List<string> selectableNames = linkNames.Concat(loopNames).ToList();
            previewCanvas.BeginSelectLinksForShape(e.OriginalSource as LinksUserCtrl, geometryName, activityId, selectableNames);
            previewPane.Activate();
            AddHandler(UIElement.KeyDownEvent, new KeyEventHandler(Key_Down));
        }

        /// <summary>
        /// Normal end of a shape pick: the canvas gets false, and the Escape handler is removed.
        /// </summary>
        private void Preview_EndSelect(object sender, RoutedEventArgs e)
        {
            previewCanvas.EndSelectLinksForShape(false);
            RemoveHandler(UIElement.KeyDownEvent, new KeyEventHandler(Key_Down));
        }

        /// <summary>
        /// Offset pick: same flow as Preview_BeginSelect, but only link names are offered and the
        /// offset auto-numbering attribute supplies the name.
        /// </summary>
        private void Preview_BeginSelectLink(object sender, RoutedEventArgs e)
        {
            ModelItem selectedItem = _loadedDocument.Workflow.ActivityDesigntime.Selection.SelectedModelItem;
            if (selectedItem == null)
                return;
            string geometryName = FindAutoNumberedName(selectedItem, typeof(OffsetAutoNumberingAttribute));
            int activityId = ActivityHelpers.GetActivityId(selectedItem);
            ObservableCollection<string> linkNames = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, activityId);
            previewCanvas.BeginSelectLinksForOffset(e.OriginalSource as OffsetLinksUserCtrl, geometryName, activityId, linkNames.ToList());
            previewPane.Activate();
            AddHandler(UIElement.KeyDownEvent, new KeyEventHandler(Key_Down_for_Offset));
        }

        /// <summary>
        /// Normal end of an offset pick, removing the offset Escape handler.
        /// </summary>
        private void Preview_EndSelectLink(object sender, RoutedEventArgs e)
        {
            previewCanvas.EndSelectLinksForOffset(false);
            RemoveHandler(UIElement.KeyDownEvent, new KeyEventHandler(Key_Down_for_Offset));
        }

        /// <summary>
        /// Loop pick: only link names are offered and the loop auto-numbering attribute supplies
        /// the name.
        /// </summary>
        private void Preview_BeginSelectLoopLink(object sender, RoutedEventArgs e)
        {
            ModelItem selectedItem = _loadedDocument.Workflow.ActivityDesigntime.Selection.SelectedModelItem;
            if (selectedItem == null)
                return;
            string geometryName = FindAutoNumberedName(selectedItem, typeof(LoopAutoNumberingAttribute));
            int activityId = ActivityHelpers.GetActivityId(selectedItem);
            ObservableCollection<string> linkNames = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, activityId);
            previewCanvas.BeginSelectLinksForLoop(e.OriginalSource as LoopLinksUserCtrl, geometryName, activityId, linkNames.ToList());
            previewPane.Activate();
            AddHandler(UIElement.KeyDownEvent, new KeyEventHandler(Key_Down_for_Loop));
        }

        /// <summary>
        /// Normal end of a loop pick, removing the loop Escape handler.
        /// </summary>
        private void Preview_EndSelectLoopLink(object sender, RoutedEventArgs e)
        {
            previewCanvas.EndSelectLinksForLoop(false);
            RemoveHandler(UIElement.KeyDownEvent, new KeyEventHandler(Key_Down_for_Loop));
        }

        /// <summary>
        /// Modal choice between updating and detaching a code, parameter or variable item, reached
        /// through InvokeTaskDlgCallback. It returns true only for the update option. Cancel also
        /// sets DynamicLinkHelper.IsCancelled, while choosing detach returns false without setting
        /// that flag. For any other item type, an empty name is put into the texts.
        /// </summary>
        private bool InvokeTaskDlg(ItemType type)
        {
            string itemName = "";
            switch (type)
            {
                case ItemType.Code:
                    itemName = Resource.Code;
                    break;
                case ItemType.Parameter:
                    itemName = Resource.Parameter;
                    break;
                case ItemType.Variable:
                    itemName = Resource.Variable;
                    break;
            }
            string[] options = new string[] { Resource.UpdateOptionUpdate, string.Format(Resource.UpdateOptionDetach, itemName) };
            CommandLinkWindow dialog = new CommandLinkWindow(string.Format(Resource.UpdateOptionTitle, itemName), string.Format(Resource.UpdateMessage, itemName), options);
            // These heights apply to this dialog, and the command link button's default height is
            // restored once the dialog has closed.
            dialog.updateHeadingHeight(108);
            dialog.updateCommandLinksRowHeight(75);
            dialog.ShowDialog();
            CommandLinkStyleButton.RestoreDefaultHeight();
            if (dialog.DlgResult == Resource.Cancel)
                DynamicLinkHelper.IsCancelled = true;
            return dialog.DlgResult == Resource.UpdateOptionUpdate;
        }

        /// <summary>
        /// The title reads "file - product" when the document has a file and just the product text
        /// otherwise; the last '-'-separated part is taken as the product text. Rebuilding the
        /// title also drops the '*' added by OnUnsavedDocument: "a.pkt* - X" becomes "a.pkt - X"
        /// when PktFile ends in a.pkt.
        /// </summary>
        private void ResetTitle()
        {
            string[] titleParts = Title.Split('-');
            if (_loadedDocument != null && _loadedDocument.PktFile != null)
            {
                string fileName = Path.GetFileName(_loadedDocument.PktFile);
                Title = fileName.Trim() + " - " + titleParts.Last().Trim();
                return;
            }
            Title = titleParts.Last().Trim();
        }

        /// <summary>
        /// Saving and restoring both run inside an InvariantCulture scope, so a layout file is
        /// written and read under the same setting.
        /// </summary>
        private void SaveLayout(string fileName)
        {
            using (new InvariantCulture())
            {
                dockManager.SaveLayout(fileName);
            }
        }

        private void RestoreLayout(string fileName)
        {
            using (new InvariantCulture())
            {
                // If a layout fails to restore, the error is ignored and the current layout stays.
                try
                {
                    dockManager.RestoreLayout(fileName);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Makes the given document current and binds every pane to it. Null returns false and
        /// changes nothing. The old document is unloaded by the caller, except on the first load
        /// from Window_Loaded. Enum and code state is reset for the new designer before the panes
        /// are bound and the events attached. IsDirty is cleared only after all wiring, so the
        /// document starts unmodified. A first preview run is then started.
        /// </summary>
        private bool LoadDocument(SubassemblyDocument subassembly)
        {
            if (subassembly == null)
                return false;
            _loadedDocument = subassembly;
            // The enum container is given this document's designer and enum data before its groups
            // are gathered and the workflow is updated from them.
            EnumContainer.Instance.WorkflowDesigner = _loadedDocument.Workflow.WorkflowDesigner;
            EnumContainer.Instance.EnumTypeData = _loadedDocument.EnumDatas;
            EnumContainer.Instance.GetAllGroupDatas();
            EnumContainer.Instance.UpdateEnumTypeData();
            EnumContainer.Instance.UpdateWorkflow();
            CodeManager.ResetCodeData(_loadedDocument.Workflow.WorkflowDesigner);
            CodeManager.UpdateCodeItems(_loadedDocument.CodeItemList);
            Superelevation.Data = subassembly.SuperelevationPreviewData;
            // Any property change in the superelevation or cant preview data reruns the preview.
            subassembly.SuperelevationPreviewData.PropertyChanged += OnRefreshPreview;
            LayoutCantData.Data = subassembly.CantPreviewData;
            subassembly.CantPreviewData.PropertyChanged += OnRefreshPreview;

            flowChartPane.Content = _loadedDocument.Workflow.WorkflowDesigner.View;
            propertiesPane.Content = _propertyGrid;
            _loadedDocument.Workflow.ActivityDesigntime.RefreshPropertyGridEvent += OnRefreshPropertyGrid;
            _loadedDocument.Workflow.RefreshPreview += OnRefreshPreview;
            _loadedDocument.Workflow.SelectionChanged += OnSelectionChanged;
            _loadedDocument.Workflow.GeometrySelected += OnGeometrySelected;
            // Both parameter panes listen to the same workflow parameter event.
            _loadedDocument.Workflow.ParameterChanged += inputParametersDockPane.OnParameterChanged;
            _loadedDocument.Workflow.ParameterChanged += targetParametersDockPane.OnParameterChanged;
            _loadedDocument.Workflow.UnsavedDocument += OnUnsavedDocument;
            _loadedDocument.Settings.UnsavedSetting += OnUnsavedDocument;
            _loadedDocument.Workflow.WorkflowShellBarItem = ShellBarItemVisibility.Zoom | ShellBarItemVisibility.MiniMap;

            // Each view model gets a callback that refreshes one bound column of the grid row for
            // a changed parameter; see UpdateParameterBinding.
            inputParametersDockPane.DataContext = new InputParamViewModel(_loadedDocument, (param, path) => UpdateParameterBinding(inputParametersDockPane.parametersDataGrid, param, path));
            targetParametersDockPane.DataContext = new TargetParamViewModel(_loadedDocument, (param, path) => UpdateParameterBinding(targetParametersDockPane.parametersDataGrid, param, path));
            // The find window is one shared instance. Its view model is replaced for each
            // document, and its model-change hook is attached here and removed in UnloadDocument.
            FindAndReplaceWindow.Instance.DataContext = new FindAndReplaceViewModel(inputParametersDockPane.DataContext as InputParamViewModel, targetParametersDockPane.DataContext as TargetParamViewModel, _loadedDocument.Workflow);
            FindAndReplaceWindow.Instance.HookModelChangedEvent();
            superelevationDockPane.DataContext = new SuperelevationViewModel(_loadedDocument.SuperelevationPreviewData);
            cantDockPane.DataContext = new CantViewModel(_loadedDocument.CantPreviewData);
            InitializeParameterDragDrop();
            packetSettingsPropertyGrid.SelectedObject = _loadedDocument.Settings;
            ResetTitle();

            // The run mode combo box is bound to the document's RunMode property, with the name
            // taken from a lambda; a run mode change reruns the preview.
            runModeComboBox.BindSelectedItem(_loadedDocument, ObjectExt.PropertyName(_loadedDocument, p => p.RunMode));
            _loadedDocument.RunModeChanged += OnRefreshPreview;
            _loadedDocument.Workflow.IsDirty = false;
            _drawPreviewFirstTime = true;
            FindAndReplaceWindow.Instance.CodeReplaced += OnRefreshPreview;
            // Starts the first preview run for the newly loaded document.
            _loadedDocument.Workflow.OnRefreshPreview(this, null);
            RefreshErrorCenterPaneIcon();
            ImportCodesViewModel.DisplayDefaultPath = true;
            return true;
        }

        /// <summary>
        /// Refreshes, in the row that shows the given parameter, only the bindings whose path
        /// equals the given path. When the grid has no row container for the item, for example a
        /// row not yet generated, nothing is refreshed.
        /// </summary>
        internal static void UpdateParameterBinding(DataGrid dataGrid, IParameter param, string path)
        {
            DataGridRow row = dataGrid.ItemContainerGenerator.ContainerFromItem(param) as DataGridRow;
            if (row == null)
                return;
            foreach (BindingExpression expression in row.BindingGroup.BindingExpressions)
            {
                if (expression.ParentBinding.Path.Path == path)
                    expression.UpdateTarget();
            }
        }

        private void OnRefreshPropertyGrid(object sender, EventArgs eventArgs)
        {
            _propertyGrid.Refresh();
        }

        /// <summary>
        /// Releases the current document. It detaches the handlers that LoadDocument attached to
        /// the workflow, settings, document and find window, clears the settings grid, closes the
        /// document and clears the geometry styles. With no document it does nothing.
        /// </summary>
        private void UnloadDocument()
        {
            if (_loadedDocument == null)
                return;
            _loadedDocument.Workflow.RefreshPreview -= OnRefreshPreview;
            _loadedDocument.Workflow.SelectionChanged -= OnSelectionChanged;
            _loadedDocument.Workflow.GeometrySelected -= OnGeometrySelected;
            _loadedDocument.Workflow.ParameterChanged -= inputParametersDockPane.OnParameterChanged;
            _loadedDocument.Workflow.ParameterChanged -= targetParametersDockPane.OnParameterChanged;
            _loadedDocument.Workflow.UnsavedDocument -= OnUnsavedDocument;
            _loadedDocument.Settings.UnsavedSetting -= OnUnsavedDocument;
            _loadedDocument.RunModeChanged -= OnRefreshPreview;
            FindAndReplaceWindow.Instance.CodeReplaced -= OnRefreshPreview;
            FindAndReplaceWindow.Instance.UnhookModelChangedEvent();
            packetSettingsPropertyGrid.SelectedObject = null;
            _loadedDocument.Close();
            previewCanvas.GeometryStyles.Clear();
        }

        /// <summary>
        /// Decides whether a new, open, drop or close action may go ahead. A document with a clean
        /// workflow and saved settings passes at once. Otherwise the user is asked: Yes saves and
        /// continues only if the save succeeds, No discards the changes, and Cancel or closing the
        /// box stops the action.
        /// </summary>
        private bool CheckIfModifiedAndCanContinue()
        {
            if (!_loadedDocument.Workflow.IsDirty && _loadedDocument.Settings.IsSaved)
                return true;

            MessageBoxResult answer = MessageBox.Show(string.Format(Resource.MessageAboutSave, _loadedDocument.PktFile), Resource.ProductName_Short, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
            bool cancel;
            switch (answer)
            {
                case MessageBoxResult.Yes:
                    bool saved = _loadedDocument.Save();
                    if (saved)
                        ResetTitle();
                    cancel = !saved;
                    break;
                case MessageBoxResult.No:
                    cancel = false;
                    break;
                default:
                    cancel = true;
                    break;
            }
            return !cancel;
        }

        private static void RegisterMetadata()
        {
            new System.Activities.Core.Presentation.DesignerMetadata().Register();
        }

        /// <summary>
        /// Toolbox icon attributes are registered before the toolbox control is built. The
        /// categories appear in this order: geometry, advanced geometry, auxiliary, workflow and
        /// miscellaneous.
        /// </summary>
        private void LoadToolBox()
        {
            LoadToolboxIconsForBuiltInActivities();
            toolboxPane.Content = new ToolboxControl
            {
                Categories = { LoadGeometryActivities(), LoadAdvancedGeometryActivities(), LoadAuxiliaryActivities(), LoadWorkflowActivities(), LoadMiscellaneous() }
            };
        }

        /// <summary>
        /// FlowDecision and FlowSwitch&lt;string&gt; get display names from the resources;
        /// Flowchart and Sequence use their default names.
        /// </summary>
        private ToolboxCategory LoadWorkflowActivities()
        {
            return new ToolboxCategory(Resource.ToolboxCategory_Workflow)
            {
                new ToolboxItemWrapper(typeof(Flowchart)),
                new ToolboxItemWrapper(typeof(Sequence)),
                new ToolboxItemWrapper(typeof(FlowDecision), Resource.Toolbox_FlowDecision),
                new ToolboxItemWrapper(typeof(FlowSwitch<string>), Resource.Toolbox_FlowSwitch)
            };
        }

        private ToolboxCategory LoadGeometryActivities()
        {
            return new ToolboxCategory(Resource.ToolboxCategory_Geometry)
            {
                new ToolboxItemWrapper(typeof(CreatePoint), Resource.Toolbox_CreatePoint),
                new ToolboxItemWrapper(typeof(CreateLink), Resource.Toolbox_CreateLink),
                new ToolboxItemWrapper(typeof(CreateShape), Resource.Toolbox_CreateShape)
            };
        }

        private ToolboxCategory LoadAdvancedGeometryActivities()
        {
            return new ToolboxCategory(Resource.ToolboxCategory_AdvancedGeometry)
            {
                new ToolboxItemWrapper(typeof(LinkIntersection), Resource.Toolbox_LinkIntersection),
                new ToolboxItemWrapper(typeof(CreateCurve), Resource.Toolbox_CreateArcLink),
                new ToolboxItemWrapper(typeof(StripSurfaceActivity), Resource.Toolbox_StripSurface),
                new ToolboxItemWrapper(typeof(RoundDayLightActivity), Resource.Toolbox_RoundDaylight),
                new ToolboxItemWrapper(typeof(GetMarkPointActivity), Resource.Toolbox_GetMarkPoint),
                new ToolboxItemWrapper(typeof(FilletArcActivity), Resource.Toolbox_FilletArc),
                new ToolboxItemWrapper(typeof(CreateOffset), Resource.Toolbox_CreateOffset),
                new ToolboxItemWrapper(typeof(CreateLoop), Resource.Toolbox_CreateLoop)
            };
        }

        private ToolboxCategory LoadAuxiliaryActivities()
        {
            return new ToolboxCategory(Resource.ToolboxCategory_Auxiliary)
            {
                new ToolboxItemWrapper(typeof(CreateAuxPoint), Resource.Toolbox_CreateAuxPoint),
                new ToolboxItemWrapper(typeof(CreateAuxLink), Resource.Toolbox_CreateAuxLink),
                new ToolboxItemWrapper(typeof(CreateAuxCurve), Resource.Toolbox_CreateAuxCurve),
                new ToolboxItemWrapper(typeof(StripSurfaceAuxActivity), Resource.Toolbox_StripSurfaceAux),
                new ToolboxItemWrapper(typeof(AuxIntersection), Resource.Toolbox_AuxIntersection),
                new ToolboxItemWrapper(typeof(GetAuxMarkPointActivity), Resource.Toolbox_GetAuxMarkPoint)
            };
        }

        private ToolboxCategory LoadMiscellaneous()
        {
            return new ToolboxCategory(Resource.ToolboxCategory_Misc)
            {
                new ToolboxItemWrapper(typeof(SetOutputParameterValue), Resource.Toolbox_SetOutputParameterValue),
                new ToolboxItemWrapper(typeof(InternalVariableDefine), Resource.Toolbox_DefineVariable),
                new ToolboxItemWrapper(typeof(SetVariableValue), Resource.Toolbox_SetVariableValue),
                new ToolboxItemWrapper(typeof(SetMarkPointActivity), Resource.Toolbox_SetMarkPoint),
                new ToolboxItemWrapper(typeof(CustomErrorReportActivity), Resource.Toolbox_CustomErrorReport)
            };
        }

        /// <summary>
        /// On the first start no default layout file exists yet, so the layout declared in XAML is
        /// saved as the default before the previous session's layout is restored over it. Reversing
        /// these steps would store the restored layout as the default.
        /// </summary>
        private void DockManager_Loaded(object sender, EventArgs e)
        {
            if (!File.Exists(DefaultLayoutFileName))
                SaveLayout(DefaultLayoutFileName);
            if (File.Exists(LastLayoutFileName))
                RestoreLayout(LastLayoutFileName);
        }

        /// <summary>
        /// When a pane starts floating, every floating window that holds the preview or flowchart
        /// container gets a normal resizable border. All floating windows are checked on each
        /// addition; removals and other actions are ignored.
        /// </summary>
        private void FloatingWindows_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action != NotifyCollectionChangedAction.Add)
                return;
            foreach (FloatingWindow window in dockManager.FloatingWindows)
            {
                DockableFloatingWindow floatingWindow = (DockableFloatingWindow)window;
                if (floatingWindow.Content == (object)previewPane.ContainerPane || floatingWindow.Content == (object)flowChartPane.ContainerPane)
                {
                    floatingWindow.ResizeMode = ResizeMode.CanResize;
                    floatingWindow.WindowStyle = WindowStyle.SingleBorderWindow;
                }
            }
        }

        /// <summary>
        /// Reruns the workflow to redraw the preview; a workflow with errors is skipped.
        /// IsRefreshing stays true until PreviewControlRegen ends. The current synchronization
        /// context, the UI thread's when called from a UI event, is stored on the document together
        /// with the completion callback.
        /// </summary>
        private void OnRefreshPreview(object sender, EventArgs eventArgs)
        {
            if (_loadedDocument.Workflow.HasError)
                return;
            ActivityDesigntime.Instance.IsRefreshing = true;
            _loadedDocument.State = SynchronizationContext.Current;
            _loadedDocument.OnCompleted = workflow_OnCompleted;
            _loadedDocument.Execute();
        }

        /// <summary>
        /// The completion receives the stored context as state and posts the regeneration to it,
        /// passing the preview canvas as the argument.
        /// </summary>
        private void workflow_OnCompleted(object state)
        {
            (state as SynchronizationContext).Post(PreviewControlRegen, previewCanvas);
        }

        /// <summary>
        /// Runs on the captured context after execution. It hands the document to the preview,
        /// zooms to the extents only on the first draw after a load, and redraws. It then refreshes
        /// the error icon and parameter panes, reinitializes drag and drop, and finally clears
        /// IsRefreshing.
        /// </summary>
        private void PreviewControlRegen(object state)
        {
            int threadId = Thread.CurrentThread.ManagedThreadId;
            // Writes the id of the handling thread to the trace output.
            System.Diagnostics.Trace.WriteLine("UpdateUI thread:" + threadId.ToString());
            PreviewControl preview = state as PreviewControl;
            preview.Subassembly = _loadedDocument;
            if (_drawPreviewFirstTime)
            {
                preview.ZoomToExtent(true);
                _drawPreviewFirstTime = false;
            }
            preview.Regen();
            RefreshErrorCenterPaneIcon();
            RefreshParameters();
            InitializeParameterDragDrop();
            ActivityDesigntime.Instance.IsRefreshing = false;
        }

        /// <summary>
        /// Rebuilds the error center view model from the document's error info and shows the saved
        /// error icon only when at least one error is listed. Without error info, the pane is left
        /// as it is.
        /// </summary>
        private void RefreshErrorCenterPaneIcon()
        {
            if (_loadedDocument.ErrorInfoCenter == null)
                return;
            errorCenterDockPane.DataContext = new ErrorCenterViewModel(_loadedDocument.ErrorInfoCenter);
            ErrorCenterViewModel viewModel = errorCenterDockPane.DataContext as ErrorCenterViewModel;
            if (viewModel != null && viewModel.ErrorInfoArray.Count > 0)
                errorCenterPane.Icon = _errorImageSource;
            else
                errorCenterPane.Icon = null;
        }

        private void RefreshParameters()
        {
            inputParametersDockPane.ReloadData();
            targetParametersDockPane.ReloadData();
        }

        private void InitializeParameterDragDrop()
        {
            inputParametersDockPane.InitializeDragDrop();
            targetParametersDockPane.InitializeDragDrop();
        }

        /// <summary>
        /// Highlights the selected activity's geometry on the preview; activity ids of zero or less
        /// are ignored.
        /// </summary>
        private void OnGeometrySelected(object sender, GeometrySelectedEventArgs e)
        {
            int activityId = ActivityHelpers.GetActivityId(e.ModelItem);
            if (activityId > 0)
                previewCanvas.HighlightGeom(activityId);
        }

        private void ClearPropertyGrid()
        {
            _propertyGrid.ShowDescription = false;
            _propertyGrid.Instance = null;
            _propertyGrid.InstanceModelItem = null;
        }

        /// <summary>
        /// Chooses the property editor for the primary selection. Flow decisions and switches,
        /// including switch links matched by type name, use the designer's own property inspector.
        /// Subassembly activities, conditions and custom activities use the custom grid, bound
        /// two-way to the selected activity object. Anything else clears the grid. With no
        /// selection, the grid is cleared and all highlights are removed.
        /// </summary>
        private void OnSelectionChanged(object sender, WorkflowSelectionChangedEventArgs e)
        {
            ModelItem primary = e.Selection.PrimarySelection;
            if (primary == null)
            {
                ClearPropertyGrid();
                previewCanvas.UnHighlightAllGeom();
                return;
            }

            Type itemType = primary.ItemType;
            if (itemType == typeof(FlowDecision) || itemType.Name == "FlowSwitchLink`1" || itemType == typeof(FlowSwitch<string>))
            {
                propertiesPane.Content = _loadedDocument.Workflow.WorkflowDesigner.PropertyInspectorView;
            }
            else if (itemType.IsSubclassOf(typeof(SubassemblyActivity)) || itemType.IsSubclassOf(typeof(CustomCondition)) || itemType.IsSubclassOf(typeof(ConditionBase<string>)) || itemType.IsSubclassOf(typeof(CustomActivity)))
            {
                propertiesPane.Content = _propertyGrid;
                _propertyGrid.ShowDescription = true;
                _propertyGrid.InstanceModelItem = primary;
                Binding instanceBinding = new Binding(".");
                instanceBinding.Source = primary.GetCurrentValue();
                instanceBinding.Mode = BindingMode.TwoWay;
                BindingOperations.SetBinding(_propertyGrid, PropertyGrid.InstanceProperty, instanceBinding);
            }
            else
            {
                ClearPropertyGrid();
            }

            // Only subassembly activities with a positive id are highlighted, and any other type
            // clears all highlights. A subassembly activity whose id is not positive leaves the
            // current highlights unchanged.
            if (itemType.IsSubclassOf(typeof(SubassemblyActivity)))
            {
                int activityId = ActivityHelpers.GetActivityId(primary);
                if (activityId > 0)
                    previewCanvas.HighlightGeom(activityId);
            }
            else
                previewCanvas.UnHighlightAllGeom();
        }

        /// <summary>
        /// Replaces the current document with an empty one once the unsaved-changes prompt allows
        /// it.
        /// </summary>
        private void OnNew(object sender, RoutedEventArgs e)
        {
            if (!CheckIfModifiedAndCanContinue())
                return;
            UnloadDocument();
            LoadDocument(new SubassemblyDocument());
        }

        /// <summary>
        /// Opens a workflow XAML file as a new document through the constructor overload with a
        /// true flag. Cancelling the file dialog keeps the current document.
        /// </summary>
        private void OnOpenXaml(object sender, RoutedEventArgs e)
        {
            if (!CheckIfModifiedAndCanContinue())
                return;
            OpenFileDialog openDlg = new OpenFileDialog { Filter = "Workflow files(*.xaml)|*.xaml|All files(*.*)|*.*" };
            if (!openDlg.ShowDialog().GetValueOrDefault())
                return;
            string fileName = openDlg.FileName;
            UnloadDocument();
            LoadDocument(new SubassemblyDocument(fileName, true));
        }

        /// <summary>
        /// Writes only the workflow to the chosen XAML file; the file dialog asks before
        /// overwriting.
        /// </summary>
        private void OnSaveXaml(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog { OverwritePrompt = true, Filter = "Workflow files(*.xaml)|*.xaml|All files(*.*)|*.*" };
            if (saveDlg.ShowDialog().GetValueOrDefault())
                _loadedDocument.Workflow.Save(saveDlg.FileName);
        }

        /// <summary>
        /// Opens a .pkt file after the unsaved-changes prompt. A recent-file menu item supplies its
        /// path as the command parameter. A path that no longer exists becomes empty, and
        /// OpenPktFile then shows the file dialog instead.
        /// </summary>
        private void OnOpen(object sender, ExecutedRoutedEventArgs e)
        {
            if (!CheckIfModifiedAndCanContinue())
                return;
            string fileName = string.Empty;
            if (e.Parameter != null)
            {
                fileName = e.Parameter as string;
                if (!File.Exists(fileName))
                    fileName = string.Empty;
            }
            OpenPktFile(fileName);
        }

        /// <summary>
        /// Opens a .pkt file, asking for one when no path is given. Reopening the current file
        /// reloads it directly. Any other file is built with design time deactivated. If that build
        /// throws a missing-file, format, null, invalid-operation or I/O error, design time is
        /// reactivated on the current document, a warning is shown, and the current document stays
        /// loaded. The recent list is updated only after a successful load.
        /// </summary>
        private void OpenPktFile(string pktFileToOpen)
        {
            if (string.IsNullOrEmpty(pktFileToOpen))
            {
                OpenFileDialog openDlg = new OpenFileDialog { Filter = "Subassembly files(*.pkt)|*.pkt|All files(*.*)|*.*" };
                if (!openDlg.ShowDialog().GetValueOrDefault())
                    return;
                pktFileToOpen = openDlg.FileName;
            }

            // Both paths are normalized with GetFullPath, so a relative and an absolute form of
            // the same file match.
            if (_loadedDocument != null && _loadedDocument.PktFile != null && Path.GetFullPath(pktFileToOpen).Equals(Path.GetFullPath(_loadedDocument.PktFile)))
            {
                UnloadDocument();
                LoadDocument(new SubassemblyDocument(pktFileToOpen));
                _recentFiles.Update(pktFileToOpen);
                return;
            }

            SubassemblyDocument document;
            try
            {
                // Design time is switched off before the new document is built, and each catch
                // below switches it back on for the document that stays current.
                WorkflowInDesign.DeActiveDesignTime();
                document = new SubassemblyDocument(pktFileToOpen);
            }
            catch (FileNotFoundException ex)
            {
                _loadedDocument.Workflow.ActivateDesignTime();
                MessageBox.Show(ex.Message, Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            catch (FileFormatException)
            {
                _loadedDocument.Workflow.ActivateDesignTime();
                MessageBox.Show(Resource.Message_UnsupportFileFormat, Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            catch (Exception ex) when (ex is NullReferenceException || ex is InvalidOperationException || ex is IOException)
            {
                _loadedDocument.Workflow.ActivateDesignTime();
                MessageBox.Show(Resource.Message_InvalidPKT, Resource.Message_WarningCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            UnloadDocument();
            LoadDocument(document);
            _recentFiles.Update(pktFileToOpen);
        }

        /// <summary>
        /// Calls DisableVersionEdit on the settings object through reflection. Any failure is
        /// ignored, including a settings type without that method, where GetMethod returns null.
        /// </summary>
        private void DisableVersionEdit()
        {
            try
            {
                packetSettingsPropertyGrid.SelectedObject.GetType().GetMethod("DisableVersionEdit").Invoke(packetSettingsPropertyGrid.SelectedObject, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves to the document's current file. ResetTitle then removes the unsaved marker, and
        /// the settings' version edit is turned off again.
        /// </summary>
        private void OnSave(object sender, RoutedEventArgs e)
        {
            if (_loadedDocument.Save())
            {
                ResetTitle();
                DisableVersionEdit();
                // The recent list, styles and statistics are updated, and dirty is cleared, only
                // when the save succeeded.
                _recentFiles.Update(_loadedDocument.PktFile);
                previewCanvas.GeometryStyles.Save();
                AddSaveADPWaypoint(false);
                _loadedDocument.Workflow.IsDirty = false;
            }
        }

        /// <summary>
        /// Works like OnSave, but SaveAs chooses the file and reports whether a version was
        /// appended; that flag is passed into the save waypoint.
        /// </summary>
        private void OnSaveAs(object sender, RoutedEventArgs e)
        {
            bool versionAppended;
            if (_loadedDocument.SaveAs(null, out versionAppended))
            {
                ResetTitle();
                DisableVersionEdit();
                _recentFiles.Update(_loadedDocument.PktFile);
                previewCanvas.GeometryStyles.Save();
                AddSaveADPWaypoint(versionAppended);
                _loadedDocument.Workflow.IsDirty = false;
            }
        }

        /// <summary>
        /// Collecting and reporting the save statistics must not disturb a save that already
        /// succeeded, so any exception is swallowed.
        /// </summary>
        private void AddSaveADPWaypoint(bool versionAppended = false)
        {
            try
            {
                AddSaveWaypoint(versionAppended);
            }
            catch
            {
            }
        }

        /// <summary>
        /// True for a named, non-auxiliary geometry element whose code array exists but is empty.
        /// </summary>
        private static bool HasNoCode(GeometryElement geometry)
        {
            return !string.IsNullOrEmpty(geometry.GeometryId) && !geometry.IsAuxiliary && geometry.Codes != null && geometry.Codes.Length == 0;
        }

        /// <summary>
        /// Gathers usage statistics about the saved document into a waypoint and reports it.
        /// AddCount adds a value only when the name is non-empty and the value is positive, so zero
        /// counts are left out; the boolean and version attributes are always added. Input/output
        /// parameters are counted as all parameters minus target-typed properties: 5 parameters
        /// with 2 targets give 3.
        /// </summary>
        private void AddSaveWaypoint(bool versionAppended)
        {
            ADPWaypoint waypoint = new ADPWaypoint((string)null);

            void AddCount(string name, int value)
            {
                if (!string.IsNullOrEmpty(name) && value > 0)
                    waypoint.AddAttribute(name, value);
            }

            waypoint.AddAttribute("Save", true);
            // A workflow property counts as a target parameter when its type's full name contains
            // "Target".
            int targetCount = _loadedDocument.Workflow.ModelProperties.Count(item => (item.GetCurrentValue() as DynamicActivityProperty).Type.FullName.Contains("Target"));
            AddCount("TargetParameterCount", targetCount);
            AddCount("InputOutputPrameterCount", _loadedDocument.ParameterList.Count - targetCount);

            int doubleCount = _loadedDocument.ParameterList.Count(parameter => parameter.GetType() == typeof(DoubleParameter));
            AddCount("DoubleParameterCount", doubleCount);
            int integerCount = _loadedDocument.ParameterList.Count(parameter => parameter.GetType() == typeof(Int32Parameter));
            AddCount("IntegerParameterCount", integerCount);
            int stringCount = _loadedDocument.ParameterList.Count(parameter => parameter.GetType() == typeof(StringParameter));
            AddCount("StringParameterCount", stringCount);
            int gradeCount = _loadedDocument.ParameterList.Count(parameter => parameter.GetType() == typeof(GradeParameter));
            AddCount("GradeParameterCount", gradeCount);
            int slopeCount = _loadedDocument.ParameterList.Count(parameter => parameter.GetType() == typeof(SlopeParameter));
            AddCount("SlopeParameterCount", slopeCount);
            // Editable parameters are the sum of the five typed counts; for example, 2 double, 1
            // integer and 0 of the others give 3.
            AddCount("EditableParameterCount", doubleCount + integerCount + stringCount + gradeCount + slopeCount);

            AddCount("GeometryNodeCount", _loadedDocument.Workflow.ActivityDesigntime.GeometryActivities.Count);
            // Geometry activities are grouped by activity type, giving the number of distinct
            // types and a count for each type.
            IEnumerable<IGrouping<Type, ModelItem>> geometryGroups = _loadedDocument.Workflow.ActivityDesigntime.GeometryActivities.GroupBy(geometry => geometry.ItemType);
            AddCount("GeometryTypeCount", geometryGroups.Count());

            IDictionary<string, string> attributeNames = new Dictionary<string, string>
            {
                { "CreateAuxCurve", "AuxiliaryCurve" },
                { "CreateAuxLink", "AuxiliaryLink" },
                { "CreateAuxPoint", "AuxiliaryPoint" },
                { "CreateCurve", "Curve" },
                { "CreateLink", "Link" },
                { "CreateLoop", "Loop" },
                { "CreateOffset", "Offset" },
                { "CreatePoint", "Point" },
                { "CreateShape", "Shape" },
                { "LinkIntersection", "Intersection" },
                { "AuxIntersection", "AuxiliaryIntersection" }
            };
            // Each group's count is reported under a name mapped from the type's short name; four
            // CreateLink activities, for example, report LinkCount 4.
            foreach (IGrouping<Type, ModelItem> group in geometryGroups)
            {
                string typeName = group.Key.Name;
                string attributeName = attributeNames.ContainsKey(typeName) ? attributeNames[typeName] : string.Empty;
                AddCount(attributeName + "Count", group.Count());
            }

            AddCount("PointWithoutCodeCount", _loadedDocument.Geometries.Points.Count(point => HasNoCode(point)));
            AddCount("LinkWithoutCodeCount", _loadedDocument.Geometries.Links.Count(link => HasNoCode(link)));
            AddCount("ShapeWithoutCodeCount", _loadedDocument.Geometries.Shapes.Count(shape => HasNoCode(shape)));

            waypoint.AddAttribute("HasEnumDefinition", _loadedDocument.EnumDatas.Groups.Count > 0);
            waypoint.AddAttribute("HasHelpFile", !string.IsNullOrEmpty(_loadedDocument.Settings.SAHelpFile));
            waypoint.AddAttribute("HasImage", !string.IsNullOrEmpty(_loadedDocument.Settings.SAImage));
            waypoint.AddAttribute("NumOfChanges", _loadedDocument.Workflow.NumberOfChanges);
            waypoint.AddAttribute("OpenVersion", _loadedDocument.Settings.OpenSAVersion);
            waypoint.AddAttribute("SaveVersion", _loadedDocument.Settings.SAVersion);
            waypoint.AddAttribute("VersionAppended", versionAppended);
            AddCount("FindAndReplaceShowCount", FindAndReplaceWindow.Instance.ShowCount);
            // The find window show count and the undo count are reset after being read, so each
            // save reports only what happened since the previous save.
            FindAndReplaceWindow.Instance.ShowCount = 0;
            AddCount("NumOfUndo", _loadedDocument.Workflow.NumberOfUndo);
            _loadedDocument.Workflow.NumberOfUndo = 0;
            waypoint.Reached();
        }

        private void OnExit(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnUndo(object sender, RoutedEventArgs e)
        {
            // Each undo through this command is counted for the next save waypoint.
            _loadedDocument.Workflow.NumberOfUndo++;
            _loadedDocument.Workflow.Undo();
        }

        private void OnRedo(object sender, RoutedEventArgs e)
        {
            _loadedDocument.Workflow.Redo();
        }

        /// <summary>
        /// Shows or hides the pane named by the menu item's Tag, following the item's checked state
        /// at the moment the handler runs. A tag that matches no case does nothing.
        /// </summary>
        private void OnToggleWindow(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = (MenuItem)sender;
            string paneName = (string)menuItem.Tag;
            if (menuItem.IsChecked)
            {
                switch (paneName)
                {
                    case "Flowchart":
                        flowChartPane.Show();
                        break;
                    case "Input Parameters":
                        inputParametersPane.Show();
                        break;
                    case "Target Parameters":
                        targetParametersPane.Show();
                        break;
                    case "Superelevation":
                        superelevationPane.Show();
                        break;
                    case "Cant":
                        cantPane.Show();
                        break;
                    case "ErrorCenter":
                        errorCenterPane.Show();
                        break;
                    case "Preview":
                        previewPane.Show();
                        break;
                    case "Properties":
                        propertiesPane.Show();
                        break;
                    case "Packet Settings":
                        packetSettingsPane.Show();
                        break;
                    case "Toolbox":
                        toolboxPane.Show();
                        break;
                }
            }
            else
            {
                switch (paneName)
                {
                    case "Flowchart":
                        flowChartPane.Hide();
                        break;
                    case "Input Parameters":
                        inputParametersPane.Hide();
                        break;
                    case "Target Parameters":
                        targetParametersPane.Hide();
                        break;
                    case "Superelevation":
                        superelevationPane.Hide();
                        break;
                    case "Cant":
                        cantPane.Hide();
                        break;
                    case "ErrorCenter":
                        errorCenterPane.Hide();
                        break;
                    case "Preview":
                        previewPane.Hide();
                        break;
                    case "Properties":
                        propertiesPane.Hide();
                        break;
                    case "Packet Settings":
                        packetSettingsPane.Hide();
                        break;
                    case "Toolbox":
                        toolboxPane.Hide();
                        break;
                }
            }
        }

        /// <summary>
        /// Restores the layout saved on the first start; if that file is missing, a message is
        /// shown and the layout is unchanged.
        /// </summary>
        private void OnRestoreDefaultLayout(object sender, RoutedEventArgs e)
        {
            if (File.Exists(DefaultLayoutFileName))
            {
                RestoreLayout(DefaultLayoutFileName);
                return;
            }
            MessageBox.Show("The default layout file is corrupt!");
        }

        private void OnFind(object sender, RoutedEventArgs e)
        {
            FindAndReplaceWindow findWindow = FindAndReplaceWindow.Instance;
            findWindow.Owner = this;
            findWindow.ShowFind();
        }

        private void OnReplace(object sender, RoutedEventArgs e)
        {
            FindAndReplaceWindow replaceWindow = FindAndReplaceWindow.Instance;
            replaceWindow.Owner = this;
            replaceWindow.ShowReplace();
        }

        /// <summary>
        /// These state handlers keep the window menu's check marks in step when a pane is shown or
        /// closed some other way. Every state except Hidden counts as shown.
        /// </summary>
        private void OnToolBoxStateChanged(object sender, RoutedEventArgs e)
        {
            CheckToolBoxWindow.IsChecked = toolboxPane.State != DockableContentState.Hidden;
        }

        private void OnFlowchartStateChanged(object sender, RoutedEventArgs e)
        {
            CheckFlowchartWindow.IsChecked = flowChartPane.State != DockableContentState.Hidden;
        }

        private void OnPropertiesStateChanged(object sender, RoutedEventArgs e)
        {
            CheckPropertiesWindow.IsChecked = propertiesPane.State != DockableContentState.Hidden;
        }

        private void OnPreviewStateChanged(object sender, RoutedEventArgs e)
        {
            CheckPreviewWindow.IsChecked = previewPane.State != DockableContentState.Hidden;
        }

        private void OnInputParametersStateChanged(object sender, RoutedEventArgs e)
        {
            CheckInputParametersWindow.IsChecked = inputParametersPane.State != DockableContentState.Hidden;
        }

        private void OnTargetParametersStateChanged(object sender, RoutedEventArgs e)
        {
            CheckTargetParametersWindow.IsChecked = targetParametersPane.State != DockableContentState.Hidden;
        }

        private void OnSuperelevationStateChanged(object sender, RoutedEventArgs e)
        {
            CheckSuperelevationWindow.IsChecked = superelevationPane.State != DockableContentState.Hidden;
        }

        private void OnCantStateChanged(object sender, RoutedEventArgs e)
        {
            CheckCantWindow.IsChecked = cantPane.State != DockableContentState.Hidden;
        }

        private void OnErrorCenterStateChanged(object sender, RoutedEventArgs e)
        {
            CheckErrorCenterWindow.IsChecked = errorCenterPane.State != DockableContentState.Hidden;
        }

        private void OnPacketSettingsStateChanged(object sender, RoutedEventArgs e)
        {
            CheckPacketSettingsWindow.IsChecked = packetSettingsPane.State != DockableContentState.Hidden;
        }

        private void OnAbout(object sender, RoutedEventArgs e)
        {
            new AboutBox().ShowDialog();
        }

        /// <summary>
        /// Opens the help page for the current release year through the shell, which hands it to
        /// the default browser.
        /// </summary>
        private void OnHelp(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(string.Format("https://help.example/civil3d-subassembly-composer-{0}-enu?contextId=IDH_SAC_LANDING", Civil3DInfo.ReleaseYear));
            psi.UseShellExecute = true;
            System.Diagnostics.Process.Start(psi);
        }

        /// <summary>
        /// Closing is cancelled when the user cancels the unsaved-changes prompt or the save it
        /// starts fails.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = !CheckIfModifiedAndCanContinue();
        }

        /// <summary>
        /// After the window closes, the document is released, the find session is ended, and the
        /// layout is saved for DockManager_Loaded to restore on the next start.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            UnloadDocument();
            FindAndReplaceWindow.Instance.EndSession();
            SaveLayout(LastLayoutFileName);
        }

        /// <summary>
        /// Marks the title as unsaved by adding one '*' after the file name; "a.pkt - X" becomes
        /// "a.pkt* - X". A title without '-' has no file part, so the method returns at once and
        /// version editing is not touched. Otherwise version editing is enabled on the settings
        /// object through reflection, and failures are ignored.
        /// </summary>
        private void OnUnsavedDocument(object sender, EventArgs e)
        {
            if (Title.IndexOf("-") < 0)
                return;
            string[] titleParts = Title.Split('-');
            if (Title.IndexOf("*") < 0)
            {
                string fileName = Path.GetFileName(_loadedDocument.PktFile);
                Title = fileName.Trim() + "* - " + titleParts.Last().Trim();
            }
            try
            {
                if (packetSettingsPropertyGrid.SelectedObject != null)
                    packetSettingsPropertyGrid.SelectedObject.GetType().GetMethod("EnableVersionEdit").Invoke(packetSettingsPropertyGrid.SelectedObject, null);
            }
            catch
            {
            }
        }

        private void zoomToExtent_Click(object sender, RoutedEventArgs e)
        {
            previewCanvas.ZoomToExtent(false);
        }

        /// <summary>
        /// Blocks delete and cut only when the command comes from a designer view with a focused
        /// element whose model item the workflow refuses. In every other case the default decision
        /// stands.
        /// </summary>
        private void DeleteOrCutCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            DesignerView designerView = e.Source as DesignerView;
            if (designerView == null || designerView.FocusedViewElement == null)
                return;
            if (!_loadedDocument.Workflow.DeleteOrCutModelItemCanExecute(designerView.FocusedViewElement.ModelItem))
            {
                e.CanExecute = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Disables undo when the workflow reports it unavailable, but only for commands from a
        /// designer view with a focused element.
        /// </summary>
        private void UndoCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            DesignerView designerView = e.Source as DesignerView;
            if (designerView == null || designerView.FocusedViewElement == null)
                return;
            if (!_loadedDocument.Workflow.UndoEnabled)
            {
                e.CanExecute = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Attaches resource bitmaps as toolbox icons to five built-in workflow activity types,
        /// then adds the resulting attribute table to the metadata store.
        /// </summary>
        private void LoadToolboxIconsForBuiltInActivities()
        {
            AttributeTableBuilder builder = new AttributeTableBuilder();
            AddCustomAttributes(builder, typeof(Flowchart));
            AddCustomAttributes(builder, typeof(Sequence));
            AddCustomAttributes(builder, typeof(FlowDecision));
            AddCustomAttributes(builder, typeof(Assign));
            AddCustomAttributes(builder, typeof(FlowSwitch<string>));
            MetadataStore.AddAttributeTable(builder.CreateTable());
        }

        /// <summary>
        /// A type without a bitmap gets no attribute, so it keeps its default icon.
        /// </summary>
        private void AddCustomAttributes(AttributeTableBuilder builder, Type type)
        {
            System.Drawing.ToolboxBitmapAttribute bitmapAttribute = CreateToolboxBitmapAttributeForActivity(type);
            if (bitmapAttribute != null)
                builder.AddCustomAttributes(type, new Attribute[] { bitmapAttribute });
        }

        /// <summary>
        /// The ToolboxBitmapAttribute constructor that takes two images is non-public, so it is
        /// found and called through reflection, with the same bitmap as both images. A type without
        /// a resource yields null.
        /// </summary>
        private System.Drawing.ToolboxBitmapAttribute CreateToolboxBitmapAttributeForActivity(Type activityType)
        {
            System.Drawing.Bitmap bitmap = ExtractBitmapResource(activityType);
            if (bitmap == null)
                return null;
            Type imageType = typeof(System.Drawing.Image);
            ConstructorInfo constructor = typeof(System.Drawing.ToolboxBitmapAttribute).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { imageType, imageType }, null);
            return constructor.Invoke(new object[] { bitmap, bitmap }) as System.Drawing.ToolboxBitmapAttribute;
        }

        /// <summary>
        /// Maps an activity type to the name of a resource bitmap. Several condition, variable and
        /// mark point activity types share one bitmap, and any unmapped type returns null.
        /// </summary>
        private System.Drawing.Bitmap ExtractBitmapResource(Type activityType)
        {
            string resourceName = null;
            if (activityType == typeof(Flowchart))
                resourceName = "flowchart";
            else if (activityType == typeof(Sequence))
                resourceName = "sequence";
            else if (activityType == typeof(FlowDecision))
                resourceName = "decision";
            else if (activityType == typeof(Assign))
                resourceName = "assign";
            else if (activityType == typeof(FlowSwitch<string>))
                resourceName = "flowswitch";
            else if (activityType == typeof(CutOrFillCondition)
                || activityType == typeof(GeneralCondition)
                || activityType == typeof(SwitchCondition)
                || activityType == typeof(SetOutputParameterValue)
                || activityType == typeof(IsSuperelevationDefined)
                || activityType == typeof(HasDaylight)
                || activityType == typeof(HasIntersection)
                || activityType == typeof(SetVariableValue)
                || activityType == typeof(InternalVariableDefine)
                || activityType == typeof(SetMarkPointActivity))
                resourceName = "condition";

            if (resourceName == null)
                return null;
            System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)Resource.ResourceManager.GetObject(resourceName);
            // The top-right pixel's colour is made transparent everywhere in the bitmap, so that
            // colour is treated as the background.
            if (bitmap != null)
                bitmap.MakeTransparent(bitmap.GetPixel(bitmap.Width - 1, 0));
            return bitmap;
        }

        /// <summary>
        /// Updates the canvas and redraws only when the check box value differs from the canvas
        /// setting.
        /// </summary>
        private void checkBoxComments_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxComments.IsChecked != previewCanvas.ShowComment)
            {
                previewCanvas.ShowComment = checkBoxComments.IsChecked.Value;
                previewCanvas.Regen();
            }
        }

        /// <summary>
        /// Does the same for the code display setting.
        /// </summary>
        private void checkBoxCodes_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxCodes.IsChecked != previewCanvas.ShowCode)
            {
                previewCanvas.ShowCode = checkBoxCodes.IsChecked.Value;
                previewCanvas.Regen();
            }
        }

        /// <summary>
        /// Opens a dropped file only when exactly one file is dropped, its name ends in ".pkt" in
        /// any letter case, and the unsaved-changes prompt allows it.
        /// </summary>
        private void Window_Drop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                return;
            string[] droppedFiles = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (droppedFiles != null && droppedFiles.Length == 1)
            {
                string fileName = droppedFiles[0];
                if (fileName.EndsWith(".pkt", true, null) && CheckIfModifiedAndCanContinue())
                    OpenPktFile(fileName);
            }
        }

        /// <summary>
        /// Wires the document chosen in the constructor once the window has loaded, so the panes it
        /// binds to already exist.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadDocument(_loadedDocument);
        }
        #endregion
    }
}
