/*
 * Builds the view model for a three-level catalog tree of industry, part type and part family
 * nodes, and the part grid shown for the selected node. A TreeViewViewModel creates one industry
 * node per industry term. Each node's constructor loads its children at once, so the whole tree
 * down to part families exists when construction ends, while parts are loaded per family the first
 * time they are asked for. Part type nodes gather their families' parts into one list, and
 * RegenParts turns that list into the visible Parts by dropping deleted parts and applying column
 * filters. Grid columns are built lazily from the mediator's row definitions and the display
 * configuration, cached on the nodes, and cleared when a column is reordered; part property
 * changes climb to the industry node and leave through the tree view model's event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using CaMgdContentData;
using System.Windows.Controls;
using System.Windows.Data;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// One node of the catalog tree, whose behaviour is chosen by treeNodeType; code that climbs
    /// the tree expects a part type node's parent to be an industry node and a family node's parent
    /// to be a part type node.
    /// </summary>
    public class TreeNodeViewModel : UIContextBase
    {
        /// <summary>
        /// Child nodes, filled once by GetChildrenFromDatabase and never rebuilt, so later load
        /// calls leave this collection unchanged.
        /// </summary>
        TreeNodes children;
        /// <summary>
        /// Parts selected in the grid, kept in step with each part's IsRowSelected flag by
        /// RegenSelectedParts.
        /// </summary>
        ObservableCollection<PartViewModel> selectedParts = new ObservableCollection<PartViewModel>();
        bool isSelected;
        bool isExpanded;
        bool isEditing;
        TreeNodeType treeNodeType;
        CaMgdTermCaption nodeTerm;
        TreeNodeViewModel parentNode;
        /// <summary>
        /// Visible grid rows: allParts minus parts with Delete status and minus parts hidden by
        /// changed column filters; only RegenParts rebuilds it.
        /// </summary>
        PartsCollection parts;
        /// <summary>
        /// Every part of the node, including parts with Delete status; a family fills it through
        /// GetParts, a part type gathers its families' lists into it, and it stays null on industry
        /// nodes.
        /// </summary>
        PartsCollection allParts;
        CatalogAttributeDisplayConfigViewModel attributeDisplayViewModel;
        /// <summary>
        /// Cached part property columns; each non-industry node builds its own, and
        /// ClearPartTypePropertyColumns drops them.
        /// </summary>
        ObservableCollection<DataGridColumn> partPropertiesColumns;
        CatalogMediator catalogMediator;
        /// <summary>
        /// Cached connection point columns, built on the industry node and shared by reference with
        /// its part type and family nodes.
        /// </summary>
        ObservableCollection<DataGridColumn> industryConnectionPointColumns;
        /// <summary>
        /// Column filters keyed by column name; stays null on industry nodes.
        /// </summary>
        Dictionary<string, ColumnFilterViewModel> columnFilters;
        /// <summary>
        /// Maps a column's display name to its column name so GetSpecificColumnFilter can find a
        /// filter by display name.
        /// </summary>
        Dictionary<string, string> columnNameDisplayNameMapping = new Dictionary<string, string>();
        /// <summary>
        /// When false, GetParts starts the family with an empty part list instead of querying the
        /// mediator.
        /// </summary>
        private bool isExistingPartFamily;

        /// <summary>
        /// Raised only on industry nodes, by newPart_PropertyDataChangedEvent, for property changes
        /// reported to any node below them.
        /// </summary>
        public event PropertyDataChanged PropertyDataChangedEvent;

        #region TreeNodeViewModel
        /// <summary>
        /// Builds a node and, through GetChildrenFromDatabase, its subtree: an industry node
        /// creates its part types, each of which creates its families, so every term and family
        /// name is fetched from the mediator during construction.
        /// </summary>
        public TreeNodeViewModel(TreeNodeType treeNodeType, CaMgdTermCaption nodeTerm, CatalogMediator catalogMediator, CatalogAttributeDisplayConfigViewModel attributeDisplayViewModel, TreeNodeViewModel parent = null,bool isExistingPartFamily = true)
        {
            this.isExistingPartFamily = isExistingPartFamily;
            this.treeNodeType = treeNodeType;
            this.nodeTerm = nodeTerm;
            parentNode = parent;
            this.catalogMediator = catalogMediator;
            this.attributeDisplayViewModel = attributeDisplayViewModel;
            this.isEditing = false;
            // Runs after parentNode is set, because a part type node reads its parent's name to
            // fetch family names and InitializeColumnFilter reads parent and grandparent names.
            GetChildrenFromDatabase();
            InitializeColumnFilter();
        }

        /// <summary>
        /// Wraps a plain name in a CaMgdTermCaption; part family nodes are created this way from
        /// family names.
        /// </summary>
        public TreeNodeViewModel(TreeNodeType treeNodeType, string name, CatalogMediator catalogMediator, CatalogAttributeDisplayConfigViewModel attributeDisplayViewModel, TreeNodeViewModel parent = null, bool isExistingPartFamily = true) : this(treeNodeType, new CaMgdTermCaption(name), catalogMediator, attributeDisplayViewModel, parent, isExistingPartFamily)
        {

        }

        public TreeNodeViewModel Parent
        {
            get { return parentNode; }
        }

        public string DisplayName
        {
            get { return nodeTerm.DisplayName; }
            // Only part family nodes can be renamed; on other node types the assignment is ignored
            // and no change is raised.
            set
            {
                if (treeNodeType == TreeNodeType.PartFamilyNode)
                {
                    // The whole caption is replaced, so NodeTerm returns a new object after a
                    // rename.
                    nodeTerm = new CaMgdTermCaption(value);
                    OnPropertyChanged("DisplayName");
                }
            }
        }

        public CaMgdTermCaption NodeTerm
        {
            get
            {
                return nodeTerm;
            }
        }

        public string Name
        {
            get { return nodeTerm.Name; }
        }

        public bool IsEditing
        {
            get
            {
                return isEditing;
            }
            set
            {
                isEditing = value;
                OnPropertyChanged("IsEditing");
            }
        }

        public bool IsExpanded
        {
            get
            {
                return isExpanded;
            }
            set
            {
                if (isExpanded != value)
                {
                    isExpanded = value;
                    OnPropertyChanged("IsExpanded");
                    // Expanding loads children if they are still missing and raises Children;
                    // collapsing only changes the flag.
                    if (value)
                    {
                        GetChildrenFromDatabase();
                        OnPropertyChanged("Children");
                    }
                }

            }
        }

        /// <summary>
        /// Set on a part type node when one of its families first loads its parts in GetParts;
        /// nothing here resets it.
        /// </summary>
        public bool HasTouched { get; private set; }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    OnPropertyChanged("IsSelected");
                    if (value)
                    {
                        // Children are normally built by the constructor already, so this load is
                        // usually a no-op.
                        if (children == null)
                        {
                            GetChildrenFromDatabase();
                        }
                    }
                }
                // RegenParts runs on every assignment of true, even when the node was already
                // selected, so reselecting a node rebuilds its grid rows.
                if (value)
                {
                    RegenParts();
                }
            }
        }

        public TreeNodeType NodeType
        {
            get { return treeNodeType; }
        }

        public ObservableCollection<PartViewModel> SelectedParts
        {
            get { return selectedParts; }
        }

        /// <summary>
        /// Replaces the selection with the PartViewModel items of the given list, or clears it when
        /// the list is null; entries of other types are skipped. If the list has the same count and
        /// contains every part already selected, the selection is taken as unchanged and nothing is
        /// raised. Example: selected {A, B} with a list {B, A} keeps the selection; a list {A, C}
        /// finds only A, so the selection is rebuilt as {A, C}.
        /// </summary>
        public void RegenSelectedParts(IList selectedPartViewModels)
        {
            if (selectedPartViewModels != null)
            {
                if (selectedPartViewModels.Count == selectedParts.Count)
                {
                    List<PartViewModel> tempParts = new List<PartViewModel>();
                    foreach (PartViewModel pvm in selectedParts)
                    {
                        if (selectedPartViewModels.Contains(pvm))
                        {
                            tempParts.Add(pvm);
                        }
                    }
                    if (selectedParts.Count == tempParts.Count)
                    {
                        //the same item, no need to regenerate
                        return;
                    }
                }
            }

            // Clears the row flag on the old selection first, so parts leaving the selection do
            // not stay marked.
            foreach (PartViewModel pvm in selectedParts)
            {
                pvm.IsRowSelected = false;
            }

            selectedParts.Clear();

            if (selectedPartViewModels != null)
            {
                foreach (Object objPvm in selectedPartViewModels)
                {
                    PartViewModel pvm = objPvm as PartViewModel;
                    if (pvm != null)
                    {
                        pvm.IsRowSelected = true;
                        selectedParts.Add(pvm);
                    }
                }
            }
            // Both depend on how many parts are selected, so they are raised after every rebuild.
            OnPropertyChanged("CanDeletePart");
            OnPropertyChanged("CurrentPart");
        }

        /// <summary>
        /// Returns a part only when exactly one is selected; with none or several it is null.
        /// </summary>
        public PartViewModel CurrentPart
        {
            get
            {
                if (selectedParts.Count != 1) return null;
                else return selectedParts[0];
            }
        }

        public TreeNodes Children
        {
            get
            {
                if (children == null)
                {
                    GetChildrenFromDatabase();

                }
                return children;
            }
        }

        public bool IsIconAvailable
        {
            get { return !String.IsNullOrEmpty(ItemIcon); }
        }

        /// <summary>
        /// Pack URIs for the part type and family icons; industry nodes get null, which makes
        /// IsIconAvailable false.
        /// </summary>
        public string ItemIcon
        {
            get
            {
                switch (treeNodeType)
                {
                    case TreeNodeType.PartTypeNode:
                        return "/Autodesk.Aec.Content.CatalogEditor;component/Resources/CatalogEditorPartType.ico";
                    case TreeNodeType.PartFamilyNode:
                        return "/Autodesk.Aec.Content.CatalogEditor;component/Resources/CatalogEditorPartFamily.ico";
                }
                return null;
            }
        }

        /// <summary>
        /// Only family nodes accept a part. It goes into the family list and, when the parent part
        /// type has already gathered its list, into that list too, so both stay in step without a
        /// full regeneration. Reading AllParts for the lock loads the family's parts first if they
        /// were not loaded yet.
        /// </summary>
        public void AddToAllParts(PartViewModel part)
        {
            if (NodeType == TreeNodeType.PartFamilyNode)
            {
                lock (AllParts)
                {
                    allParts.Add(part);
                    //part belongs to its parent as well
                    if (parentNode.allParts != null)
                    {
                        lock (parentNode.allParts)
                        {
                            parentNode.allParts.Add(part);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of AddToAllParts: removes the part from the family list and from the parent part
        /// type's list when that list exists; other node types ignore the call.
        /// </summary>
        public void RemoveFromAllParts(PartViewModel part)
        {
            if (NodeType == TreeNodeType.PartFamilyNode)
            {
                lock (AllParts)
                {
                    allParts.Remove(part);
                    if (parentNode.allParts != null)
                    {
                        lock (parentNode.allParts)
                        {
                            parentNode.allParts.Remove(part);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lazy getter. A part type node builds its list from each family's AllParts, which loads
        /// every family's parts on the first read; a family node loads through GetParts; an
        /// industry node gets no list and returns null.
        /// </summary>
        public PartsCollection AllParts
        {
            get
            {
                if (allParts == null)
                {
                    if (NodeType == TreeNodeType.PartTypeNode)
                    {
                        allParts = new PartsCollection();
                        foreach (TreeNodeViewModel tn in Children)
                        {
                            if (tn.AllParts != null)
                            {
                                lock (tn.allParts)
                                {
                                    foreach (PartViewModel part in tn.allParts)
                                    {
                                        allParts.Add(part);
                                    }
                                }
                            }
                        }
                    }
                    else//part family
                    {
                        GetParts();
                    }
                }
                return allParts;
            }
            // The assigned value is ignored: any assignment drops the cached list so the next read
            // rebuilds it, and raises AllParts.
            set
            {
                allParts = null;
                OnPropertyChanged("AllParts");
            }
        }

        /// <summary>
        /// Returns all parts of the node, deleted ones included, minus the parts hidden by every
        /// changed filter except the given one, so that filter is judged against what the others
        /// leave. A part is hidden when its value in a filter's column equals the Name of a
        /// non-special item listed in the filter's Result, or when the Blanks item is in Result and
        /// the value is null or empty.
        /// </summary>
        public PartsCollection GetFilteredPartsExcept(ColumnFilterViewModel columnFtiler)
        {
            PartsCollection tempParts = new PartsCollection();
            foreach (PartViewModel part in AllParts)
            {
                tempParts.Add(part);
            }

            if (columnFilters != null)
            {
                // Parts to hide are gathered in a set and removed afterwards, because removing
                // inside the loop would change tempParts while it is enumerated; a part matched by
                // several filters is removed once.
                HashSet<PartViewModel> partsNeedDelete = new HashSet<PartViewModel>();
                foreach (ColumnFilterViewModel columnFilter in columnFilters.Values)
                {
                    if (columnFilter.IsChanged && columnFilter != columnFtiler)
                    {
                        foreach (string resultItem in columnFilter.Result)
                        {
                            ColumnFilterItemViewModel columnFilterItem = columnFilter[resultItem];
                            foreach (PartViewModel part in tempParts)
                            {
                                // Ordinal comparison, so values must match exactly, case included.
                                if (String.Equals(columnFilterItem.UniqueName, ColumnFilterItemViewModel.BlanksUniqueName, StringComparison.Ordinal) && String.IsNullOrEmpty(part.Properties[columnFilter.ColumnName]))
                                {
                                    partsNeedDelete.Add(part);
                                }
                                else if (String.Equals(columnFilterItem.Name, part.Properties[columnFilter.ColumnName], StringComparison.Ordinal) && !columnFilterItem.IsSpecial)
                                {
                                    partsNeedDelete.Add(part);
                                }
                            }
                        }
                    }
                }
                foreach (PartViewModel part in partsNeedDelete)
                {
                    tempParts.Remove(part);
                }
            }
            return tempParts;
        }

        public PartsCollection Parts
        {
            get
            {
                return parts;
            }
        }

        /// <summary>
        /// Rebuilds the visible Parts of the node. A part type node first refreshes its own list
        /// from its families; then every node except an industry node filters that list into Parts,
        /// clears row flags and empties the selection.
        /// </summary>
        public void RegenParts()
        {
            if (NodeType == TreeNodeType.PartTypeNode)
            {
                if (allParts == null)
                {
                    allParts = new PartsCollection();
                }
                lock (allParts)
                {
                    foreach (TreeNodeViewModel tn in children)
                    {
                        // A family not loaded yet is loaded now and its parts are added below; a
                        // loaded family first has its old entries removed from this list so they
                        // are not added twice.
                        if (tn.allParts == null)
                        {
                            tn.GetParts();
                        }
                        else
                        {
                            //remove the parts of this family so they can be regenerated
                            for (int i = this.allParts.Count - 1; i >= 0; i--)
                            {
                                // Walks backwards so RemoveAt does not shift entries still to be
                                // checked.
                                if (String.Equals(this.allParts[i].PartFamilyName, tn.Name, StringComparison.Ordinal))
                                {
                                    // A part of this family with Delete status that the family's
                                    // list no longer holds is kept. Example: the list holds P3
                                    // (Delete, gone from family F), P1 and P2 of F; walking back
                                    // keeps P3, removes P2 and P1, and re-adding gives P3, P1, P2.
                                    if (this.allParts[i].Status == EditStatus.Delete && !(tn.allParts.Contains(this.allParts[i])))//contains check + assumes allparts is valid which should the case 
                                    {
                                        continue;
                                    }
                                    this.allParts.RemoveAt(i);
                                }
                            }
                        }
                        // Adds every part of the family, so the part type list ends up with each
                        // family's current parts.
                        lock (tn.allParts)
                        {
                            foreach (PartViewModel part in tn.allParts) //forced population
                            {
                                allParts.Add(part);
                            }
                        }
                    }
                }
            }
            // Industry nodes have no part list, so they keep no Parts.
            if (NodeType != TreeNodeType.IndustryNode)
            {
                // Reading AllParts loads a family's parts on first use before the lock on the list
                // is taken.
                lock (AllParts)
                {
                    // Parts is replaced with a new collection rather than cleared, which is why
                    // the Parts change is raised at the end.
                    parts = new PartsCollection();
                    foreach (PartViewModel part in allParts)
                    {
                        if (part.Status != EditStatus.Delete)
                        {
                            parts.Add(part);
                        }
                        // Row flags are cleared on every part, deleted ones included, since the
                        // selection is emptied below.
                        part.IsRowSelected = false;
                    }
                    // Applies every changed filter with the same matching rules as
                    // GetFilteredPartsExcept, this time leaving none out.
                    if (columnFilters != null)
                    {
                        HashSet<PartViewModel> partsNeedDelete = new HashSet<PartViewModel>();
                        foreach (ColumnFilterViewModel columnFilter in columnFilters.Values)
                        {
                            if (columnFilter.IsChanged)
                            {
                                foreach (string resultItem in columnFilter.Result)
                                {
                                    ColumnFilterItemViewModel columnFilterItem = columnFilter[resultItem];
                                    foreach (PartViewModel part in parts)
                                    {
                                        if (String.Equals(columnFilterItem.UniqueName, ColumnFilterItemViewModel.BlanksUniqueName, StringComparison.Ordinal) && String.IsNullOrEmpty(part.Properties[columnFilter.ColumnName]))
                                        {
                                            partsNeedDelete.Add(part);
                                        }
                                        else if (String.Equals(columnFilterItem.Name, part.Properties[columnFilter.ColumnName], StringComparison.Ordinal) && !columnFilterItem.IsSpecial)
                                        {
                                            partsNeedDelete.Add(part);
                                        }
                                    }
                                }
                            }
                        }
                        foreach (PartViewModel part in partsNeedDelete)
                        {
                            parts.Remove(part);
                        }
                    }
                }
                // RegenSelectedParts with null clears the selection and raises CanDeletePart and
                // CurrentPart.
                if (selectedParts.Count > 0)
                {
                    RegenSelectedParts(null);
                }
                OnPropertyChanged("Parts");
            }
        }

        /// <summary>
        /// Lazy getter. Part type and family nodes take the collection of their industry node, so
        /// all nodes of one industry share one instance; the industry node builds it from the
        /// mediator's connection point row definition and the industry's display configuration.
        /// </summary>
        public ObservableCollection<DataGridColumn> IndustryConnectionPointColumns
        {
            get
            {
                if (industryConnectionPointColumns == null)
                {
                    if (treeNodeType != TreeNodeType.IndustryNode)
                    {
                        switch (treeNodeType)
                        {
                            case TreeNodeType.PartTypeNode:
                                industryConnectionPointColumns = parentNode.IndustryConnectionPointColumns;
                                break;
                            case TreeNodeType.PartFamilyNode:
                                industryConnectionPointColumns = parentNode.parentNode.IndustryConnectionPointColumns;
                                break;
                        }
                    }
                    else
                    {
                        string industryName = this.Name;
                        industryConnectionPointColumns = new ObservableCollection<DataGridColumn>();
                        // A missing display configuration for the industry is created and added to
                        // the display configuration.
                        var viewModel = attributeDisplayViewModel.GetIndustryViewModel(industryName);
                        if (viewModel == null)
                        {
                            viewModel = new CatalogIndustryConfigViewModel(new CatalogIndustryConfig() { Name = industryName });
                            attributeDisplayViewModel.AddIndustry(viewModel);
                        }
                        var connectionPointViewModel = viewModel.ConnectionPoint;

                        PartRowDefinition columnDefinition = catalogMediator.GetConnectionPointRowDefinition(industryName);
                        // Makes sure each defined column has an attribute entry, so every column
                        // of the definition can get a grid column below.
                        foreach (PartColumnDefinitionViewModel colDefinition in columnDefinition.Columns)
                        {
                            if (connectionPointViewModel.GetAttributeViewModel(colDefinition.Name) == null)
                            {
                                connectionPointViewModel.AddAttribute(new CatalogAttributeConfigViewModel(new CatalogAttributeConfig { Name = colDefinition.Name }));
                            }
                        }

                        var converter = BoolToVisibilityConverter.Instance;

                        // The outer loop runs over the configured attributes, so column order
                        // follows attribute order, not definition order; attributes with no
                        // matching definition produce no column, and the inner break stops at the
                        // first match.
                        foreach (CatalogAttributeConfigViewModel attribute in connectionPointViewModel.Attributes)
                        {
                            foreach (PartColumnDefinitionViewModel colDefinition in columnDefinition.Columns)
                            {
                                if (String.Equals(attribute.Name, colDefinition.Name))
                                {
                                    // Cells bind to the part's Properties indexer for this column
                                    // name and write back when the cell loses focus.
                                    Binding bindSource = new Binding(String.Format("Properties[{0}]", colDefinition.Name));
                                    bindSource.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                                    // Visibility is bound two-way to the attribute's IsVisible
                                    // through the converter, and this binding's Source is how the
                                    // reorder methods later find the attribute behind a column.
                                    Binding visibilityBinding = new Binding("IsVisible");
                                    visibilityBinding.Converter = converter;
                                    visibilityBinding.Source = attribute;
                                    visibilityBinding.Mode = BindingMode.TwoWay;

                                    // Text, integer and real columns become text columns, and data
                                    // lists become combo boxes showing ReferenceData and storing
                                    // ID; any other data type adds no column.
                                    switch (colDefinition.DataType)
                                    {
                                        case UIDataType.TEXT:
                                        case UIDataType.INTEGER:
                                        case UIDataType.REAL:
                                            {
                                                DataGridTextColumn textColumn = new DataGridTextColumn();
                                                // The header here is the column definition itself,
                                                // whereas Columns uses the column's filter.
                                                textColumn.Header = colDefinition;
                                                textColumn.Binding = bindSource;
                                                textColumn.IsReadOnly = colDefinition.IsReadOnly;
                                                BindingOperations.SetBinding(textColumn, DataGridColumn.VisibilityProperty, visibilityBinding);
                                                industryConnectionPointColumns.Add(textColumn);
                                                break;
                                            }
                                        case UIDataType.DATA_LIST:
                                            {
                                                DataGridComboBoxColumn comboBoxColumn = new DataGridComboBoxColumn();
                                                comboBoxColumn.Header = colDefinition;
                                                comboBoxColumn.ItemsSource = colDefinition.SelectOptions;
                                                comboBoxColumn.IsReadOnly = colDefinition.IsReadOnly;
                                                comboBoxColumn.DisplayMemberPath = "ReferenceData";
                                                comboBoxColumn.SelectedValuePath = "ID";
                                                comboBoxColumn.SelectedValueBinding = bindSource;
                                                BindingOperations.SetBinding(comboBoxColumn, DataGridComboBoxColumn.VisibilityProperty, visibilityBinding);
                                                industryConnectionPointColumns.Add(comboBoxColumn);
                                                break;
                                            }
                                    }
                                    break;
                                }
                            }
                        }

                    }
                }
                return industryConnectionPointColumns;
            }
        }

        /// <summary>
        /// For part type and family nodes, passes the column's attribute and its new DisplayIndex
        /// to RecorderAttribute on the industry's connection point configuration, then drops the
        /// cached columns so they are rebuilt. On an industry node industryName stays null and
        /// nothing happens.
        /// </summary>
        public void ReorderConnectionPointPropertyColumn(DataGridColumn column)
        {
            string industryName = null;
            switch (treeNodeType)
            {
                case TreeNodeType.PartTypeNode:
                    industryName = parentNode.Name;
                    break;
                case TreeNodeType.PartFamilyNode:
                    industryName = parentNode.parentNode.Name;
                    break;
            }
            if (industryName != null)
            {
                var industryViewModel = attributeDisplayViewModel.GetIndustryViewModel(industryName);
                var connectionPointViewModel = industryViewModel.ConnectionPoint;
                // The attribute is recovered from the Source of the visibility binding set when
                // the column was built.
                Binding binding = BindingOperations.GetBinding(column, DataGridColumn.VisibilityProperty);
                CatalogAttributeConfigViewModel attribute = binding.Source as CatalogAttributeConfigViewModel;
                connectionPointViewModel.RecorderAttribute(attribute, column.DisplayIndex);

                ClearAllIndustryConnectionPointColumns();
            }
        }

        /// <summary>
        /// The collection is shared by the industry node and every part type and family below it,
        /// so each cached reference is cleared; clearing only the industry's copy would leave the
        /// others showing the old columns.
        /// </summary>
        private void ClearAllIndustryConnectionPointColumns()
        {
            TreeNodeViewModel industryTreeNode = null;
            switch (treeNodeType)
            {
                case TreeNodeType.PartTypeNode:
                    industryTreeNode = parentNode;
                    break;
                case TreeNodeType.PartFamilyNode:
                    industryTreeNode = parentNode.parentNode;
                    break;
            }
            industryTreeNode.industryConnectionPointColumns = null;
            foreach (TreeNodeViewModel partTypeTreeNode in industryTreeNode.Children)
            {
                partTypeTreeNode.industryConnectionPointColumns = null;
                foreach (TreeNodeViewModel partFamilyTreeNode in partTypeTreeNode.Children)
                {
                    partFamilyTreeNode.industryConnectionPointColumns = null;
                }
            }
        }

        /// <summary>
        /// Industry nodes have no connection point grid, so they return null.
        /// </summary>
        public ObservableCollection<DataGridColumn> ConnectionPointColumns
        {
            get
            {
                if (treeNodeType == TreeNodeType.IndustryNode)
                {
                    return null;
                }
                else return IndustryConnectionPointColumns;
            }
        }

        /// <summary>
        /// Translates a display name to a column name and returns that column's filter, or null
        /// when the display name is unknown, as it always is on industry nodes, whose mapping stays
        /// empty.
        /// </summary>
        public ColumnFilterViewModel GetSpecificColumnFilter(string displayName)
        {
            if (columnNameDisplayNameMapping.ContainsKey(displayName))
            {
                return columnFilters[columnNameDisplayNameMapping[displayName]];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// For part type and family nodes, creates one filter per column of the part type's row
        /// definition, keyed by column name, and records the display name mapping. Any exception is
        /// logged and swallowed; a duplicate name or display name makes Add throw, so later columns
        /// get no filter.
        /// </summary>
        private void InitializeColumnFilter()
        {
            try
            {
                if (columnFilters == null && treeNodeType != TreeNodeType.IndustryNode)
                {
                    columnFilters = new Dictionary<string, ColumnFilterViewModel>();
                    string industryName = null;
                    string partTypeName = null;
                    switch (treeNodeType)
                    {
                        case TreeNodeType.PartTypeNode:
                            industryName = parentNode.Name;
                            partTypeName = Name;
                            break;
                        case TreeNodeType.PartFamilyNode:
                            industryName = parentNode.parentNode.Name;
                            partTypeName = parentNode.Name;
                            break;
                    }
                    var definition = catalogMediator.GetPartRowDefinition(industryName, partTypeName);
                    foreach (PartColumnDefinitionViewModel colDefinition in definition.Columns)
                    {
                        ColumnFilterViewModel filterViewModel = new ColumnFilterViewModel(this, colDefinition);
                        columnFilters.Add(colDefinition.Name, filterViewModel);
                        columnNameDisplayNameMapping.Add(colDefinition.DisplayName, colDefinition.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                CaMgdTraceLog.Instance.Trace(CaMgdSyslogLevel.LOG_ERR, ex.Message);
            }
        }

        /// <summary>
        /// Marks the filter dirty when the argument matches a key of columnFilters; the keys are
        /// column names, so a display name that differs from its column name matches nothing.
        /// </summary>
        public void ResetSpecificFilter(string columnDisplayName)
        {
            if (columnFilters.ContainsKey(columnDisplayName))
            {
                columnFilters[columnDisplayName].IsDirty = true;
            }
        }

        /// <summary>
        /// Marks every filter dirty except the one whose key equals the argument by ordinal
        /// comparison; if no key matches, every filter is marked.
        /// </summary>
        public void ResetAllFiltersExcept(string columnDisplayName)
        {
            foreach (KeyValuePair<string, ColumnFilterViewModel> kvp in columnFilters)
            {
                if (!String.Equals(kvp.Key, columnDisplayName, StringComparison.Ordinal))
                {
                    kvp.Value.IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Lazy getter for the part property columns. Each part type and family node builds its own
        /// collection from the part type's row definition and its display configuration, creating
        /// missing industry, part type and attribute entries; industry nodes return null.
        /// </summary>
        public ObservableCollection<DataGridColumn> Columns
        {
            get
            {
                if (partPropertiesColumns == null)
                {
                    string industryName = null;
                    string partTypeName = null;
                    switch (treeNodeType)
                    {
                        case TreeNodeType.PartTypeNode:
                            industryName = parentNode.Name;
                            partTypeName = Name;
                            break;
                        case TreeNodeType.PartFamilyNode:
                            industryName = parentNode.parentNode.Name;
                            partTypeName = parentNode.Name;
                            break;
                    }
                    if (industryName != null && partTypeName != null)
                    {
                        partPropertiesColumns = new ObservableCollection<DataGridColumn>();
                        var definition = catalogMediator.GetPartRowDefinition(industryName, partTypeName);

                        var industryViewModel = attributeDisplayViewModel.GetIndustryViewModel(industryName);
                        if (industryViewModel == null)
                        {
                            industryViewModel = new CatalogIndustryConfigViewModel(new CatalogIndustryConfig() { Name = industryName });
                            attributeDisplayViewModel.AddIndustry(industryViewModel);
                        }

                        var partTypeViewModel = industryViewModel.GetPartTypeViewModel(partTypeName);
                        if (partTypeViewModel == null)
                        {
                            partTypeViewModel = new CatalogPartTypeConfigViewModel(new CatalogPartTypeConfig() { Name = partTypeName });
                            industryViewModel.AddPartType(partTypeViewModel);
                        }

                        foreach (PartColumnDefinitionViewModel colDefinition in definition.Columns)
                        {
                            if (partTypeViewModel.GetAttributeViewModel(colDefinition.Name) == null)
                            {
                                partTypeViewModel.AddAttribute(new CatalogAttributeConfigViewModel(new CatalogAttributeConfig() { Name = colDefinition.Name }));
                            }
                        }


                        var converter = BoolToVisibilityConverter.Instance;

                        foreach (CatalogAttributeConfigViewModel attribute in partTypeViewModel.Attributes)
                        {
                            foreach (PartColumnDefinitionViewModel colDefinition in definition.Columns)
                            {
                                if (String.Equals(attribute.Name, colDefinition.Name))
                                {
                                    Binding bindSource = new Binding(String.Format("Properties[{0}]", colDefinition.Name));

                                    bindSource.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                                    Binding visibilityBinding = new Binding("IsVisible");
                                    visibilityBinding.Converter = converter;
                                    visibilityBinding.Source = attribute;
                                    visibilityBinding.Mode = BindingMode.TwoWay;

                                    switch (colDefinition.DataType)
                                    {
                                        case UIDataType.TEXT:
                                        case UIDataType.INTEGER:
                                        case UIDataType.REAL:
                                            {
                                                DataGridTextColumn textColumn = new DataGridTextColumn();
                                                // The header is the column's filter view model,
                                                // taken from columnFilters by column name.
                                                textColumn.Header = columnFilters[colDefinition.Name];
                                                textColumn.IsReadOnly = colDefinition.IsReadOnly;
                                                textColumn.Binding = bindSource;
                                                BindingOperations.SetBinding(textColumn, DataGridColumn.VisibilityProperty, visibilityBinding);
                                                partPropertiesColumns.Add(textColumn);
                                                break;
                                            }
                                        case UIDataType.DATA_LIST:
                                            {
                                                DataGridComboBoxColumn comboBoxColumn = new DataGridComboBoxColumn();
                                                comboBoxColumn.Header = columnFilters[colDefinition.Name];
                                                comboBoxColumn.ItemsSource = colDefinition.SelectOptions;
                                                comboBoxColumn.DisplayMemberPath = "ReferenceData";
                                                comboBoxColumn.SelectedValuePath = "ID";
                                                comboBoxColumn.IsReadOnly = colDefinition.IsReadOnly;
                                                // Combo box columns write back as soon as a value is
                                                // picked, not on lost focus.
                                                bindSource.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                                                comboBoxColumn.SelectedValueBinding = bindSource;
                                                BindingOperations.SetBinding(comboBoxColumn, DataGridComboBoxColumn.VisibilityProperty, visibilityBinding);
                                                partPropertiesColumns.Add(comboBoxColumn);
                                                break;
                                            }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                return partPropertiesColumns;
            }
        }

        /// <summary>
        /// Same steps as ReorderConnectionPointPropertyColumn, but on the part type's attribute
        /// configuration and the part property columns; an industry node does nothing.
        /// </summary>
        public void ReorderPropertyColumn(DataGridColumn column)
        {
            string industryName = null;
            string partTypeName = null;
            switch (treeNodeType)
            {
                case TreeNodeType.PartTypeNode:
                    industryName = parentNode.Name;
                    partTypeName = Name;
                    break;
                case TreeNodeType.PartFamilyNode:
                    industryName = parentNode.parentNode.Name;
                    partTypeName = parentNode.Name;
                    break;
            }
            if (industryName != null && partTypeName != null)
            {
                var industryViewModel = attributeDisplayViewModel.GetIndustryViewModel(industryName);
                var partTypeViewModel = industryViewModel.GetPartTypeViewModel(partTypeName);
                Binding binding = BindingOperations.GetBinding(column, DataGridColumn.VisibilityProperty);
                CatalogAttributeConfigViewModel attribute = binding.Source as CatalogAttributeConfigViewModel;
                partTypeViewModel.RecorderAttribute(attribute, column.DisplayIndex);

                ClearPartTypePropertyColumns();
            }
        }

        /// <summary>
        /// The part type node and each of its families build their own columns from the same part
        /// type configuration, so all of them drop their caches.
        /// </summary>
        private void ClearPartTypePropertyColumns()
        {
            TreeNodeViewModel partTypetreeNode = null;
            switch (treeNodeType)
            {
                case TreeNodeType.PartTypeNode:
                    partTypetreeNode = this;
                    break;
                case TreeNodeType.PartFamilyNode:
                    partTypetreeNode = parentNode;
                    break;
            }
            partTypetreeNode.partPropertiesColumns = null;
            foreach (TreeNodeViewModel partFamilyTreeNode in partTypetreeNode.Children)
            {
                partFamilyTreeNode.partPropertiesColumns = null;
            }
        }

        public Boolean CanColumnsCustomized
        {
            get { return NodeType != TreeNodeType.IndustryNode; }
        }
        #endregion

        #region private
        /// <summary>
        /// Loads children once: an industry node gets its part types sorted by display name and
        /// listens to their data change events, a part type node gets its families in the order the
        /// mediator returns them, and a family node gets an empty collection.
        /// </summary>
        void GetChildrenFromDatabase()
        {
            if (children == null)
            {
                children = new TreeNodes();
                switch (treeNodeType)
                {
                    case TreeNodeType.IndustryNode:
                        List<CaMgdTermCaption> pttermCaptions = catalogMediator.GetPartTypeTerms(Name, null);
                        // String CompareTo uses the current culture, so the sort follows culture
                        // rules rather than ordinal order.
                        pttermCaptions.Sort(delegate(CaMgdTermCaption term1, CaMgdTermCaption term2) { return term1.DisplayName.CompareTo(term2.DisplayName); });
                        foreach (CaMgdTermCaption termCaption in pttermCaptions)
                        {
                            var child = new TreeNodeViewModel(TreeNodeType.PartTypeNode, termCaption, catalogMediator, attributeDisplayViewModel, this, true);
                            child.PropertyDataChangedEvent += new PropertyDataChanged(newPart_PropertyDataChangedEvent);
                            children.Add(child);
                        }
                        break;
                    case TreeNodeType.PartTypeNode:
                        // Family names are looked up by industry name and part type name.
                        List<string> partFamilyNames = catalogMediator.GetPartFamilyNames(parentNode.Name, Name);
                        foreach (string partFamilyName in partFamilyNames)
                        {
                            var child = new TreeNodeViewModel(TreeNodeType.PartFamilyNode, partFamilyName, catalogMediator, attributeDisplayViewModel, this, true);
                            children.Add(child);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Loads a family node's parts once, while allParts is still null; other node types are
        /// ignored. Each part reports property changes to this node, and the parent part type is
        /// marked as touched.
        /// </summary>
        void GetParts()
        {
            switch (treeNodeType)
            {
                case TreeNodeType.PartFamilyNode:
                    if (allParts == null)
                    {
                        allParts = new PartsCollection();
                        // A family that is not an existing one starts empty without asking the
                        // mediator; a null part set also leaves the list empty.
                        if (isExistingPartFamily)
                        {
                            CaMgdPartSet tempParts = catalogMediator.GetPartsByPartFamilyName(parentNode.parentNode.Name, parentNode.Name, Name);
                            if (tempParts != null)
                            {
                                foreach (CaMgdPart partData in tempParts.Parts)
                                {
                                    PartViewModel part = new PartViewModel(partData, catalogMediator);
                                    part.PropertyDataChangedEvent += new PropertyDataChanged(newPart_PropertyDataChangedEvent);
                                    allParts.Add(part);
                                }
                            }
                        }
                        parentNode.HasTouched = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Lets parts added elsewhere report changes to this node as loaded parts do.
        /// </summary>
        public void RegisterPropertyDataChangedEvent(PartViewModel part)
        {
            part.PropertyDataChangedEvent += new PropertyDataChanged(newPart_PropertyDataChangedEvent);
        }

        /// <summary>
        /// Removal works with a new delegate because delegates are equal when they share target and
        /// method.
        /// </summary>
        public void UnRegisterPropertyDataChangedEvent(PartViewModel part)
        {
            part.PropertyDataChangedEvent -= new PropertyDataChanged(newPart_PropertyDataChangedEvent);
        }

        /// <summary>
        /// Marks the changed column's filter dirty on nodes that have filters, then re-raises the
        /// change from the industry node at the top of this branch.
        /// </summary>
        void newPart_PropertyDataChangedEvent(object sender, PropertyDataChangedArgs e)
        {
            if (NodeType != TreeNodeType.IndustryNode)
            {
                if (columnFilters.ContainsKey(e.ProperyName))
                {
                    columnFilters[e.ProperyName].IsDirty = true;
                }
            }
            
            TreeNodeViewModel rootNode = null;
            switch (NodeType)
            {
                case TreeNodeType.IndustryNode:
                    rootNode = this;
                    break;
                case TreeNodeType.PartTypeNode:
                    rootNode = parentNode;
                    break;
                case TreeNodeType.PartFamilyNode:
                    rootNode = parentNode.parentNode;
                    break;
            }
            if (rootNode.PropertyDataChangedEvent != null)
            {
                rootNode.PropertyDataChangedEvent(sender, e);
            }
        }

        #endregion
    }

    /// <summary>
    /// Typed collection of tree nodes that raises change notifications when nodes are added or
    /// removed.
    /// </summary>
    public class TreeNodes : ObservableCollection<TreeNodeViewModel>
    {
        public TreeNodes()
        {

        }
    }

    /// <summary>
    /// Root of the tree: holds the industry nodes and forwards their property data change events.
    /// </summary>
    public class TreeViewViewModel : UIContextBase
    {
        #region Event
        public event PropertyDataChanged PropertyDataChangedEvent;
        #endregion

        #region Fields
        TreeNodes industryNodes;
        #endregion

        #region TreeViewModel

        /// <summary>
        /// Creates one industry node per industry term, each building its subtree, then expands and
        /// selects the first; selecting an industry node changes only the flag, because RegenParts
        /// does nothing for industry nodes.
        /// </summary>
        public TreeViewViewModel(CatalogMediator catalogMediator, CatalogAttributeDisplayConfigViewModel attributeDisplayViewModel)
        {
            industryNodes = new TreeNodes();
            foreach (CaMgdTermCaption termCaption in catalogMediator.IndustryTypeTerms)
            {
                TreeNodeViewModel newNode = new TreeNodeViewModel(TreeNodeType.IndustryNode, termCaption, catalogMediator,attributeDisplayViewModel, null,true);
                newNode.PropertyDataChangedEvent += new PropertyDataChanged(node_PropertyDataChangedEvent);
                industryNodes.Add(newNode);
            }

            if (industryNodes.Count > 0)
            {
                industryNodes[0].IsExpanded = true;
                industryNodes[0].IsSelected = true;
            }
        }

        #endregion

        #region private
        /// <summary>
        /// Re-raises each industry node's event to subscribers of the tree view model.
        /// </summary>
        void node_PropertyDataChangedEvent(object sender, PropertyDataChangedArgs e)
        {
            if (PropertyDataChangedEvent != null)
            {
                PropertyDataChangedEvent(sender, e);
            }
        }
        #endregion


        public TreeNodes IndustryNodes
        {
            get { return industryNodes; }
        }
    }
}
