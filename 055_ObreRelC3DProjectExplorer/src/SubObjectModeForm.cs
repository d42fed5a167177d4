/*
 * Runs a modal dialog where the user picks a sub-object type for a base object type and a set of
 * object IDs, and can edit a filter string for that choice. On load, the combo box is filled from
 * a dictionary of sub-object types. Changing the selection updates SubObjectType and enables or
 * disables the Filter button. The Filter button runs the same seven predicates, in order, to pick
 * one editor. Each editor decodes RawFilterString into parts, shows a modal form for one part and
 * re-encodes the edited part with the others unchanged. The caller reads SubObjectType,
 * RawFilterString and IsFilterChanged after the dialog closes with OK (Next) or Cancel.
 */
using ObreRel.C3D.ProjectExplorer;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class SubObjectModeForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Decides which sub-object types are offered and which filter editor the Filter button
        /// opens; it is fixed for the dialog's lifetime.
        /// </summary>
        private readonly ObreRel.C3D.ProjectExplorer.CvxBaseObjectType baseObjectType;

        /// <summary>
        /// Encoded filter for the current base and sub-object type. The constructor writes it
        /// directly, so the initial value does not mark the filter as changed.
        /// </summary>
        private string rawFilterString;

        /// <summary>
        /// Only picks the caption of btnNext ("Next..." or "OK"); the button returns
        /// DialogResult.OK either way.
        /// </summary>
        private readonly bool useNextButton;

        /// <summary>
        /// Objects the dialog works on. Most filters need exactly one ID, and the editors pass
        /// objectIds[0] to their forms as the object being edited.
        /// </summary>
        private readonly System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.ObjectId> objectIds;

        private readonly ObreRel.C3D.ProjectExplorer.PreferencesStyle pStyle;

        private readonly ObreRel.C3D.ProjectExplorer.LayoutStyle lStyle;

        private readonly System.Windows.Forms.ImageList imageList_16;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.Button btnNext;

        private System.Windows.Forms.Label lbSubObjectTypes;

        private System.Windows.Forms.ComboBox cbSubObjectTypes;

        private System.Windows.Forms.Label lbObjectType;

        private System.Windows.Forms.Label lbObjectTypeField;

        private System.Windows.Forms.Button btnFilter;

        /// <summary>
        /// Every assignment sets IsFilterChanged, even if the new string equals the old one. Each
        /// editor assigns it only when its modal form returns OK, so cancelling an editor leaves
        /// the flag as it was.
        /// </summary>
        internal string RawFilterString
        {
            get => rawFilterString;
            set
            {
                rawFilterString = value;
                IsFilterChanged = true;
            }
        }
        
        /// <summary>
        /// Integer code of the chosen sub-object type. It starts as the caller's value and is
        /// replaced by the key of the item chosen in the combo box; the editors below branch on its
        /// numeric value.
        /// </summary>
        internal int SubObjectType { get; set; }
        
        /// <summary>
        /// Set by the RawFilterString setter and reset to false at the end of loading, so it only
        /// reports edits made in this dialog session.
        /// </summary>
        internal bool IsFilterChanged { get; set; }

        /// <summary>
        /// Stores the inputs before InitializeComponent builds the controls; nothing is read from
        /// them until the Load event.
        /// </summary>
        internal SubObjectModeForm(ObreRel.C3D.ProjectExplorer.CvxBaseObjectType _baseObjectType, int _subObjectType, string _rawFilterString, System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.ObjectId> _objectIds, bool _useNextButton, ObreRel.C3D.ProjectExplorer.PreferencesStyle _pStyle, ObreRel.C3D.ProjectExplorer.LayoutStyle _lStyle, System.Windows.Forms.ImageList _imageList_16)
        {
            this.baseObjectType = _baseObjectType;
            this.SubObjectType = _subObjectType;
            this.rawFilterString = _rawFilterString;
            this.useNextButton = _useNextButton;
            this.objectIds = _objectIds;
            this.pStyle = _pStyle;
            this.lStyle = _lStyle;
            this.imageList_16 = _imageList_16;
            this.InitializeComponent();
        }

        /// <summary>
        /// Fills the controls in a fixed order: text first, then the combo box, then button states,
        /// and only then attaches the selection handler.
        /// </summary>
        private void SubObjectModeForm_Load(object sender, System.EventArgs e)
        {
            this.localizeUI();
            this.lbObjectTypeField.Text = ObreRel.C3D.ProjectExplorer.CvxLocalize.BaseObjectEnumToString(this.baseObjectType, this.objectIds);
            // Maps sub-object type codes to display names for this base type and selection. An
            // empty dictionary means there is nothing to choose.
            System.Collections.Generic.Dictionary<int, string> subObjectDictByBaseObjectType = ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.GetSubObjectDictByBaseObjectType(this.baseObjectType, this.objectIds);
            if (subObjectDictByBaseObjectType.Count > 0)
            {
                // The combo box items are KeyValuePair<int, string> values, which is the type the
                // selection handler casts SelectedItem back to.
                ObreRel.C3D.ProjectExplorer.CvxUtilities.ApplyIntegerDictionaryToCombobox(this.cbSubObjectTypes, subObjectDictByBaseObjectType);
                // Preselects the caller's type only if it is offered. Otherwise nothing is
                // selected and OK stays disabled until the user picks an item.
                if (subObjectDictByBaseObjectType.ContainsKey(this.SubObjectType))
                {
                    // A freshly built pair selects the existing item because KeyValuePair is a
                    // struct compared by value. For example, code 2 with its dictionary name
                    // matches the item already added for key 2.
                    this.cbSubObjectTypes.SelectedItem = new System.Collections.Generic.KeyValuePair<int, string>(this.SubObjectType, subObjectDictByBaseObjectType[this.SubObjectType]);
                    this.btnNext.Enabled = true;
                }
                else
                {
                    // SubObjectType keeps the caller's value here even though nothing is shown as
                    // selected.
                    this.cbSubObjectTypes.SelectedIndex = -1;
                    this.btnNext.Enabled = false;
                }
                this.cbSubObjectTypes.Focus();
                this.cbSubObjectTypes.Select();
                // Evaluated against SubObjectType as it stands. In the unmatched case above, that
                // is still the caller's value.
                this.btnFilter.Enabled = this.updateFilterButtonStatus();
            }
            else
            {
                // No sub-object types: the raw numeric code is shown as plain text in a disabled
                // combo box, OK and Filter are disabled, and only Cancel can close the dialog.
                this.cbSubObjectTypes.Items.Clear();
                _ = this.cbSubObjectTypes.Items.Add(this.SubObjectType.ToString());
                this.cbSubObjectTypes.SelectedIndex = 0;
                this.cbSubObjectTypes.Enabled = false;
                this.btnNext.Enabled = false;
                this.btnFilter.Enabled = false;
                _ = this.btnCancel.Focus();
            }
            // Cleared after setup so the dialog opens reporting no change.
            this.IsFilterChanged = false;
            // Attached only after setup, so the selections made during loading do not run the
            // handler. In the empty branch the item is a plain string, which the handler's
            // KeyValuePair cast would not accept.
            this.cbSubObjectTypes.SelectedIndexChanged += new System.EventHandler(this.cbSubObjectType_SelectedIndexChanged);
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with localized strings. The window title
        /// goes through SetWindowsFormTitle rather than being set directly.
        /// </summary>
        private void localizeUI()
        {
            this.Text = ObreRel.C3D.ProjectExplorer.CvxUtilities.SetWindowsFormTitle(Localizer.GetString("EXUI_Select_Sub_Object_Type"));
            this.lbObjectType.Text = Localizer.GetString("EXOS_Object_Type");
            this.lbSubObjectTypes.Text = Localizer.GetString("EXOS_Sub_Object_Type");
            this.btnFilter.Text = Localizer.GetString("EXOS_Filter_Dialog_Open");
            this.btnCancel.Text = Localizer.GetString("OUI_Cancel");

            // The ellipsis on "Next..." follows the usual convention that another dialog follows.
            if (this.useNextButton)
            {
                this.btnNext.Text = $"{Localizer.GetString("OUI_Next")}...";
            }
            else
            {
                this.btnNext.Text = Localizer.GetString("OUI_OK");
            }
        }

        /// <summary>
        /// Opens the filter editor that fits the current base and sub-object type. The editor
        /// replaces RawFilterString only when it returns OK.
        /// </summary>
        private void btnFilter_Click(object sender, System.EventArgs e)
        {
            // One transaction covers the whole click and is passed to the corridor, pipe network
            // and pressure network editors. It is disposed at the end of the using block without a
            // Commit call.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction ts = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // The first matching predicate wins, and the order matches
                // updateFilterButtonStatus. The alignment and corridor predicates also accept
                // base-level property sets, so those types use their own editors, and the generic
                // base-level branch below serves only other base types. Likewise, the pipe
                // network, pressure network and property set definition predicates accept
                // sub-object property sets ahead of the generic sub-object branch.
                if (hasAlignmentFilter(this.baseObjectType, this.SubObjectType, this.objectIds))
                {
                    this.updateAlignmentFilter();
                }
                else if (hasCorridorCodeFilter(this.baseObjectType, this.SubObjectType, this.objectIds))
                {
                    this.updateCorridorFilter(ts);
                }
                else if (hasPipeNetworkFilter(this.baseObjectType, this.SubObjectType, this.objectIds))
                {
                    this.updatePipeNetworkFilter(ts);
                }
                else if (hasPressureNetworkFilter(this.baseObjectType, this.SubObjectType, this.objectIds))
                {
                    this.updatePressureNetworkFilter(ts);
                }
                else if (hasPropertySetDefinitionFilter(this.baseObjectType, this.SubObjectType, this.objectIds))
                {
                    this.updatePropertySetDefinitionFilter();
                }
                else if (hasBaseObjectPropertySetFilter(this.baseObjectType, this.SubObjectType))
                {
                    // Generic base-level property set filter. The raw string is decoded into a
                    // property set filter, edited, and re-encoded in the base-object format.
                    ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(this.RawFilterString, out ObreRel.C3D.ProjectExplorer.CvxPropertySetFilter pSetFilter);
                    using (ObreRel.C3D.ProjectExplorer.EditPropertySetFilterForm form = new EditPropertySetFilterForm(pSetFilter, this.baseObjectType, this.objectIds[0], this.lStyle, this.imageList_16))
                    {
                        if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                        {
                            // Reads the filter back from the form rather than from the local
                            // pSetFilter, so the edited result is what gets encoded.
                            this.RawFilterString = form.pSetFilter.ToBaseObjectRawFilterString();
                        }
                    }
                }
                else if (hasSubObjectPropertySetFilter(this.baseObjectType, this.SubObjectType, this.objectIds))
                {
                    // Uses the same editor as the base-level branch, but only with a single
                    // selected object.
                    ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(this.RawFilterString, out ObreRel.C3D.ProjectExplorer.CvxPropertySetFilter pSetFilter);
                    using (ObreRel.C3D.ProjectExplorer.EditPropertySetFilterForm form = new EditPropertySetFilterForm(pSetFilter, this.baseObjectType, this.objectIds[0], this.lStyle, this.imageList_16))
                    {
                        if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                        {
                            // Differs from the base-level branch only in encoding: the sub-object
                            // format is written instead.
                            this.RawFilterString = form.pSetFilter.ToSubObjectRawFilterString();
                        }
                    }
                }
            }

            // Returns focus to btnNext, the form's AcceptButton, so pressing Enter closes the
            // dialog with OK after filtering.
            this.btnNext.Focus();
        }

        /// <summary>
        /// Property set definition filters have two parts: a reference type and a property set
        /// filter. Sub-object type 1 edits the filter and type 0 edits the reference type; each
        /// path writes back the other part as decoded.
        /// </summary>
        private void updatePropertySetDefinitionFilter()
        {
            // Both parts are decoded first so whichever part is not edited can be re-encoded
            // unchanged.
            ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.GetObjectSetItemFilterFromPropertySetDefinition(this.RawFilterString, out ObreRel.C3D.ProjectExplorer.PropertySetRefType refType, out ObreRel.C3D.ProjectExplorer.CvxPropertySetFilter pSetFilter);
            if (this.SubObjectType == 1)
            {
                using (ObreRel.C3D.ProjectExplorer.EditPropertySetFilterForm form = new EditPropertySetFilterForm(pSetFilter, this.baseObjectType, this.objectIds[0], this.lStyle, this.imageList_16))
                {
                    if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.RawFilterString = ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.SetObjectSetItemFilterStringForPropertySetDefinition(refType, form.pSetFilter);
                    }
                }
            }
            else if (this.SubObjectType == 0)
            {
                // The reference-type editor takes the decoded refType as its starting value and
                // returns the user's choice in refTypeFilter.
                using (ObreRel.C3D.ProjectExplorer.EditPropertySetRefForm form = new EditPropertySetRefForm(this.objectIds[0], this.imageList_16, refType, this.pStyle, this.lStyle))
                {
                    if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.RawFilterString = ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.SetObjectSetItemFilterStringForPropertySetDefinition(form.refTypeFilter, pSetFilter);
                    }
                }
            }
        }

        /// <summary>
        /// Pressure network filters combine a pipe run, identified by its alignment ID, with a
        /// property set filter. Type 4 edits the property sets and type 3 picks the run.
        /// </summary>
        private void updatePressureNetworkFilter(Autodesk.AutoCAD.DatabaseServices.Transaction ts)
        {
            // The transaction is passed to the decoder, which also yields the currently filtered
            // run's alignment ID, used to preselect it below.
            ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts, this.RawFilterString, out Autodesk.AutoCAD.DatabaseServices.ObjectId pressurePipeRunAlignmentId, out ObreRel.C3D.ProjectExplorer.CvxPropertySetFilter pSetFilter);
            if (this.SubObjectType == 4)
            {
                using (ObreRel.C3D.ProjectExplorer.EditPropertySetFilterForm form = new EditPropertySetFilterForm(pSetFilter, this.baseObjectType, this.objectIds[0], this.lStyle, this.imageList_16))
                {
                    if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.RawFilterString = ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.SetObjectSetItemFilterStringForPressureNetwork(pressurePipeRunAlignmentId, form.pSetFilter);
                    }
                }
            }
            else if (this.SubObjectType == 3)
            {
                // Offers only runs whose alignment ID is valid. The dictionary is keyed by
                // alignment ID, so the chosen value written back is an alignment ID, not a run
                // object.
                var pressurePipeRunDictionary = new System.Collections.Generic.Dictionary<Autodesk.AutoCAD.DatabaseServices.ObjectId, string>();
                var pressurePipeRuns = ObreRel.C3D.ProjectExplorer.NetApi.GetPressurePipeRunsByNetworkId(this.objectIds[0], this.lStyle);
                foreach (var ppr in pressurePipeRuns)
                {
                    if (ObreRel.C3D.ProjectExplorer.NetApi.IsValidObjectId(ppr.AlignmentId))
                    {
                        pressurePipeRunDictionary.Add(ppr.AlignmentId, ppr.Name);
                    }
                }

                // The form receives the title, the label text, the current alignment ID to
                // preselect and the ID-to-name choices.
                using (ObreRel.C3D.ProjectExplorer.EditObjectIdForm form = new EditObjectIdForm(Localizer.GetString("EXUI_Select_Pipe_Run"), Localizer.GetString("EXUI_Pressure_Pipe_Run") + ":", pressurePipeRunAlignmentId, pressurePipeRunDictionary))
                {
                    if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                    {
                        // Pairs the newly chosen alignment ID with the property set filter decoded
                        // earlier.
                        this.RawFilterString = ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.SetObjectSetItemFilterStringForPressureNetwork(form.selectedObjectId, pSetFilter);
                    }
                }
            }
        }

        /// <summary>
        /// Pipe network filters store a start and end object for a path, plus a property set
        /// filter. Type 4 edits the property sets, type 2 edits the path, and other types make no
        /// change.
        /// </summary>
        private void updatePipeNetworkFilter(Autodesk.AutoCAD.DatabaseServices.Transaction ts)
        {
            ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, this.RawFilterString, out Autodesk.AutoCAD.DatabaseServices.ObjectId startId, out Autodesk.AutoCAD.DatabaseServices.ObjectId endId, out ObreRel.C3D.ProjectExplorer.CvxPropertySetFilter pSetFilter);
            if (this.SubObjectType == 4)
            {
                using (ObreRel.C3D.ProjectExplorer.EditPropertySetFilterForm form = new EditPropertySetFilterForm(pSetFilter, this.baseObjectType, this.objectIds[0], this.lStyle, this.imageList_16))
                {
                    if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.RawFilterString = ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.SetObjectSetItemFilterStringForPipeNetwork(startId, endId, form.pSetFilter);
                    }
                }
            }
            else if (this.SubObjectType == 2)
            {
                // The path form starts from the decoded start and end IDs, and its startId and
                // endId fields replace them on OK.
                using (ObreRel.C3D.ProjectExplorer.FilterNetworkByPathForm form = new FilterNetworkByPathForm(this.objectIds[0], startId, endId))
                {
                    if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.RawFilterString = ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.SetObjectSetItemFilterStringForPipeNetwork(form.startId, form.endId, pSetFilter);
                    }
                }
            }
        }

        /// <summary>
        /// Corridor filters carry feature line codes, a corridor sub-object type, a station range,
        /// offsets, a from-zero flag and a property set filter. Sub-object type 1 edits only the
        /// property sets; any other value edits only the codes.
        /// </summary>
        private void updateCorridorFilter(Autodesk.AutoCAD.DatabaseServices.Transaction ts)
        {
            // Note that the decoded subObjectType from the string is distinct from
            // this.SubObjectType, and it is what gets re-encoded.
            ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(ts, this.RawFilterString, out string[] filterCodes, out int subObjectType, out int alignmentStationRange, out int alignmentOffsetFrom, out int alignmentOffsetTo, out bool alignmentOffsetFromZero, out ObreRel.C3D.ProjectExplorer.CvxPropertySetFilter pSetFilter);
            if (this.SubObjectType == 1)
            {
                using (ObreRel.C3D.ProjectExplorer.EditPropertySetFilterForm form = new EditPropertySetFilterForm(pSetFilter, this.baseObjectType, this.objectIds[0], this.lStyle, this.imageList_16))
                {
                    if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.RawFilterString = ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.SetObjectSetItemFilterStringForCorridor(subObjectType, filterCodes, alignmentStationRange, alignmentOffsetFrom, alignmentOffsetTo, alignmentOffsetFromZero, form.pSetFilter);
                    }
                }
            }
            else
            {
                // The offered codes come from the corridor's baselines for the decoded sub-object
                // type, station range and starting offset. Current codes are joined with commas,
                // for example ["ETW", "CL"] becomes "ETW,CL".
                using (ObreRel.C3D.ProjectExplorer.PointCodeForm form = new PointCodeForm(ObreRel.C3D.ProjectExplorer.NetApi.GetCorridorBaselineFeaturelineCodes(ts, this.objectIds[0], subObjectType, alignmentStationRange, alignmentOffsetFrom), string.Join(",", filterCodes), this.pStyle, this.lStyle))
                {
                    if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The form's comma-separated result is split back into an array. An empty
                        // result splits into a single empty code.
                        this.RawFilterString = ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.SetObjectSetItemFilterStringForCorridor(subObjectType, form.strDelimitedCodes.Split(','), alignmentStationRange, alignmentOffsetFrom, alignmentOffsetTo, alignmentOffsetFromZero, pSetFilter);
                    }
                }
            }
        }

        /// <summary>
        /// Alignment and profile filters keep a station range, a property set filter, a PI filter
        /// and a sample line group filter. Type 7 edits only the property sets; every other type
        /// opens the alignment or profile filter form.
        /// </summary>
        private void updateAlignmentFilter()
        {
            // Starts a separate transaction on the active document for decoding, in addition to
            // the one opened by the Filter click.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction ts = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // isStationRangeLimited tells whether startStation and endStation restrict the
                // result.
                ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(ts, this.RawFilterString, out bool isStationRangeLimited, out double startStation, out double endStation, out ObreRel.C3D.ProjectExplorer.CvxPropertySetFilter pSetFilter, out var piFilter, out var sampleLineGroupIdFilter);
                if (this.SubObjectType == 7)
                {
                    using (ObreRel.C3D.ProjectExplorer.EditPropertySetFilterForm form = new ObreRel.C3D.ProjectExplorer.EditPropertySetFilterForm(pSetFilter, this.baseObjectType, this.objectIds[0], this.lStyle, this.imageList_16))
                    {
                        if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                        {
                            this.RawFilterString = ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.SetObjectSetItemFilterStringForAlignment(isStationRangeLimited, startStation, endStation, form.pSetFilter, piFilter, sampleLineGroupIdFilter);
                        }
                    }
                }
                else
                {
                    // SubObjectType is cast straight to the alignment/profile sub-object enum, so
                    // its integer codes must line up with that enum. The station decimal places
                    // come from the layout style.
                    using (ObreRel.C3D.ProjectExplorer.FilterAlignmentOrProfileForm form = new FilterAlignmentOrProfileForm(objectIds[0], isStationRangeLimited, startStation, endStation, this.lStyle.StationDecimalPlaces, (ObreRel.C3D.ProjectExplorer.CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles)SubObjectType, piFilter, sampleLineGroupIdFilter))
                    {
                        if (ObreRel.C3D.ProjectExplorer.CvxUtilities.ShowModalDialogGeneric(this.Handle, form) == System.Windows.Forms.DialogResult.OK)
                        {
                            // Keeps the property set filter decoded earlier and takes everything
                            // else from the form. For example, changing stations 100 to 200
                            // preserves any property set conditions.
                            this.RawFilterString = ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.SetObjectSetItemFilterStringForAlignment(form.isStationRangeLimited, form.startStation, form.endStation, pSetFilter, form.piFilter, form.sampleLineGroupIdFilter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only after loading, when every item is a KeyValuePair&lt;int, string&gt;. Picking
        /// an item makes it the current type and always enables OK.
        /// </summary>
        private void cbSubObjectType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.SubObjectType = ((System.Collections.Generic.KeyValuePair<int, string>)this.cbSubObjectTypes.SelectedItem).Key;
            this.btnNext.Enabled = true;
            // Moves focus to Filter when a filter applies, so the user is led to it next.
            this.btnFilter.Enabled = this.updateFilterButtonStatus();
            if (this.btnFilter.Enabled)
            {
                _ = this.btnFilter.Focus();
            }
        }

        /// <summary>
        /// True when any of the seven filter predicates matches; it mirrors the dispatch in
        /// btnFilter_Click, so an enabled button always reaches an editor.
        /// </summary>
        private bool updateFilterButtonStatus()
        {
            return hasAlignmentFilter(this.baseObjectType, this.SubObjectType, this.objectIds) ||
                   hasCorridorCodeFilter(this.baseObjectType, this.SubObjectType, this.objectIds) ||
                   hasPipeNetworkFilter(this.baseObjectType, this.SubObjectType, this.objectIds) ||
                   hasPressureNetworkFilter(this.baseObjectType, this.SubObjectType, this.objectIds) ||
                   hasPropertySetDefinitionFilter(this.baseObjectType, this.SubObjectType, this.objectIds) ||
                   hasBaseObjectPropertySetFilter(this.baseObjectType, this.SubObjectType) ||
                   hasSubObjectPropertySetFilter(this.baseObjectType, this.SubObjectType, this.objectIds);
        }

        /// <summary>
        /// Depends only on the type pair, not on how many objects are selected.
        /// </summary>
        private static bool hasBaseObjectPropertySetFilter(ObreRel.C3D.ProjectExplorer.CvxBaseObjectType baseObjectType, int subObjectType)
        {
            return ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.ArePropertySetsAtBaseObjectLevel(baseObjectType, subObjectType);
        }

        /// <summary>
        /// Sub-object property sets need exactly one selected object. For example, two IDs make
        /// this false regardless of type.
        /// </summary>
        private static bool hasSubObjectPropertySetFilter(ObreRel.C3D.ProjectExplorer.CvxBaseObjectType baseObjectType, int subObjectType, System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.ObjectId> objectIds)
        {
            return objectIds.Count == 1 && ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities.ArePropertySetsAtSubObjectLevel(baseObjectType, subObjectType);
        }

        /// <summary>
        /// True for an alignment or profile when property sets sit at base level, or when a single
        /// object is selected with a sub-object type other than 7. For example, type 3 with one ID
        /// gives true, and type 3 with two IDs gives false unless base-level property sets apply.
        /// </summary>
        private static bool hasAlignmentFilter(ObreRel.C3D.ProjectExplorer.CvxBaseObjectType baseObjectType, int subObjectType, System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.ObjectId> objectIds)
        {
            if (baseObjectType == ObreRel.C3D.ProjectExplorer.CvxBaseObjectType.AlignmentOrProfile)
            {
                if (hasBaseObjectPropertySetFilter(baseObjectType, subObjectType))
                {
                    return true;
                }
                else if (subObjectType != 7 && objectIds.Count == 1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True for a corridor when property sets sit at base level, or for the code filter (type
        /// 0) on a single corridor.
        /// </summary>
        private static bool hasCorridorCodeFilter(ObreRel.C3D.ProjectExplorer.CvxBaseObjectType baseObjectType, int subObjectType, System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.ObjectId> objectIds)
        {
            if (baseObjectType == ObreRel.C3D.ProjectExplorer.CvxBaseObjectType.Corridor)
            {
                if (hasBaseObjectPropertySetFilter(baseObjectType, subObjectType))
                {
                    return true;
                }
                else if (subObjectType == 0 && objectIds.Count == 1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Requires one pipe network; then true for sub-object property sets or for the path filter
        /// (type 2).
        /// </summary>
        private static bool hasPipeNetworkFilter(ObreRel.C3D.ProjectExplorer.CvxBaseObjectType baseObjectType, int subObjectType, System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.ObjectId> objectIds)
        {
            if (baseObjectType == ObreRel.C3D.ProjectExplorer.CvxBaseObjectType.PipeNetwork && objectIds.Count == 1)
            {
                if (hasSubObjectPropertySetFilter(baseObjectType, subObjectType, objectIds))
                {
                    return true;
                }
                else if (subObjectType == 2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Requires one pressure network; then true for sub-object property sets or for the pipe
        /// run filter (type 3).
        /// </summary>
        private static bool hasPressureNetworkFilter(ObreRel.C3D.ProjectExplorer.CvxBaseObjectType baseObjectType, int subObjectType, System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.ObjectId> objectIds)
        {
            if (baseObjectType == ObreRel.C3D.ProjectExplorer.CvxBaseObjectType.PressureNetwork && objectIds.Count == 1)
            {
                if (hasSubObjectPropertySetFilter(baseObjectType, subObjectType, objectIds))
                {
                    return true;
                }
                else if (subObjectType == 3)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Requires one property set definition; then true for sub-object property sets or for the
        /// reference-type filter (type 0).
        /// </summary>
        private static bool hasPropertySetDefinitionFilter(ObreRel.C3D.ProjectExplorer.CvxBaseObjectType baseObjectType, int subObjectType, System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.ObjectId> objectIds)
        {
            if (baseObjectType == ObreRel.C3D.ProjectExplorer.CvxBaseObjectType.PropertySetDefinition && objectIds.Count == 1)
            {
                if (hasSubObjectPropertySetFilter(baseObjectType, subObjectType, objectIds))
                {
                    return true;
                }
                else if (subObjectType == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was assigned, which avoids a null dereference;
            // base.Dispose then releases the form and its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lbSubObjectTypes = new System.Windows.Forms.Label();
            this.cbSubObjectTypes = new System.Windows.Forms.ComboBox();
            this.lbObjectType = new System.Windows.Forms.Label();
            this.lbObjectTypeField = new System.Windows.Forms.Label();
            this.btnFilter = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // btnCancel
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(271, 160);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            // btnNext
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNext.Location = new System.Drawing.Point(163, 160);
            this.btnNext.Margin = new System.Windows.Forms.Padding(4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 23);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "OK";
            this.btnNext.UseVisualStyleBackColor = true;
            // lbSubObjectTypes
            this.lbSubObjectTypes.AutoSize = true;
            this.lbSubObjectTypes.Location = new System.Drawing.Point(13, 67);
            this.lbSubObjectTypes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 2);
            this.lbSubObjectTypes.Name = "lbSubObjectTypes";
            this.lbSubObjectTypes.Size = new System.Drawing.Size(95, 13);
            this.lbSubObjectTypes.TabIndex = 2;
            this.lbSubObjectTypes.Text = "SUB-OBJECT TYPE";
            // cbSubObjectTypes
            this.cbSubObjectTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSubObjectTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubObjectTypes.FormattingEnabled = true;
            this.cbSubObjectTypes.Location = new System.Drawing.Point(13, 86);
            this.cbSubObjectTypes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 2);
            this.cbSubObjectTypes.Name = "cbSubObjectTypes";
            this.cbSubObjectTypes.Size = new System.Drawing.Size(358, 21);
            this.cbSubObjectTypes.TabIndex = 3;
            // lbObjectType
            this.lbObjectType.AutoSize = true;
            this.lbObjectType.Location = new System.Drawing.Point(13, 13);
            this.lbObjectType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 2);
            this.lbObjectType.Name = "lbObjectType";
            this.lbObjectType.Size = new System.Drawing.Size(71, 13);
            this.lbObjectType.TabIndex = 0;
            this.lbObjectType.Text = "OBJECT TYPE";
            // lbObjectTypeField
            this.lbObjectTypeField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbObjectTypeField.AutoEllipsis = true;
            this.lbObjectTypeField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbObjectTypeField.Location = new System.Drawing.Point(13, 31);
            this.lbObjectTypeField.Margin = new System.Windows.Forms.Padding(4, 4, 4, 10);
            this.lbObjectTypeField.Name = "lbObjectTypeField";
            this.lbObjectTypeField.Size = new System.Drawing.Size(358, 22);
            this.lbObjectTypeField.TabIndex = 1;
            this.lbObjectTypeField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnFilter
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilter.Location = new System.Drawing.Point(163, 113);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 20);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(208, 23);
            this.btnFilter.TabIndex = 4;
            this.btnFilter.Text = "FILTER...";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // SubObjectModeForm
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 196);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.lbObjectTypeField);
            this.Controls.Add(this.lbObjectType);
            this.Controls.Add(this.cbSubObjectTypes);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lbSubObjectTypes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubObjectModeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SubObjectModeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
