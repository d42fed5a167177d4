/*
 * Holds the one open catalog and the tree of industry, part type and part family nodes built over
 * it, and keeps undo/redo history for edits made through it. Opening a catalog loads it through
 * the catalog service and assigns it to Catalog, which builds a new mediator, file info view model
 * and tree, and then the history is purged. Part additions, deletions, reverts and family changes
 * find their target nodes by matching industry, part type and family names level by level. Saving
 * walks the touched part types, sorts their parts by edit status and applies them to the catalog
 * in one named transaction on a thread-pool thread while a modal progress dialog shows.
 * Application and attribute-display settings are read from XML when the instance is built and
 * written back by SaveAppSettings.
 */
using Autodesk.Aec.Content.CatalogEditor.Command;
using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.WizardFramework.Command;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Input;
using System.Linq;
using System.Threading;
using System.IO;
using System.Windows;
using Autodesk.Aec.Content.XmlUtility;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// The whole editor shares one instance through Instance, and the constructor is private, so
    /// the open catalog, the tree and the undo history exist once per process.
    /// </summary>
    public class CatalogViewModel : UIContextBase
    {
        #region Singleton
        /// <summary>
        /// The instance is built in a static field initializer of this nested class, so the
        /// runtime's type initialization runs the private constructor once, no later than the first
        /// read of Instance.
        /// </summary>
        private static class InstanceHolder
        {
            public static readonly CatalogViewModel Instance = new CatalogViewModel();
        }
        public static CatalogViewModel Instance { get { return InstanceHolder.Instance; } }
        #endregion

        #region Fields

        /// <summary>
        /// Keeps the position of the current search walk between runs of SearchTreeNodeCommand. It
        /// is null until the first search, and it is replaced whenever the walk ends or its
        /// MoveNext throws.
        /// </summary>
        private IEnumerator<TreeNodeViewModel> matchingTreeNodeEnumerator = null;
        private string title;
        private bool isReadOnlyCatalog;
        private bool isNewCatalog;
        /// <summary>
        /// This is the backing field for Catalog. CanUndo, CanRedo, IsDirty, IsCatalogOpened and
        /// the other Can* checks all treat null as no catalog being open.
        /// </summary>
        private CaMgdCatalog catalog;
        /// <summary>
        /// Created once in the constructor and kept across catalogs. It is purged when a catalog
        /// opens, when a save commits, when the tree is refreshed and when batch import results are
        /// flushed.
        /// </summary>
        private UndoRedoManager undoRedoManager;
        private ICommand searchTreeNodeCommand;
        private string searchText;

        /// <summary>
        /// Extra dirty flag for changes that are not in the undo history. IsDirty combines it with
        /// undoRedoManager.CanUndo.
        /// </summary>
        private bool isDirty = false;
        private bool isPartViewFocused = false;
        private bool isCPViewFocused = false;

        private CatalogEditorAppConfig appConfig;
        private CatalogAttributeDisplayConfig displayConfig;
        /// <summary>
        /// Commands registered by key through AddBindingCommand. The command properties near the
        /// end of the class read from here and return null for a key that was never registered.
        /// </summary>
        private Dictionary<CommandKey, ICommand> bindingCommands = new Dictionary<CommandKey, ICommand>();

        /// <summary>
        /// Both focus flags raise PropertyChanged only when the value really changes, so setting
        /// the same value again does nothing.
        /// </summary>
        public bool IsPartViewFocused
        {
            get { return isPartViewFocused; }
            set
            {
                if (isPartViewFocused != value)
                {
                    isPartViewFocused = value;
                    this.OnPropertyChanged("IsPartViewFocused");
                }
            }
        }
        public bool IsCPViewFocused
        {
            get { return isCPViewFocused; }
            set
            {
                if (isCPViewFocused != value)
                {
                    isCPViewFocused = value;
                    this.OnPropertyChanged("IsCPViewFocused");
                }
            }
        }
        #endregion

        #region CTOR
        /// <summary>
        /// The constructor reads both settings files. When deserialization yields null, a default
        /// object is used instead, so from here on appConfig and displayConfig are never null.
        /// </summary>
        private CatalogViewModel()
        {
            appConfig = XmlUtility<CatalogEditorAppConfig>.Deserialize(EditorHelper.CatalogEditorAppConfigFilePath);
            if (appConfig == null)
            {
                appConfig = new CatalogEditorAppConfig();
            }
            displayConfig = XmlUtility<CatalogAttributeDisplayConfig>.Deserialize(EditorHelper.CatalogAttributeDisplayConfigFilePath);

            if (displayConfig == null)
            {
                displayConfig = new CatalogAttributeDisplayConfig();
            }

            // The four settings view models get the same appConfig object, and the display view
            // model gets displayConfig. SaveAppSettings serializes these two objects back to their
            // files.
            this.DataValidationViewModel = new AppConfigDataValidationViewModel(appConfig);
            this.StartupOptViewModel = new AppConfigStartupOptionViewModel(appConfig);
            this.RecentFilesViewModel = new AppConfigRecentFilesViewModel(appConfig);
            this.MainWindowStateViewModel = new AppConfigWindowStateViewModel(appConfig);
            this.AttributeDisplayViewModel = new CatalogAttributeDisplayConfigViewModel(displayConfig);

            // No catalog is open after construction. The field is set directly rather than through
            // Catalog, so no mediator or tree is built, and TreeViewModel stays null until a
            // catalog is assigned.
            this.catalog = null;
            this.undoRedoManager = new UndoRedoManager();
            // The handler re-raises CanUndo and CanRedo, so anything bound to them is re-evaluated
            // whenever the history changes.
            this.undoRedoManager.StateChanged += new EventHandler(undoRedoManager_StateChanged);
        }
        #endregion

        #region Properties

        /// <summary>
        /// This stays null until a catalog is assigned. Catalog and RefreshCatalog each replace it
        /// with a new object, so a reference to it held elsewhere can become stale.
        /// </summary>
        public TreeViewViewModel TreeViewModel { get; private set; }
        public AppConfigDataValidationViewModel DataValidationViewModel { get; private set; }
        public AppConfigStartupOptionViewModel StartupOptViewModel { get; private set; }
        public AppConfigRecentFilesViewModel RecentFilesViewModel { get; private set; }
        public AppConfigWindowStateViewModel MainWindowStateViewModel { get; private set; }
        public CatalogAttributeDisplayConfigViewModel AttributeDisplayViewModel { get; private set; }     

        /// <summary>
        /// The title uses an ordinal comparison, so a change that differs only in case still counts
        /// as a change and raises PropertyChanged.
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                if (!String.Equals(title, value, StringComparison.Ordinal))
                {
                    title = value;
                    this.OnPropertyChanged("Title");
                }
            }
        }

        public bool IsReadOnlyCatalog
        {
            get { return isReadOnlyCatalog; }
            set
            {
                // XOR of two bools is true only when they differ, so the notification fires only
                // when the value actually changes.
                if (isReadOnlyCatalog ^ value)
                {
                    isReadOnlyCatalog = value;
                    this.OnPropertyChanged("IsReadOnlyCatalog");
                }
            }
        }

        public bool IsNewCatalog
        {
            get { return isNewCatalog; }
            set
            {
                if (isNewCatalog ^ value)
                {
                    isNewCatalog = value;
                    this.OnPropertyChanged("IsNewCatalog");
                }
            }
        }

        public string CatalogName { get; private set; }
        public CatalogFileInfoViewModel CatalogFileInfoViewModel { get; private set; }
        /// <summary>
        /// The setter compares by reference, so assigning the catalog that is already open does
        /// nothing. A non-null catalog gets a new mediator, file info view model and tree. Setting
        /// null leaves the old mediator and tree in place and only raises CanSearch.
        /// </summary>
        public CaMgdCatalog Catalog
        {
            get { return catalog; }
            set
            {
                if (value != catalog)
                {
                    catalog = value;
                    if (catalog != null)
                    {
                        // The catalog's file path becomes CatalogName. GetCatalogTempPath and
                        // SaveAsCatalog both rely on this value.
                        CatalogName = catalog.CatalogFilePath;
                        this.OnPropertyChanged("CatalogName");
                        // The mediator must be built first, because the file info view model and
                        // the tree are both constructed from it.
                        CatalogMediator = new CatalogMediator(catalog);
                        this.CatalogFileInfoViewModel = new CatalogFileInfoViewModel(this.CatalogMediator);
                        this.TreeViewModel =
                            new TreeViewViewModel(this.CatalogMediator, this.AttributeDisplayViewModel);
                        // Cell changes coming from the new tree reach
                        // part_PropertyDataChangedEvent, which turns them into undoable
                        // ModifyCellCommand entries.
                        this.TreeViewModel.PropertyDataChangedEvent += new PropertyDataChanged(part_PropertyDataChangedEvent);
                        this.OnPropertyChanged("TreeViewModel");
                    }
                    // This is raised on both the null and the non-null path, because CanSearch
                    // depends on catalog and TreeViewModel.
                    this.OnPropertyChanged("CanSearch");
                }
            }
        }
        public CatalogMediator CatalogMediator { get; private set; }

        /// <summary>
        /// Looks for the first selected node, depth-first: each industry, then its part types, then
        /// each type's families. It searches only these three levels. It returns null when there is
        /// no tree, no industry list or no selection.
        /// </summary>
        public TreeNodeViewModel SelectedNode
        {
            get
            {
                if (this.TreeViewModel == null)
                    return null;

                if (this.TreeViewModel.IndustryNodes != null)
                {
                    foreach (TreeNodeViewModel industNodeVM in this.TreeViewModel.IndustryNodes)
                    {
                        if (industNodeVM.IsSelected)
                        {
                            return industNodeVM;
                        }
                        foreach (TreeNodeViewModel partTypeNodeVM in industNodeVM.Children)
                        {
                            if (partTypeNodeVM.IsSelected)
                            {
                                return partTypeNodeVM;
                            }
                            foreach (TreeNodeViewModel partFamilyNodeVM in partTypeNodeVM.Children)
                            {
                                if (partFamilyNodeVM.IsSelected)
                                {
                                    return partFamilyNodeVM;
                                }
                            }
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the selected node's current part, or null when nothing is selected.
        /// CanChangePartFamily uses it as one of its conditions.
        /// </summary>
        public PartViewModel CurrentPart
        {
            get
            {
                TreeNodeViewModel selectedNode = this.SelectedNode;
                if (selectedNode != null)
                {
                    return selectedNode.CurrentPart;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns true when a part that is not marked Delete has this PID, compared
        /// case-insensitively, so "ab1" matches "AB1". A PID that only deleted parts carry counts
        /// as free. A null or empty pid returns false. Parts are read from each part type's
        /// AllParts.
        /// </summary>
        public bool ValidatePIDExists(string pid)
        {
            if (!string.IsNullOrEmpty(pid))
            {
                foreach (TreeNodeViewModel industry in TreeViewModel.IndustryNodes)
                {
                    foreach (TreeNodeViewModel partType in industry.Children)
                    {
                        foreach (PartViewModel part in partType.AllParts)
                        {
                            if (part.Status != EditStatus.Delete &&
                                string.Equals(part.PID, pid, System.StringComparison.OrdinalIgnoreCase))
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// BatchImportPart adds parts without regenerating any lists. This method regenerates every
        /// part type's and family's part lists once, then notifies Children for each type. It then
        /// purges the history, so undo cannot step back into or past the import.
        /// </summary>
        public void FlushBatchImportResults()
        {
            foreach (TreeNodeViewModel industry in TreeViewModel.IndustryNodes)
            {
                foreach (TreeNodeViewModel partType in industry.Children)
                {
                    partType.RegenParts();
                    partType.OnPropertyChanged("Children");
                    foreach (TreeNodeViewModel partFamilyName in partType.Children)
                    {
                        partFamilyName.RegenParts();
                    }
                }
            }
            undoRedoManager.PurgeAllCommands();
        }

        /// <summary>
        /// Files a part under the node that matches its industry and part type exactly, finding its
        /// family by name or creating one. Nothing is selected or regenerated here;
        /// FlushBatchImportResults does that after the batch. A part whose industry or part type
        /// matches no node is not added anywhere.
        /// </summary>
        public void BatchImportPart(PartViewModel part)
        {
            if (TreeViewModel.IndustryNodes != null)
            {
                foreach (TreeNodeViewModel industVM in this.TreeViewModel.IndustryNodes)
                {
                    if (String.Equals(industVM.Name, part.Industry, StringComparison.Ordinal))
                    {
                        foreach (TreeNodeViewModel partTypeVM in industVM.Children)
                        {
                            if (String.Equals(partTypeVM.Name, part.PartType, StringComparison.Ordinal))
                            {
                                TreeNodeViewModel partFamilyVM = null;
                                foreach (TreeNodeViewModel familyNodeVM in partTypeVM.Children)
                                {
                                    if (String.Equals(familyNodeVM.Name, part.PartFamilyName, StringComparison.Ordinal))
                                    {
                                        partFamilyVM = familyNodeVM;
                                        break;
                                    }
                                }
                                // When no family of that name exists yet, a new family node is
                                // made under this part type. Later parts in the same batch with
                                // that family name find it in the loop above.
                                if (partFamilyVM == null)
                                {
                                    partFamilyVM = new TreeNodeViewModel(TreeNodeType.PartFamilyNode,
                                        part.PartFamilyName, this.CatalogMediator, this.AttributeDisplayViewModel, partTypeVM, false);
                                    partTypeVM.Children.Add(partFamilyVM);
                                }
                                partFamilyVM.AddToAllParts(part);
                                // IsDisablePropertyChanged is cleared so that
                                // part_PropertyDataChangedEvent, which skips senders with it set,
                                // turns later edits of this part into undoable commands.
                                part.IsShowValidateDialog = true;
                                part.IsDisablePropertyChanged = false;
                                // This marks the part as unknown to the catalog file. If it is
                                // deleted before a save, Save adds no PID delete filter for it.
                                part.IsNewAgainstCatalog = true;
                                partFamilyVM.RegisterPropertyDataChangedEvent(part);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The ref node works in both directions. On entry, a non-null node is reused when the
        /// part's family is missing from the tree, so the same node object can be put back. On
        /// return, it holds the family node that received the part. If no industry or part type
        /// matches, nothing is added and the ref is left unchanged.
        /// </summary>
        public void AddPart(PartViewModel part, ref TreeNodeViewModel partFamilyNodeViewModel)
        {
            if (TreeViewModel.IndustryNodes != null)
            {
                foreach (TreeNodeViewModel industVM in this.TreeViewModel.IndustryNodes)
                {
                    if (String.Equals(industVM.Name, part.Industry, StringComparison.Ordinal))
                    {
                        foreach (TreeNodeViewModel partTypeVM in industVM.Children)
                        {
                            if (String.Equals(partTypeVM.Name, part.PartType, StringComparison.Ordinal))
                            {
                                // An existing family with the same name always wins over the node
                                // the caller passed in.
                                bool isAddPartFamilyNode = true;
                                TreeNodeViewModel updatePartFamilyNodeViewModel = null;
                                foreach (TreeNodeViewModel partFamilyVM in partTypeVM.Children)
                                {
                                    if (String.Equals(partFamilyVM.Name, part.PartFamilyName, StringComparison.Ordinal))
                                    {
                                        isAddPartFamilyNode = false;
                                        updatePartFamilyNodeViewModel = partFamilyVM;
                                        break;
                                    }
                                }
                                if (isAddPartFamilyNode)
                                {
                                    // When the caller supplies a node, that object is reinserted
                                    // instead of a new one being built, so references to it held
                                    // elsewhere stay valid.
                                    if (partFamilyNodeViewModel != null)
                                    {
                                        updatePartFamilyNodeViewModel = partFamilyNodeViewModel;
                                    }
                                    else
                                    {
                                        updatePartFamilyNodeViewModel = new TreeNodeViewModel(TreeNodeType.PartFamilyNode,
                                            part.PartFamilyName, this.CatalogMediator, this.AttributeDisplayViewModel, partTypeVM, false);
                                    }
                                    // A family node added here is announced through Children right
                                    // away, unlike in BatchImportPart, so the tree updates
                                    // immediately.
                                    partTypeVM.Children.Add(updatePartFamilyNodeViewModel);
                                    partTypeVM.OnPropertyChanged("Children");
                                }
                                // From here on the ref parameter is non-null, so a later
                                // RevertAddPart can find the node without searching by name.
                                partFamilyNodeViewModel = updatePartFamilyNodeViewModel;

                                partFamilyNodeViewModel.AddToAllParts(part);
                                part.IsDisablePropertyChanged = false;
                                partFamilyNodeViewModel.RegisterPropertyDataChangedEvent(part);

                                if (updatePartFamilyNodeViewModel != null)
                                {
                                    //Set the partFamily node selected
                                    updatePartFamilyNodeViewModel.Parent.IsExpanded = true;
                                    // Selecting the family makes it the SelectedNode, which
                                    // RevertAddPart, DeletePart and DragFilledInDataGrid rely on.
                                    updatePartFamilyNodeViewModel.IsSelected = true;

                                    //regen parts to update grid
                                    updatePartFamilyNodeViewModel.RegenParts();

                                    // After the regen, only the newly added part is marked as
                                    // selected in the grid.
                                    List<PartViewModel> selParts = new List<PartViewModel> { part };
                                    updatePartFamilyNodeViewModel.RegenSelectedParts(selParts);
                                }

                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undoes AddPart. When the ref is null, the family is found by name first. The part is
        /// unhooked and removed, and the family node is taken out of the tree when no non-deleted
        /// parts remain. The node object stays in the ref, so AddPart can reinsert the same object.
        /// </summary>
        public void RevertAddPart(PartViewModel part, ref TreeNodeViewModel partFamilyNodeViewModel)
        {
            if (partFamilyNodeViewModel == null)
            {
                if (TreeViewModel.IndustryNodes != null)
                {
                    foreach (TreeNodeViewModel industVM in this.TreeViewModel.IndustryNodes)
                    {
                        if (String.Equals(industVM.Name, part.Industry, StringComparison.Ordinal))
                        {
                            foreach (TreeNodeViewModel partTypeVM in industVM.Children)
                            {
                                if (String.Equals(partTypeVM.Name, part.PartType, StringComparison.Ordinal))
                                {
                                    foreach (TreeNodeViewModel partFamilyVM in partTypeVM.Children)
                                    {
                                        if (String.Equals(partFamilyVM.Name, part.PartFamilyName, StringComparison.Ordinal))
                                        {
                                            partFamilyNodeViewModel = partFamilyVM;
                                            break;
                                        }
                                    }

                                    // Once the part type name matches, the search stops even if no
                                    // family matched. The ref then stays null and nothing below
                                    // runs.
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            // When this is non-null, the family node may come from the caller or from the search
            // above.
            if (partFamilyNodeViewModel != null)
            {
                TreeNodeViewModel partTypeNodeViewModel = partFamilyNodeViewModel.Parent;
                partFamilyNodeViewModel.UnRegisterPropertyDataChangedEvent(part);
                partFamilyNodeViewModel.RemoveFromAllParts(part);

                //Remove partFamilyNode view model from its partTypeNode view model if no part left
                int existedPartNum = 0;
                // Only parts not marked Delete count. For example, a family holding one part
                // marked Delete and nothing else counts 0 and is removed.
                foreach (PartViewModel partVM in partFamilyNodeViewModel.AllParts)
                {
                    if (partVM.Status != EditStatus.Delete)
                    {
                        ++existedPartNum;
                    }
                }
                if (existedPartNum == 0)
                {
                    // The part type is selected before its child is removed, so the selection
                    // moves off the node that is about to leave the tree. SelectedNode then finds
                    // the part type.
                    partTypeNodeViewModel.IsSelected = true;
                    partTypeNodeViewModel.Children.Remove(partFamilyNodeViewModel);
                    partTypeNodeViewModel.OnPropertyChanged("Children");
                }
                else
                {
                    // Here SelectedNode is whatever node is selected at this moment, usually the
                    // family that AddPart selected, and its grid is rebuilt without the removed
                    // part.
                    SelectedNode.RegenParts();
                }

                // When the node that ends up selected shows no parts, passing null to
                // RegenSelectedParts resets its selected-part list.
                if (SelectedNode.Parts.Count == 0)
                    SelectedNode.RegenSelectedParts(null);
            }
        }

        /// <summary>
        /// This is a soft delete. The part stays in AllParts with status Delete, so Save can send
        /// the delete to the catalog and RevertDeletePart can restore it. The ref returns the
        /// family node. If no industry, type and family match, nothing changes and the ref is left
        /// as it was.
        /// </summary>
        public void DeletePart(PartViewModel part, ref TreeNodeViewModel partFamilyNodeViewModel)
        {
            if (TreeViewModel.IndustryNodes != null)
            {
                foreach (TreeNodeViewModel industVM in this.TreeViewModel.IndustryNodes)
                {
                    if (String.Equals(industVM.Name, part.Industry, StringComparison.Ordinal))
                    {
                        foreach (TreeNodeViewModel partTypeVM in industVM.Children)
                        {
                            if (String.Equals(partTypeVM.Name, part.PartType, StringComparison.Ordinal))
                            {
                                foreach (TreeNodeViewModel partFamilyVM in partTypeVM.Children)
                                {
                                    if (String.Equals(partFamilyVM.Name, part.PartFamilyName, StringComparison.Ordinal))
                                    {
                                        partFamilyNodeViewModel = partFamilyVM;
                                        // The status is set before counting, so this part is
                                        // already excluded. For example, a family with two parts,
                                        // one of them already deleted, counts 0 after this call
                                        // and its node is removed.
                                        part.Status = EditStatus.Delete;

                                        //Remove partFamilyNode view model from its partTypeNode view model if no part left
                                        int existedPartNum = 0;
                                        foreach (PartViewModel partVM in partFamilyVM.AllParts)
                                        {
                                            if (partVM.Status != EditStatus.Delete)
                                            {
                                                ++existedPartNum;
                                            }
                                        }
                                        if (existedPartNum == 0)
                                        {
                                            partTypeVM.IsSelected = true;
                                            partTypeVM.Children.Remove(partFamilyVM);
                                            partTypeVM.OnPropertyChanged("Children");
                                        }
                                        else
                                        {
                                            SelectedNode.RegenParts();
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undoes DeletePart. The status goes back to the value the caller saved, such as Insert or
        /// Update, so a later Save still treats the part correctly. If the family node was removed
        /// from the tree, that same object is added back. With a null node or no matching industry
        /// and type, nothing changes.
        /// </summary>
        public void RevertDeletePart(PartViewModel part, EditStatus orginalStatus, TreeNodeViewModel partFamilyNodeViewModel)
        {
            if (partFamilyNodeViewModel != null)
            {
                if (TreeViewModel.IndustryNodes != null)
                {
                    foreach (TreeNodeViewModel industVM in this.TreeViewModel.IndustryNodes)
                    {
                        if (String.Equals(industVM.Name, part.Industry, StringComparison.Ordinal))
                        {
                            foreach (TreeNodeViewModel partTypeVM in industVM.Children)
                            {
                                if (String.Equals(partTypeVM.Name, part.PartType, StringComparison.Ordinal))
                                {
                                    bool isAddPartFamilyNode = true;
                                    TreeNodeViewModel updatedPartFamilyNodeViewModel = null;
                                    // A family node of the same name that is still in the tree is
                                    // used instead of the one passed in, and it is not added a
                                    // second time.
                                    foreach (TreeNodeViewModel partFamilyVM in partTypeVM.Children)
                                    {
                                        if (String.Equals(partFamilyVM.Name, part.PartFamilyName, StringComparison.Ordinal))
                                        {
                                            isAddPartFamilyNode = false;
                                            updatedPartFamilyNodeViewModel = partFamilyVM;
                                            break;
                                        }
                                    }

                                    // The status is restored on every matching path, whether or
                                    // not the family node has to be re-added.
                                    part.Status = orginalStatus;
                                    if (isAddPartFamilyNode)
                                    {
                                        updatedPartFamilyNodeViewModel = partFamilyNodeViewModel;
                                        partTypeVM.Children.Add(partFamilyNodeViewModel);
                                        partTypeVM.OnPropertyChanged("Children");
                                    }
                                    if (updatedPartFamilyNodeViewModel != null)
                                    {
                                        // Expanding the part type and selecting the family makes
                                        // the restored part visible in the grid.
                                        partTypeVM.IsExpanded = true;
                                        updatedPartFamilyNodeViewModel.IsSelected = true;
                                    }

                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Undo/Redo

        /// <summary>
        /// Records cmd without running it. The other entry points in this class run Execute first
        /// and record the command only when it returns true.
        /// </summary>
        public void AddCommand(ICommandBase cmd)
        {
            undoRedoManager.AddCommandToHistory(cmd);
        }

        public void Undo()
        {
            undoRedoManager.Undo();
        }

        public void Redo()
        {
            undoRedoManager.Redo();
        }

        /// <summary>
        /// With no catalog open, both CanUndo and CanRedo report false even if history remains.
        /// </summary>
        public bool CanUndo
        {
            get { return catalog != null && undoRedoManager.CanUndo; }
        }

        public bool CanRedo
        {
            get { return catalog != null && undoRedoManager.CanRedo; }
        }

        /// <summary>
        /// The getter is derived: it is true when a catalog is open and either the history can undo
        /// or the extra flag is set. For example, after one cell edit, setting IsDirty to false
        /// still reads true until Save purges the history. Every set raises the notification, even
        /// when the value is unchanged.
        /// </summary>
        public bool IsDirty
        {
            get { return catalog != null && (undoRedoManager.CanUndo || isDirty); }
            set
            {
                isDirty = value;
                OnPropertyChanged("IsDirty");
            }
        }

        public bool IsCatalogOpened
        {
            get { return (catalog != null); }
        }

        /// <summary>
        /// Deleting needs an open catalog, a tree with industries, a selected node and at least one
        /// part selected in that node's grid.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                if (catalog == null ||
                    this.TreeViewModel == null ||
                    this.TreeViewModel.IndustryNodes == null ||
                    this.SelectedNode == null ||
                    this.SelectedNode.SelectedParts.Count == 0)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Changing a part's family needs everything CanDelete checks except selected parts, and it
        /// needs a current part instead.
        /// </summary>
        public bool CanChangePartFamily
        {
            get
            {
                if (catalog == null ||
                    this.TreeViewModel == null ||
                    this.TreeViewModel.IndustryNodes == null ||
                    this.SelectedNode == null ||
                    this.CurrentPart == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// From the tree's context menu, changing a family is allowed only when the selected node
        /// is itself a part family node.
        /// </summary>
        public bool CanChangePartFamilyFromNodeContextMenu
        {
            get
            {
                if (catalog == null ||
                    this.TreeViewModel == null ||
                    this.TreeViewModel.IndustryNodes == null ||
                    this.SelectedNode == null)
                {
                    return false;
                }

                return (this.SelectedNode.NodeType == TreeNodeType.PartFamilyNode);
            }
        }

        public bool CanImportPart
        {
            get
            {
                return (catalog != null &&
                    this.TreeViewModel != null);
            }
        }

        /// <summary>
        /// Searching needs at least one industry node. Catalog raises this property when it
        /// changes, so bindings update when a catalog opens.
        /// </summary>
        public bool CanSearch
        {
            get
            {
                return (catalog != null &&
                    this.TreeViewModel != null &&
                    this.TreeViewModel.IndustryNodes.Count > 0);
            }
        }

        /// <summary>
        /// This runs on every history change from undoRedoManager. It notifies only CanUndo and
        /// CanRedo; IsDirty is not raised here.
        /// </summary>
        void undoRedoManager_StateChanged(object sender, System.EventArgs e)
        {
            OnPropertyChanged("CanUndo");
            OnPropertyChanged("CanRedo");
        }

        #endregion

        #region Operation of Catalog

        /// <summary>
        /// Reopening the path already open, compared case-insensitively, returns true without
        /// reloading and leaves isReadOnly untouched. Otherwise isReadOnly reports the mode the
        /// catalog was loaded in. Every failure is logged and rethrown to the caller. False comes
        /// back only when the service returns a null catalog.
        /// </summary>
        public bool OpenCatalog(ref bool isReadOnly, string catalogFileName)
        {
            try
            {
                if (this.catalog != null && String.Equals(catalogFileName, this.catalog.CatalogFilePath, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                // A missing file is turned into CaMgdInvalidFilePathException, so it is logged and
                // rethrown by the matching handler below.
                if (!File.Exists(catalogFileName))
                {
                    throw new CaMgdInvalidFilePathException(catalogFileName);
                }
                CaMgdCatalogService service = CaMgdCatalogService.Instance;
                CaMgdCatalog theCatalog = null;
                // A file with the read-only attribute is loaded read-only straight away, with no
                // writable attempt.
                if ((File.GetAttributes(catalogFileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    theCatalog = service.LoadCatalog(catalogFileName, true);
                    isReadOnly = true;
                }
                else
                {
                    // If the writable load throws CaMgdAccessViolationException, the file is
                    // loaded again read-only. If that second load fails, the exception goes to the
                    // outer handlers.
                    try
                    {
                        theCatalog = service.LoadCatalog(catalogFileName, false);
                        isReadOnly = false;
                    }
                    catch (CaMgdAccessViolationException e)
                    {
                        EditorHelper.LogErrorTrace(e.Message);
                        // file may be opened by other process, open it as readonly mode
                        theCatalog = service.LoadCatalog(catalogFileName, true);
                        isReadOnly = true;
                    }
                }

                if (theCatalog != null)
                {
                    // The old catalog must be released before the assignment below, because
                    // ReleaseCatalog works on the current catalog field.
                    ReleaseCatalog();
                    this.Catalog = theCatalog;
                    IsReadOnlyCatalog = isReadOnly;
                    // The purged commands refer to nodes of the previous tree, which assigning
                    // Catalog has just replaced.
                    this.undoRedoManager.PurgeAllCommands();
                    return true;
                }
            }
            catch (CaMgdInvalidFilePathException e)
            {
                // Each typed handler builds a message, logs the exception text and rethrows, so
                // the caller decides how to report the failure.
                StringBuilder msg = new StringBuilder();
                msg.AppendLine(String.Format(Resources.MsgCatalogFileOpenFailed, catalogFileName));
                msg.Append(Resources.MsgCatalogFileInvalidPath);
                EditorHelper.LogErrorTrace(e.Message);
                throw e;
            }
            catch (CaMgdFileAccessException e)
            {
                StringBuilder msg = new StringBuilder();
                msg.AppendLine(Resources.MsgCatalogFileOpenFailed);
                msg.Append(Resources.MsgCatalogFileAccess);
                EditorHelper.LogErrorTrace(e.Message);
                throw e;

            }
            catch (CaMgdAccessViolationException e)
            {
                StringBuilder msg = new StringBuilder();
                msg.AppendLine(Resources.MsgCatalogFileOpenFailed);
                msg.Append(Resources.MsgCatalogFileAccessViolation);
                EditorHelper.LogErrorTrace(e.Message);
                throw e;
            }
            catch (Exception e)
            {
                EditorHelper.LogErrorTrace(e.Message);
                throw e;
            }
            // This is reached only when the service returned a null catalog without throwing.
            return false;
        }

        void Save(object catalog)
        {
            // must enable this check to avoid NULL exception due to run into "Save" function abnormally
            var viewModel = (((dynamic)catalog).ProgressDialogViewModel) as ProgressDialogViewModel;
            // The argument is the anonymous object built in SaveCatalog, so its members are read
            // through dynamic. Their names must match Catalog, ProgressDialogViewModel and Dialog
            // there. Here e is the catalog being written.
            var e = (((dynamic)catalog).Catalog) as CaMgdCatalog;
            var dlg = (((dynamic)catalog).Dialog) as ProgressDialog;
            if (e == null || viewModel == null || dlg == null)
            {
                dlg.DialogResult = false;
                return;
            }

            // Under multi-thread scenario, the TreeView is maybe null now.
            if (TreeViewModel != null && TreeViewModel.IndustryNodes != null)
            {
                // These three lists keep the parts of each status, so that after a failure their
                // statuses can be put back.
                List<PartViewModel> insertPartVMList = new List<PartViewModel>();
                List<PartViewModel> deletePartVMList = new List<PartViewModel>();
                List<PartViewModel> updatePartVMList = new List<PartViewModel>();
                // This maps industry name to part type name to one delete filter, with only types
                // that have catalog PIDs to delete getting an entry.
                Dictionary<string, Dictionary<string, CaMgdFilters>> deletePartFilters = new Dictionary<string, Dictionary<string, CaMgdFilters>>();
                try
                {
                    foreach (TreeNodeViewModel industry in TreeViewModel.IndustryNodes)
                    {
                        // Dictionary.Add throws on a repeated industry name, which sends control
                        // to the catch below.
                        deletePartFilters.Add(industry.Name, new Dictionary<string, CaMgdFilters>());
                        foreach (TreeNodeViewModel partType in industry.Children)
                        {
                            // Part types never touched, or with no loaded AllParts, have nothing
                            // to save.
                            if (!partType.HasTouched || partType.AllParts == null)
                            {
                                continue;
                            }

                            // Collects the PIDs of this part type's parts that are to be deleted
                            // from the catalog, so that one IsAnyValueIn filter per type can
                            // delete them all.
                            List<CaMgdContentValue> pKeyList = new List<CaMgdContentValue>();
                            foreach (PartViewModel partVM in partType.AllParts)
                            {
                                // Parts with any other status, such as NoneEdit, are not sorted
                                // into any list and are not saved.
                                switch (partVM.Status)
                                {
                                    case EditStatus.Delete:
                                        deletePartVMList.Add(partVM);
                                        // A part that was added and deleted in this session is not
                                        // in the catalog file, so it gives no PID. It is still put
                                        // in deletePartVMList, so it is removed from the tree
                                        // after a commit.
                                        if (!partVM.IsNewAgainstCatalog)
                                        {
                                            pKeyList.Add(new CaMgdContentValue(partVM.PID));
                                        }
                                        break;
                                    case EditStatus.Insert:
                                        insertPartVMList.Add(partVM);
                                        break;
                                    case EditStatus.Update:
                                        updatePartVMList.Add(partVM);
                                        break;
                                }
                            }
                            if (pKeyList.Count > 0)
                            {
                                CaMgdFilters filters = new CaMgdFilters();
                                // The filter matches every row whose PId column equals any
                                // collected PID.
                                filters.AddFilter(CaMgdFilterFactory.CreateFilter(CaMgdFilterType.IsAnyValueIn,
                                    CaMgdSchemaConstants.PId, pKeyList));
                                deletePartFilters[industry.Name].Add(partType.Name, filters);
                            }
                        }
                    }
                    // All writes below run inside the one change named "transaction", which is
                    // committed or rolled back as a whole.
                    e.StartNewChange("transaction");
                    // All deletes count as a single progress step. For example, 3 deletes, 2
                    // updates and 1 insert give total 4, so the bar reads 25 after the deletes.
                    // With no edits, total is 0, no progress update runs, and the change is still
                    // committed.
                    double total = (deletePartVMList.Count > 0 ? 1 : 0) + updatePartVMList.Count + insertPartVMList.Count;
                    double processed = 0.0;

                    // Deletes run before inserts and updates. An empty filter map, when every
                    // deleted part was new, makes no catalog call.
                    if (deletePartVMList.Count > 0)
                    {
                        foreach (string industryName in deletePartFilters.Keys)
                        {
                            foreach (string partTypeName in deletePartFilters[industryName].Keys)
                            {
                                // Every entry in the map was added with a filter holding at least
                                // one PID.
                                Debug.Assert(deletePartFilters[industryName][partTypeName] != null);
                                if (!e.DeletePart(industryName, partTypeName,
                                    deletePartFilters[industryName][partTypeName]))
                                {
                                    throw new InvalidOperationException(Resources.TransDelete);
                                }

                            }
                        }
                        processed += 1.0;
                        // This runs on a pool thread, so the progress value is set through the
                        // dialog's dispatcher. Invoke waits for the UI thread, so the closure
                        // reads the current value of processed.
                        dlg.Dispatcher.Invoke(new Action(() =>
                        {
                            viewModel.Value = processed * 100 / total;
                        }));
                    }
                    foreach (PartViewModel partVM in insertPartVMList)
                    {
                        CaMgdPart part = partVM.Part;
                        // Each insert gets the folder from GetCatalogTempPath for this catalog. A
                        // false result throws, which ends the save in the catch.
                        if (!e.InsertPart(ref part, GetCatalogTempPath()))
                        {
                            throw new InvalidOperationException(Resources.TransInsert);
                        }
                        // The status is cleared right away. If a later step fails, the catch puts
                        // it back to Insert.
                        partVM.Status = EditStatus.NoneEdit;

                        //We need to reset this flag because this part may be imported several times
                        partVM.IsNewAgainstCatalog = false;

                        processed += 1.0;
                        dlg.Dispatcher.Invoke(new Action(() =>
                        {
                            viewModel.Value = processed * 100 / total;
                        }));
                    }
                    // Updates run last. A false result from UpdatePart throws like the other
                    // steps.
                    foreach (PartViewModel partVM in updatePartVMList)
                    {
                        if (!e.UpdatePart(partVM.Part))
                        {
                            throw new InvalidOperationException(Resources.TransUpdate);
                        }
                        partVM.Status = EditStatus.NoneEdit;
                        processed += 1.0;
                        dlg.Dispatcher.Invoke(new Action(() =>
                        {
                            viewModel.Value = processed * 100 / total;
                        }));
                    }
                    // The commit happens only after every delete, insert and update has succeeded.
                    e.CommitChanges("transaction");

                    // After a commit the history is purged, so undo cannot step back across a
                    // save, and IsDirty then reads false.
                    undoRedoManager.PurgeAllCommands();
                    this.IsDirty = false;
                    // Committed deletions are now removed from the in-memory tree.
                    foreach (TreeNodeViewModel industry in TreeViewModel.IndustryNodes)
                    {
                        foreach (TreeNodeViewModel partType in industry.Children)
                        {
                            if (!partType.HasTouched || partType.AllParts == null)
                            {
                                continue;
                            }

                            foreach (TreeNodeViewModel partFamily in partType.Children)
                            {
                                // The loop walks backwards so RemoveAt does not shift entries not
                                // yet visited. For example, with 3 parts where indexes 0 and 2 are
                                // deleted, index 2 is removed first, then index 0.
                                for (int i = partFamily.AllParts.Count - 1; i >= 0; i--)
                                {
                                    if (partFamily.AllParts[i].Status == EditStatus.Delete)
                                    {
                                        partFamily.AllParts.RemoveAt(i);
                                    }
                                }
                            }
                            // Clearing the part type's AllParts makes the next Save skip this
                            // type, through the null check above, until AllParts is filled again.
                            partType.AllParts = null;
                        }
                    }
                    // Setting DialogResult true closes the modal dialog, and ShowDialog in
                    // SaveCatalog then returns true.
                    dlg.Dispatcher.Invoke(new Action(() =>
                    {
                        dlg.DialogResult = true;
                    }));
                }
                catch (Exception ex)
                {
                    // The named change is rolled back. Statuses are then restored, because the
                    // insert and update loops may already have set some parts to NoneEdit.
                    e.RollbackChanges("transaction");
                    EditorHelper.LogErrorTrace(ex.Message);

                    // Roll back the editing states for all affected parts
                    foreach (PartViewModel partVM in insertPartVMList)
                    {
                        // Each part gets back the status it had when it was sorted, so a retried
                        // Save puts it in the same list again.
                        partVM.Status = EditStatus.Insert;
                    }
                    foreach (PartViewModel partVM in deletePartVMList)
                    {
                        partVM.Status = EditStatus.Delete;
                    }
                    foreach (PartViewModel partVM in updatePartVMList)
                    {
                        partVM.Status = EditStatus.Update;
                    }
                    dlg.Dispatcher.Invoke(new Action(() =>
                    {
                        dlg.DialogResult = false;
                    }));
                }
            }
        }

        /// <summary>
        /// Returns false for a null catalog or when the dialog reports false. The edits in the tree
        /// are written into sourceCatalog, which may be a clone as in SaveAsCatalog.
        /// </summary>
        private bool SaveCatalog(CaMgdCatalog sourceCatalog)
        {
            if (sourceCatalog == null)
                return false;

            // The view model created here is read back through dlg.DataContext, so the worker
            // updates the same object the dialog shows.
            ProgressDialog dlg = new ProgressDialog(
                new ProgressDialogViewModel(Resources.SaveProgressDialogText));

            // Save is queued on a pool thread before the dialog opens. The worker ends the save by
            // setting DialogResult through the dialog's dispatcher.
            ThreadPool.QueueUserWorkItem(Save, new { Catalog = sourceCatalog, ProgressDialogViewModel = dlg.DataContext, Dialog = dlg });
            // ShowDialog blocks this caller but keeps the UI thread pumping, so the worker's
            // Dispatcher.Invoke calls can run while it is open.
            var r = dlg.ShowDialog();
            // Only an explicit false fails; a null result from ShowDialog is treated as success.
            if (r == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the application's folder under the system temp path, plus a subfolder named after
        /// the open catalog's file, creating each if missing. For example, with a CatalogName whose
        /// file name is Pipes, the result is the temp path, then the application folder, then
        /// Pipes.
        /// </summary>
        public string GetCatalogTempPath()
        {
            string catalogName = Path.GetFileNameWithoutExtension(CatalogName);
            string tempPath = Path.Combine(Path.GetTempPath(), ConstStringDefinition.APPLICATION_NAME);

            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            // Catalogs with the same file name in different folders end up sharing this subfolder.
            tempPath = Path.Combine(tempPath, catalogName);
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            return tempPath;
        }

        /// <summary>
        /// Deletes the whole application temp folder with everything in it, including the folders
        /// of every catalog. Any failure is logged and swallowed.
        /// </summary>
        public void DeleteTemporaryContentLibrary()
        {
            try
            {
                // if the catalog file has been opened, try to delete the temp dir under temp folder "CatalogEditor"
                string tempPath = Path.Combine(Path.GetTempPath(), ConstStringDefinition.APPLICATION_NAME);
                // The true argument makes Directory.Delete recurse through subfolders and files.
                if (Directory.Exists(tempPath))
                    Directory.Delete(tempPath, true);
            }
            catch (Exception e)
            {
                EditorHelper.LogErrorTrace(e.Message);
            }
        }

        /// <summary>
        /// Saves into the open catalog. With no catalog open, the private overload returns false
        /// right away.
        /// </summary>
        public bool SaveCatalog()
        {
            if (!SaveCatalog(catalog))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the service to release the catalog but leaves the field set. It returns true when
        /// no catalog is open, and false only when the release throws.
        /// </summary>
        public bool ReleaseCatalog()
        {
            if (catalog != null)
            {
                try
                {
                    // OpenCatalog and SaveAsCatalog call this before assigning a new catalog.
                    CaMgdCatalogService.Instance.ReleaseCatalog(catalog);
                }
                catch (Exception exc)
                {
                    EditorHelper.LogErrorTrace(exc.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Saving to the current name, compared case-insensitively, is an ordinary save. Otherwise
        /// the open catalog is cloned to the target path, the pending edits are saved into the
        /// clone, and the clone becomes the open catalog. On failure the original stays open with
        /// its edits still pending.
        /// </summary>
        public bool SaveAsCatalog(string targetCatalogName)
        {
            if (String.Equals(targetCatalogName, CatalogName, StringComparison.OrdinalIgnoreCase))
            {
                return SaveCatalog();
            }
            // The clone is made before saving, so the edits are written into the new file.
            CaMgdCatalog cloneCatalog = CaMgdCatalogService.Instance.CloneCatalog(targetCatalogName, catalog);
            if (cloneCatalog == null || !SaveCatalog(cloneCatalog))
            {
                return false;
            }

            // The old catalog is released only after the clone has been saved.
            ReleaseCatalog();
            // Assigning the clone rebuilds the mediator and tree from the new file and updates
            // CatalogName.
            this.Catalog = cloneCatalog;
            this.IsDirty = false;
            // The window title becomes the main window title text, then " - ", then the target
            // path.
            this.Title = string.Format("{0} - {1}", Resources.TitleMainWindow, targetCatalogName);

            return true;
        }

        /// <summary>
        /// Rebuilds the tree from the current mediator, purges the history and tries to restore the
        /// previous selection by name.
        /// </summary>
        public void RefreshCatalog()
        {
            // This must be read before TreeViewModel is replaced, because SelectedNode looks in
            // the current tree.
            TreeNodeViewModel selectedNodeVM = this.SelectedNode;
            string industryValue = null;
            string partTypeValue = null;
            string partFamilyValue = null;

            // The path of the selected node is captured by name before the tree is rebuilt,
            // because the old node objects are thrown away; with no selection nothing is captured.
            if (selectedNodeVM != null)
            switch (selectedNodeVM.NodeType)
            {
                case TreeNodeType.IndustryNode:
                    industryValue = selectedNodeVM.Name;
                    break;
                case TreeNodeType.PartTypeNode:
                    industryValue = selectedNodeVM.Parent.Name;
                    partTypeValue = selectedNodeVM.Name;
                    break;
                case TreeNodeType.PartFamilyNode:
                    industryValue = selectedNodeVM.Parent.Parent.Name;
                    partTypeValue = selectedNodeVM.Parent.Name;
                    partFamilyValue = selectedNodeVM.Name;
                    break;
            }
            // The new tree is built from the same mediator and display settings, and it gets the
            // same cell-change subscription as in Catalog.
            this.TreeViewModel = new TreeViewViewModel(this.CatalogMediator, this.AttributeDisplayViewModel);
            this.TreeViewModel.PropertyDataChangedEvent += new PropertyDataChanged(part_PropertyDataChangedEvent);

            // The history is purged because its commands refer to nodes of the tree that was just
            // discarded.
            undoRedoManager.PurgeAllCommands();

            OnPropertyChanged("TreeViewModel");

            // The saved path is walked by exact name. Each matched level is expanded and the
            // deepest matched node is selected. If the family is gone, its part type is expanded
            // but nothing is selected.
            if (!string.IsNullOrEmpty(industryValue))
            {
                foreach (TreeNodeViewModel industVM in this.TreeViewModel.IndustryNodes)
                {
                    if (String.Equals(industVM.Name, industryValue, StringComparison.Ordinal))
                    {
                        industVM.IsExpanded = true;

                        // With no part type saved, the industry itself was selected, so it is
                        // selected again.
                        if (!string.IsNullOrEmpty(partTypeValue))
                        {
                            foreach (TreeNodeViewModel partTypeVM in industVM.Children)
                            {
                                if (String.Equals(partTypeValue, partTypeVM.Name, StringComparison.Ordinal))
                                {
                                    partTypeVM.IsExpanded = true;
                                    if (!string.IsNullOrEmpty(partFamilyValue))
                                    {
                                        foreach (TreeNodeViewModel partFamilyVM in partTypeVM.Children)
                                        {
                                            if (String.Equals(partFamilyValue, partFamilyVM.Name, StringComparison.Ordinal))
                                            {
                                                partFamilyVM.IsSelected = true;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        partTypeVM.IsSelected = true;
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            industVM.IsSelected = true;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The command runs first and is recorded only when Execute returns true, so a change that
        /// does nothing leaves the history unchanged.
        /// </summary>
        public void ChangePartFamilyByGroup(string oldValue, string newValue, TreeNodeViewModel selectedNode)
        {
            ChangePartFamilyByGroupCommand changePartFamilyByGroup = new ChangePartFamilyByGroupCommand(oldValue, newValue, selectedNode);
            if (changePartFamilyByGroup.Execute())
            {
                undoRedoManager.AddCommandToHistory(changePartFamilyByGroup);
            }
        }

        public void ChangePartFamilyByPart(string oldValue, string newValue, TreeNodeViewModel selectedNode, PartViewModel part)
        {
            // This command is built from this view model and the part. It is recorded only when it
            // succeeds.
            ChangePartFamilyByPartCommand changePartFamily = new ChangePartFamilyByPartCommand(oldValue, newValue, this, part);
            if (changePartFamily.Execute())
            {
                undoRedoManager.AddCommandToHistory(changePartFamily);
            }
        }

        /// <summary>
        /// The fill applies newValue to one column of the given rows in the current SelectedNode,
        /// and it is undoable only when Execute returns true.
        /// </summary>
        public void DragFilledInDataGrid(IList<DataGridRowViewModelBase> rows, string columnName, string newValue)
        {
            DragFilledInDataGridCommand dragFillCommand =
                new DragFilledInDataGridCommand(rows, columnName, newValue, this.SelectedNode);
            if (dragFillCommand.Execute())
            {
                undoRedoManager.AddCommandToHistory(dragFillCommand);
            }
        }

        //This method will refresh part/CP, and then update the TreeView and part/CP view
        public void RefreshReferenceDataForCachedPart(bool? isRefreshed)
        {
            // Only an explicit true refreshes the reference values. Null and false skip to the
            // grid regen below.
            if (isRefreshed == true)
            {
                foreach (var tn in this.TreeViewModel.IndustryNodes)
                {
                    //Refresh part
                    PartRowDefinition partRowDefViewModel;
                    foreach (var tnC in tn.Children)
                    {
                        // For each part type under the industry, the reference-key columns of its
                        // part row definition reload their values.
                        partRowDefViewModel = CatalogMediator.GetPartRowDefinition(tn.Name, tnC.Name);
                        foreach (var cl in partRowDefViewModel.Columns)
                        {
                            if (cl.CaMgdPartAttributeDefinition.IsReferenceKey)
                            {
                                cl.RefreshReferenceValues();
                            }
                        }
                    }

                    //Refresh CP
                    PartRowDefinition cpRowDefViewModel = CatalogMediator.GetConnectionPointRowDefinition(tn.Name);
                    // The connection point row definition is per industry, so it is refreshed once
                    // for each industry.
                    foreach (var cl in cpRowDefViewModel.Columns)
                    {
                        if (cl.CaMgdPartAttributeDefinition.IsReferenceKey)
                        {
                            cl.RefreshReferenceValues();
                        }
                    }
                }
            }

            //Update the grid
            if (this.SelectedNode != null)
            {
                // The selected node's grid is regenerated in every case when a node is selected.
                this.SelectedNode.RegenParts();
            }
        }

        /// <summary>
        /// Checks the catalog file first, then parts edited in memory. warningMsg is always set:
        /// the warning text when a reference is found, otherwise an empty string.
        /// </summary>
        public bool IsReferencedByPart(ref string warningMsg, string referenceTableName, int ID)
        {
            // The catalog is asked with the ID as a content value. The in-memory check below
            // compares its ToString form; for example, 42 becomes "42".
            if (catalog.IsReferenced(referenceTableName, new CaMgdContentValue(ID)))
            {
                warningMsg = Resources.MsgCannotRemovedWarning;
                return true;
            }
            else if (IsReferencedByPart(referenceTableName, ID.ToString()))
            {
                warningMsg = Resources.MsgCannotRemovedWarning;
                return true;
            }
            else
            {
                warningMsg = string.Empty;
                return false;
            }
        }

        #endregion

        #region Search TreeNode

        /// <summary>
        /// SearchText is read by SearchTreeNodeCommand. Changing it does not reset the search walk;
        /// the command's existing comment covers how that plays out.
        /// </summary>
        public string SearchText
        {
            get { return searchText; }
            set
            {
                if (!String.Equals(searchText, value, StringComparison.Ordinal))
                {
                    searchText = value;
                    this.OnPropertyChanged("SearchText");
                }
            }
        }

        /// <summary>
        /// A lazy walk over the tree in industry, part type, family order that yields each node
        /// whose display name contains the search text, compared after upper-casing both. It reads
        /// searchText directly, so it must not be null; the command checks for that first.
        /// </summary>
        IEnumerable<TreeNodeViewModel> Search()
        {
            foreach (TreeNodeViewModel industryVM in TreeViewModel.IndustryNodes)
            {
                if (industryVM.DisplayName.ToUpper().Contains(searchText.ToUpper()))
                {
                    yield return industryVM;
                }

                foreach (TreeNodeViewModel partTypeVM in industryVM.Children)
                {
                    if (partTypeVM.DisplayName.ToUpper().Contains(searchText.ToUpper()))
                    {
                        yield return partTypeVM;
                    }
                    foreach (TreeNodeViewModel partFamilyNameVM in partTypeVM.Children)
                    {
                        if (partFamilyNameVM.DisplayName.ToUpper().Contains(searchText.ToUpper()))
                        {
                            yield return partFamilyNameVM;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Collections that detect changes throw InvalidOperationException from MoveNext once they
        /// are modified during a walk. That is treated like the end of the matches, so the search
        /// restarts on the current tree.
        /// </summary>
        private static bool TryMoveNext(IEnumerator<TreeNodeViewModel> enumerator)
        {
            try
            {
                return enumerator.MoveNext();
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>
        /// The command is created on first read and then reused, so the lambda and the enumerator
        /// field last for the life of the instance.
        /// </summary>
        public ICommand SearchTreeNodeCommand
        {
            get
            {
                if (searchTreeNodeCommand == null)
                {
                    searchTreeNodeCommand = new RelayCommand(() =>
                    {
                        // Null or empty text does nothing and leaves the walk where it was.
                        if (string.IsNullOrEmpty(SearchText))
                        {
                            return;
                        }

                        // Each run moves to the next match; once the matches run out, the search
                        // starts again from the first match, so repeated runs cycle. An enumerator
                        // that is still mid-walk keeps running against the old tree and old text
                        // until it runs out or the tree's collections change under it.
                        if (matchingTreeNodeEnumerator == null || !TryMoveNext(matchingTreeNodeEnumerator))
                        {
                            // A fresh walk reads the current TreeViewModel and SearchText.
                            matchingTreeNodeEnumerator = Search().GetEnumerator();
                            matchingTreeNodeEnumerator.MoveNext();
                        }

                        // When nothing matches, the fresh iterator never yields and Current stays
                        // null, so no node is selected.
                        TreeNodeViewModel cur = matchingTreeNodeEnumerator.Current;
                        if (cur != null)
                        {
                            // Only the direct parent is expanded. For a family node, its industry
                            // keeps its current expanded state.
                            if (cur.Parent != null)
                            {
                                cur.Parent.IsExpanded = true;
                            }
                            cur.IsSelected = true;
                        }
                    });
                }
                return searchTreeNodeCommand;
            }
        }

        #endregion

        /// <summary>
        /// Writes the display and application settings objects back to their XML files. These are
        /// the same objects the settings view models were built with.
        /// </summary>
        public void SaveAppSettings()
        {
            XmlUtility<CatalogAttributeDisplayConfig>.Serialize(this.displayConfig,
                    EditorHelper.CatalogAttributeDisplayConfigFilePath);
            XmlUtility<CatalogEditorAppConfig>.Serialize(this.appConfig,
                    EditorHelper.CatalogEditorAppConfigFilePath);
        }

        /// <summary>
        /// The indexer overwrites any command already registered under the same key instead of
        /// throwing.
        /// </summary>
        public void AddBindingCommand(CommandKey key, ICommand command)
        {
            bindingCommands[key] = command;
        }
        /// <summary>
        /// Each command property returns the command registered under its key, or null until
        /// AddBindingCommand registers one.
        /// </summary>
        public ICommand RemovePartCommand
        {
            get
            {
                if (bindingCommands.ContainsKey(CommandKey.RemovePartCommand))
                {
                    return bindingCommands[CommandKey.RemovePartCommand];
                }
                return null;
            }
        }
        public ICommand AddPartCommand
        {
            get
            {
                if (bindingCommands.ContainsKey(CommandKey.AddPartCommand))
                {
                    return bindingCommands[CommandKey.AddPartCommand];
                }
                return null;
            }
        }
        public ICommand ChangePartFamilyByPartCommand
        {
            get
            {
                if (bindingCommands.ContainsKey(CommandKey.ChangePartFamilyByPartCommand))
                {
                    return bindingCommands[CommandKey.ChangePartFamilyByPartCommand];
                }
                return null;
            }
        }
        public ICommand DeletePartFamilyCommand
        {
            get
            {
                if (bindingCommands.ContainsKey(CommandKey.DeletePartFamilyCommand))
                {
                    return bindingCommands[CommandKey.DeletePartFamilyCommand];
                }
                return null;
            }
        }
        public ICommand BeginRenamePartFamilyCommand
        {
            get
            {
                if (bindingCommands.ContainsKey(CommandKey.BeginRenamePartFamilyCommand))
                {
                    return bindingCommands[CommandKey.BeginRenamePartFamilyCommand];
                }
                return null;
            }
        }
        public ICommand DataGridCellCopyCommand
        {
            get
            {
                if (bindingCommands.ContainsKey(CommandKey.DataGridCellCopyCommand))
                {
                    return bindingCommands[CommandKey.DataGridCellCopyCommand];
                }
                return null;
            }
        }
        public ICommand DataGridCellPasteCommand
        {
            get
            {
                if (bindingCommands.ContainsKey(CommandKey.DataGridCellPasteCommand))
                {
                    return bindingCommands[CommandKey.DataGridCellPasteCommand];
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the names of the families under the given industry and part type, in tree order,
        /// compared by exact name. The list is empty when either one is not found.
        /// </summary>
        public List<string> GetPartFamilyNames(string industryName, string partTypeName)
        {
            List<string> partFamilyNames = new List<string>();

            // A null industry list gives the empty list rather than an error.
            if (this.TreeViewModel.IndustryNodes != null)
            {
                foreach (TreeNodeViewModel industNodeVM in this.TreeViewModel.IndustryNodes)
                {
                    if (string.Equals(industNodeVM.Name, industryName, StringComparison.Ordinal))
                    {
                        foreach (TreeNodeViewModel partTypeNodeVM in industNodeVM.Children)
                        {
                            if (string.Equals(partTypeNodeVM.Name, partTypeName, StringComparison.Ordinal))
                            {
                                foreach (TreeNodeViewModel partFamilyNodeVM in partTypeNodeVM.Children)
                                {
                                    partFamilyNames.Add(partFamilyNodeVM.Name);
                                }
                                // The search stops at the first matching part type.
                                break;
                            }
                        }
                        // The first matching industry ends the search, even when none of its part
                        // types matched.
                        break;
                    }
                }
            }
            return partFamilyNames;
        }

        #region Private Methods

        /// <summary>
        /// Scans edited parts in the tree for a reference-key column pointing at referenceTableName
        /// whose value equals referenceID. Unedited parts are skipped, because the public overload
        /// asks the catalog itself first. Any exception is logged and the result is false.
        /// </summary>
        private bool IsReferencedByPart(string referenceTableName, string referenceID)
        {
            if (this.TreeViewModel != null &&
                this.TreeViewModel.IndustryNodes != null)
            {
                // Every lookup below runs inside the try, so a failure reading a row definition or
                // a property value counts as not referenced.
                try
                {
                    foreach (TreeNodeViewModel industNodeVM in this.TreeViewModel.IndustryNodes)
                    {
                        foreach (TreeNodeViewModel partTypeNodeVM in industNodeVM.Children)
                        {
                            // Columns are taken from the part row definition of this industry and
                            // part type. Only reference-key columns with foreign-key info naming
                            // the table are checked.
                            PartRowDefinition partRowDefViewModel =
                                CatalogMediator.GetPartRowDefinition(industNodeVM.Name, partTypeNodeVM.Name);
                            foreach (PartColumnDefinitionViewModel cl in partRowDefViewModel.Columns)
                            {
                                if (cl.CaMgdPartAttributeDefinition.IsReferenceKey)
                                {
                                    // A reference-key column with no foreign-key info cannot name
                                    // a table, so it is skipped.
                                    if (cl.CaMgdPartAttributeDefinition.ForeignKeyInfo == null)
                                        continue;

                                    if (String.Equals(cl.CaMgdPartAttributeDefinition.ForeignKeyInfo.ReferencedTable,
                                        referenceTableName, StringComparison.Ordinal))
                                    {
                                        if (partTypeNodeVM.AllParts != null)
                                        {
                                            foreach (PartViewModel part in partTypeNodeVM.AllParts)
                                            {
                                                // Parts with status NoneEdit are skipped. Inserted,
                                                // updated and deleted parts are all checked.
                                                if (part.Status == EditStatus.NoneEdit)
                                                    continue;

                                                //Check the part
                                                if (string.Equals(part.Properties[cl.Name], referenceID, StringComparison.Ordinal))
                                                    return true;
                                            }
                                        }
                                    }
                                }
                            }

                            //Check the CP definition
                            PartRowDefinition cpRowDefViewModel =
                                CatalogMediator.GetConnectionPointRowDefinition(industNodeVM.Name);

                            // The connection point columns are re-read for each part type, but
                            // they depend only on the industry. For each edited part in this type,
                            // each of its connection points is compared on the matching column.
                            foreach (PartColumnDefinitionViewModel cl in cpRowDefViewModel.Columns)
                            {
                                if (cl.CaMgdPartAttributeDefinition.IsReferenceKey)
                                {
                                    if (cl.CaMgdPartAttributeDefinition.ForeignKeyInfo == null)
                                        continue;

                                    if (String.Equals(cl.CaMgdPartAttributeDefinition.ForeignKeyInfo.ReferencedTable,
                                        referenceTableName, StringComparison.Ordinal))
                                    {
                                        if (partTypeNodeVM.AllParts != null)
                                        {
                                            foreach (PartViewModel part in partTypeNodeVM.AllParts)
                                            {
                                                if (part.Status == EditStatus.NoneEdit)
                                                    continue;

                                                //Check the CPs
                                                foreach (ConnectionPointViewModel cp in part.ConnectionPoints)
                                                {
                                                    // Values are compared as strings with ordinal
                                                    // comparison, so "42" does not match "042".
                                                    if (String.Equals(cp.Properties[cl.Name], referenceID, StringComparison.Ordinal))
                                                        return true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    EditorHelper.LogErrorTrace(e.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// Turns one cell change from the tree into an undoable ModifyCellCommand, using the
        /// property name and the old and new values from the event.
        /// </summary>
        void part_PropertyDataChangedEvent(object sender, PropertyDataChangedArgs e)
        {
            PropertiesViewModel part = sender as PropertiesViewModel;
            // Senders that are not a PropertiesViewModel, or that have IsDisablePropertyChanged
            // set, are ignored, so their changes are not recorded.
            if (part != null && !part.IsDisablePropertyChanged)
            {
                ModifyCellCommand command =
                  new ModifyCellCommand(e.ProperyName, e.OldValue, e.NewValue, part);
                // The command is executed here and recorded only when Execute returns true.
                // Recording raises StateChanged, so CanUndo and IsDirty then read true.
                if (command.Execute())
                {
                    undoRedoManager.AddCommandToHistory(command);
                }
            }
        }
        #endregion

    }

}
