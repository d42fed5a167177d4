/*
 * Edits one object set in a modal WinForms dialog inside AutoCAD: its name, description, action,
 * trigger type, output file name and folder, title cell text, table insertion point, and whether
 * it uses its own layout, report and table style files or the shared ones. The constructor only
 * stores what it is given. Load localizes the controls, pushes myObjectSet's values into them and
 * only then wires the change handlers, so these first assignments do not write back. From then on
 * each handler writes its change straight into myObjectSet and refreshes the previews and enabled
 * states that depend on it, with getObjectSetAction recomputing everything tied to the chosen
 * action. OK runs the file and folder checks and copies name and description last; Closing unhooks
 * the handlers that Load wired.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using AecBase = Autodesk.Aec;
using AcDbDb = Autodesk.AutoCAD.DatabaseServices;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// The controls are built by InitializeComponent, called at the end of the constructor. After
    /// that the class reads and writes only myObjectSet and its own controls. The internal fields
    /// can be reached from other code in the assembly.
    /// </summary>
    internal class ObjectSetForm : System.Windows.Forms.Form
    {
        #region Member variables

        #region Member variables that store incoming colors
        /// <summary>
        /// Passed to ReportStyleForm when the report style editor is opened; the constructor
        /// argument replaces this default.
        /// </summary>
        private Color clrGrayedOut = Color.DarkGray;
        /// <summary>
        /// Passed to LayoutStyleForm when the layout style editor is opened.
        /// </summary>
        private Color editableValueHighlightColor = Color.Red;
        /// <summary>
        /// Passed to all three style editor forms.
        /// </summary>
        private bool showCategoryLabels = true;
        #endregion

        #region Member variables that are stored for references
        /// <summary>
        /// The four start paths come from the caller. Each is the fallback folder for its browse
        /// dialog and the folder handed to its style editor. The output one also fills an empty
        /// OutputPath at load.
        /// </summary>
        internal string myStartOutputPathValue = string.Empty;
        internal string myStartLayoutStylePathValue = string.Empty;
        internal string myStartReportStylePathValue = string.Empty;
        internal string myStartTableStylePathValue = string.Empty;
        /// <summary>
        /// Names of object sets that already exist, used only to resolve the counter token in the
        /// previews.
        /// </summary>
        internal List<string> existingObjectSetNames = new List<string>();
        /// <summary>
        /// The object set being edited. Every change handler writes into this object at once, so
        /// Cancel does not undo those writes on it. Only name and description wait for a successful
        /// OK.
        /// </summary>
        internal CvxObjectSet myObjectSet;
        /// <summary>
        /// Results of Clone on the shared styles; used only for the summary text when the object
        /// set uses the default report or table style.
        /// </summary>
        internal ReportStyle myGlobalReportStyle;
        internal TableStyle myGlobalTableStyle;
        #endregion

        /// <summary>
        /// Localized counter token. When the typed name contains it, in any letter case, each
        /// preview first passes the name through NetApi.AutoIncrementObjectSetName with
        /// existingObjectSetNames. Only then does it build the file name or title cell text; tbName
        /// itself keeps the token.
        /// </summary>
        private string strCounterString = Localizer.GetString("C3D_CounterString");

        #endregion

        #region Member variables temporarily storing data for revert to original
        /// <summary>
        /// Caption given to the constructor; localizeUI puts it in the title bar in place of the
        /// designer's text.
        /// </summary>
        private string myFormTitle = string.Empty;
        #endregion
        #region Making Constructor for this form
        /// <summary>
        /// Only stores arguments and builds controls; nothing is shown or checked here, because
        /// controls get their values in Load. incomingObjectSet and both incoming styles must not
        /// be null, since a member is called on each.
        /// </summary>
        internal ObjectSetForm(
            string myCaption,
            Color incomingGrayColor,
            Color incomingEditableColor,
            bool incomingShowLabels,
            string lastUsedOutputPath,
            string lastUsedLayoutStylePath,
            string lastUsedReportStylePath,
            string lastUsedTableStylePath,
            CvxObjectSet incomingObjectSet,
            ReportStyle incomingGlobalReportStyle,
            TableStyle incomingGlobalTableStyle,
            List<string> incomingObjectSetNames)
        {
            myFormTitle = myCaption;
            // All edits in this form go to the object returned by Copy, never to incomingObjectSet
            // directly.
            myObjectSet = incomingObjectSet.Copy(incomingObjectSet.Name, true);
            myGlobalReportStyle = incomingGlobalReportStyle.Clone();
            myGlobalTableStyle = incomingGlobalTableStyle.Clone();
            // Stored by reference, so the caller's list is the one consulted by the counter
            // previews.
            existingObjectSetNames = incomingObjectSetNames;
            myStartLayoutStylePathValue = lastUsedLayoutStylePath;
            myStartReportStylePathValue = lastUsedReportStylePath;
            myStartTableStylePathValue = lastUsedTableStylePath;
            myStartOutputPathValue = lastUsedOutputPath;
            clrGrayedOut = incomingGrayColor;
            editableValueHighlightColor = incomingEditableColor;
            showCategoryLabels = incomingShowLabels;
            // Runs after the fields are set. It assigns no text to tbName, so tbName_TextChanged
            // does not fire during construction.
            InitializeComponent();
        }
        #endregion
        #region Button Ok Operation: Checks everything and updates the object set
        //----------------------------------------------------------------      
        private void btnOk_Click(System.Object sender, System.EventArgs e)
        {
            //-------------------------------------------------------
            // Validity Check 1: Layout Style
            if (myObjectSet.UseSpecificLayoutStyle)
            {
                // A specific layout style needs a non-empty path to a file that exists. This check
                // applies whatever the action.
                if (string.IsNullOrEmpty(myObjectSet.LayoutStyleFile))
                {
                    CvxUtilities.ShowMessageBoxGeneric(
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("WARN_SpecifyLayoutStyleSource"));
                    // btnOk carries DialogResult.OK from the designer, so the click would close
                    // the dialog. Resetting it to None here keeps the dialog open after the
                    // warning. The checks run in order and stop at the first failure.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                if (!File.Exists(myObjectSet.LayoutStyleFile))
                {
                    CvxUtilities.ShowMessageBoxGeneric(
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("ERR_MissingObjectSetLayoutStyle"));
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // Validity Check 2: Report Style
            if (myObjectSet.RequiresReportStyle && myObjectSet.UseSpecificReportStyle)
            {
                // Report and table files are checked only when the action needs that style and the
                // specific radio button is chosen. With the default style selected, any stored
                // path is ignored.
                if (string.IsNullOrEmpty(myObjectSet.ReportStyleFile))
                {
                    CvxUtilities.ShowMessageBoxGeneric(
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("WARN_ObjectSetActionRequiresReportStyle"));
                    this.DialogResult = DialogResult.None;
                    return;
                }
                if (!File.Exists(myObjectSet.ReportStyleFile))
                {
                    CvxUtilities.ShowMessageBoxGeneric(
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("ERR_MissingObjectSetReportStyle"));
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // Validity Check 3: Table Style
            if (myObjectSet.RequiresTableStyle && myObjectSet.UseSpecificTableStyle)
            {
                // Same two-step rule as the report style: an empty path gets one warning, a path
                // to a missing file another.
                if (string.IsNullOrEmpty(myObjectSet.TableStyleFile))
                {
                    CvxUtilities.ShowMessageBoxGeneric(
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("WARN_ObjectSetActionRequiresTableStyle"));
                    this.DialogResult = DialogResult.None;
                    return;
                }
                if (!File.Exists(myObjectSet.TableStyleFile))
                {
                    CvxUtilities.ShowMessageBoxGeneric(
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("ERR_MissingObjectSetTableStyle"));
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // Validity Check 4: Output Path
            if (myObjectSet.CreatesOutputFileAndPath)
            {
                // An empty output path, or one that is not an existing folder, fails here before
                // the writability test.
                if ((!Directory.Exists(myObjectSet.OutputPath)) || (string.IsNullOrEmpty(myObjectSet.OutputPath)))
                {
                    CvxUtilities.ShowMessageBoxGeneric(
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("ERR_InvalidObjectSetOutputPath"));
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Writability is decided by CvxOutputTools from the whole object set, not just
                // from the path string.
                if (!CvxOutputTools.IsOutputPathWritable(myObjectSet))
                {
                    CvxUtilities.ShowMessageBoxGeneric(
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("ERR_InsufficientRightsToOutputPath"));
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Only emptiness of the file name template is checked; its variables are not
                // resolved here.
                if (string.IsNullOrEmpty(myObjectSet.OutputFileName))
                {
                    CvxUtilities.ShowMessageBoxGeneric(
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, Localizer.GetString("ERR_NullOutputFile"));
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // Update anything that needs updating
            myObjectSet.Name = this.tbName.Text;
            // Name and description are copied only after every check has passed, so a failed OK
            // leaves them as they were. All other settings were already written by the change
            // handlers.
            myObjectSet.Description = this.tbDescription.Text;
        }
        #endregion

        #region UI automatically created initial stuff
        //----------------------------------------------------------------        
        private void localizeUI()
        {
            // Form
            this.Text = myFormTitle;
            // Name and description
            lbName.Text = Localizer.GetString("OBUI_Object_Set_Name");
            // Clears the designer's text; objectSetForm_Load fills the box from myObjectSet at its
            // end.
            tbDescription.Text = string.Empty;
            lbDescription.Text = Localizer.GetString("OBUI_Object_Set_Description");
            tPageFileOptions.Text = Localizer.GetString("OBUI_File_Output_Options");
            tPageTableOptions.Text = Localizer.GetString("OBUI_Table_Output_Options");
            // Object set action selection
            lbAction.Text = Localizer.GetString("OBUI_Object_Set_Action");
            // Trigger type
            gbTriggerType.Text = Localizer.GetString("OBUI_Object_Set_Action_Type");
            rbDynamicTrigger.Text = Localizer.GetString("OBUI_Dynamic");
            rbManualTrigger.Text = Localizer.GetString("OBUI_Manual");
            // File name template
            lbFileNameTemplate.Text = Localizer.GetString("OBUI_File_Name_Template");
            lbActualFileNameTitle.Text = Localizer.GetString("OBUI_Generated_File_Name");
            // Preview fields start empty; getObjectSetAction and the text handlers fill them.
            lbActualFileNameField.Text = string.Empty;
            // Output path
            lblOutputPathTitle.Text = Localizer.GetString("OBUI_Output_Path");
            // Title cell text template
            gbTitleCellOptions.Text = Localizer.GetString("OBUI_Title_Cell_Text");
            lbTitleCellTemplate.Text = Localizer.GetString("OBUI_Title_Cell_Text_Template");
            lbActualTitleCellTitle.Text = Localizer.GetString("OBUI_Generated_Title_Cell_Text");
            tbActualTitleCellField.Text = string.Empty;
            // Layout style
            rbExplorerLayoutStyle.Text = Localizer.GetString("OBUI_Use_Layout_of_ProjectExplorer_Window");
            rbSpecificLayoutStyle.Text = Localizer.GetString("OBUI_Use_Specific_Layout_Style");
            lblLayoutStyleTitle.Text = Localizer.GetString("OBUI_Layout_Style");
            btnEditLayoutStyle.Text = Localizer.GetString("OBUI_Edit_Style_Open");
            // Report style
            rbGlobalReportStyle.Text = Localizer.GetString("OBUI_Use_Default_Report_Style");
            rbSpecificReportStyle.Text = Localizer.GetString("OBUI_Use_Specific_Report_Style");
            lblReportStyleTitle.Text = Localizer.GetString("OBUI_Report_Style");
            btnEditReportStyle.Text = Localizer.GetString("OBUI_Edit_Style_Open");
            // Table style
            rbGlobalTableStyle.Text = Localizer.GetString("OBUI_Use_Default_Table_Style");
            rbSpecificTableStyle.Text = Localizer.GetString("OBUI_Use_Specific_Table_Style");
            lblTableStyleTitle.Text = Localizer.GetString("OBUI_Table_Style");
            btnEditTableStyle.Text = Localizer.GetString("OBUI_Edit_Style_Open");
            // OK/Cancel/Help
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
            btnHelp.Text = Localizer.GetString("OUI_Help");
            // Table insert
            lbInsertionPoint.Text = Localizer.GetString("OBUI_Pick_insertion_point");
            lbInsertionPtX.Text = Localizer.GetString("OBUI_X");
            lbInsertionPtY.Text = Localizer.GetString("OBUI_Y");
            lbInsertionPtZ.Text = Localizer.GetString("OBUI_Z");
            // Dialog boxes
            openFileDialogLayoutStyle.Title = Localizer.GetString("OBUI_Open_Layout_Style");
            openFileDialogLayoutStyle.Filter = Localizer.GetString("OBUI_Layout_Styles_FileType");
            // Default extensions are assigned here at runtime, after the designer's values, so
            // these are the ones in effect when the dialogs open.
            openFileDialogLayoutStyle.DefaultExt = "xmpt";
            openFileDialogReportStyle.Title = Localizer.GetString("OBUI_Open_Report_Style");
            openFileDialogReportStyle.Filter = Localizer.GetString("OBUI_Report_Styles_FileType");
            openFileDialogReportStyle.DefaultExt = "xmpr";
            openFileDialogTableStyle.Title = Localizer.GetString("OBUI_Open_Table_Style");
            openFileDialogTableStyle.Filter = Localizer.GetString("OBUI_Table_Styles_FileType");
            openFileDialogTableStyle.DefaultExt = "xmpa";
            // Tooltips
            toolTip1.SetToolTip(btnBrowseTableStyle, Localizer.GetString("OBUI_Browse"));
            toolTip1.SetToolTip(btnBrowseReportStyle, Localizer.GetString("OBUI_Browse"));
            toolTip1.SetToolTip(btnBrowseLayoutStyle, Localizer.GetString("OBUI_Browse"));
            toolTip1.SetToolTip(btnOutputPath, Localizer.GetString("OBUI_Browse"));
        }
        //----------------------------------------------------------------        
        private void objectSetForm_Load(System.Object sender, System.EventArgs e)
        {
            // Runs first because it empties tbDescription and the preview fields; the later steps
            // refill them from myObjectSet.
            localizeUI();
            // Setting the value for output path
            if (string.IsNullOrEmpty(myObjectSet.OutputPath))
            {
                // An object set without an output path takes the last used output folder, so both
                // the file tab and the OK check see a value.
                myObjectSet.OutputPath = myStartOutputPathValue;
            }
            //-------------------------------------------------------
            // Object set action selection
            Dictionary<int, string> objectSetActionList = CvxUtilities.GetReorderedObjectSetActionList();
            // The combo box maps integer keys to texts, so SelectedValue is an int and is cast to
            // ObjectSetAction wherever it is read. It is selected before SelectedIndexChanged is
            // wired, so this assignment does not write back to myObjectSet.
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbObjectSetAction, objectSetActionList);
            cbObjectSetAction.SelectedValue = ((int)myObjectSet.Action);
            //-------------------------------------------------------
            // Setting the action types (for tables)
            Dictionary<int, string> actionTypeList = new Dictionary<int, string>();
            foreach (KeyValuePair<int, string> convertedEnumValue in NetApi.GetEnumAsDictionary(ObjectSetActionType.Manual))
            {
                actionTypeList.Add(convertedEnumValue.Key, CvxLocalize.ObjectSetActionTypeEnumToText((ObjectSetActionType) convertedEnumValue.Key));
            }
            if (myObjectSet.ActionType == ObjectSetActionType.Dynamic)
            {
                // The trigger pair is set before rbManualTrigger_CheckedChanged is wired, so
                // ActionType is not touched by this step.
                rbDynamicTrigger.Checked = true;
            }
            else
            {
                rbManualTrigger.Checked = true;
            }
            lbTriggerDesc.Text = rbManualTrigger.Checked ? Localizer.GetString("UIOS_ManualTriggerDescription") : Localizer.GetString("UIOS_DynamicTriggerDescription");
            // Only the manual button is wired. Checking either button of the pair flips the other,
            // so this one handler sees every change.
            rbManualTrigger.CheckedChanged += rbManualTrigger_CheckedChanged;
            //-------------------------------------------------------
            // Setting file name template
            string[] lstVariables = CvxDataGridTools.GetFileNameVariablesForObjectSetsAsStrings();
            // The drop-down offers the known variable strings, but the combo box stays editable,
            // so any text can be typed as a template.
            cbFileNameTemplate.Items.Clear();
            cbFileNameTemplate.Items.AddRange(lstVariables);
            //-------------------------------------------------------
            // Setting title cell text template
            string[] lstCellVars = CvxDataGridTools.GetTitleCellVariablesForObjectSetsAsStrings();
            cbTitleCellTemplate.Items.Clear();
            cbTitleCellTemplate.Items.AddRange(lstCellVars);
            //-------------------------------------------------------
            // Use of object set-specific styles
            getObjectSetAction();
            //-------------------------------------------------------
            // Metadata preparation for file info
            cbObjectSetAction.SelectedIndexChanged += cbObjectSetAction_SelectedIndexChanged;
            cbFileNameTemplate.TextChanged += cbFileNameTemplate_TextChanged;
            cbTitleCellTemplate.TextChanged += cbTitleCellTemplate_TextChanged;
            //-------------------------------------------------------
            // Setting the Dialog Layout Settings
            rbExplorerLayoutStyle.Checked = !myObjectSet.UseSpecificLayoutStyle;
            rbSpecificLayoutStyle.Checked = myObjectSet.UseSpecificLayoutStyle;
            updateLayoutStyleControls();
            // As with the trigger pair, one handler on the explorer button covers both buttons.
            rbExplorerLayoutStyle.CheckedChanged += rbExplorerLayoutStyle_CheckedChanged;
            //-------------------------------------------------------
            // Setting the Dialog Report Settings
            rbGlobalReportStyle.Checked = !myObjectSet.UseSpecificReportStyle;
            rbSpecificReportStyle.Checked = myObjectSet.UseSpecificReportStyle;
            // Refreshes the report controls from the flags just pushed; the radio handler is wired
            // only after this.
            updateReportStyleControls();
            rbGlobalReportStyle.CheckedChanged += rbGlobalReportStyle_CheckedChanged;
            //-------------------------------------------------------
            // Setting the Dialog Table Settings
            rbGlobalTableStyle.Checked = !myObjectSet.UseSpecificTableStyle;
            rbSpecificTableStyle.Checked = myObjectSet.UseSpecificTableStyle;
            updateTableStyleControls();
            rbGlobalTableStyle.CheckedChanged += rbGlobalTableStyle_CheckedChanged;
            //-------------------------------------------------------
            // Setting the insertion point spinners
            nmInsertionPtX.Value = (decimal) myObjectSet.TableInsertCoordinate.X;
            nmInsertionPtY.Value = (decimal) myObjectSet.TableInsertCoordinate.Y;
            nmInsertionPtZ.Value = (decimal) myObjectSet.TableInsertCoordinate.Z;
            nmInsertionPtX.ValueChanged += nmInsertionPtX_ValueChanged;
            nmInsertionPtY.ValueChanged += nmInsertionPtY_ValueChanged;
            nmInsertionPtZ.ValueChanged += nmInsertionPtZ_ValueChanged;
            //-------------------------------------------------------
            // Which tab to show?
            if (myObjectSet.IsTableGeneratingAction)
            {
                // The tab that matches the action is shown first: the table tab for
                // table-generating actions, otherwise the file tab.
                tCtrlOutputOptions.SelectedTab = tPageTableOptions;
            }
            else
            {
                tCtrlOutputOptions.SelectedTab = tPageFileOptions;
            }
            //-------------------------------------------------------
            // Load embedded icons for user interface
            NativeMethods.SetImageListBackColor(imageList1.Handle, -1);
            using (Graphics g = this.CreateGraphics())
            {
                // Returns a resource name prefix and an icon size for the current display scaling.
                // Each image below is loaded as a manifest resource named from this type's
                // namespace, the prefix and the file name.
                string scMode = CvxUtilities.GetWindowsScalingFactor(g, out Size scSize);
                imageList1.Images.Clear();
                imageList1.ImageSize = scSize;
                // Order matters: index 0 is the page icon and index 1 the table icon, matching the
                // ImageIndex of the file and table tab pages in the designer.
                imageList1.Images.Add(new Bitmap(this.GetType(), $"{scMode}{"page_16.png"}"));
                imageList1.Images.Add(new Bitmap(this.GetType(), $"{scMode}{"table_16.png"}"));
                btnBrowseLayoutStyle.Image = new Bitmap(this.GetType(), $"{scMode}{"generic_dot_dot_dot_16.png"}");
                btnBrowseReportStyle.Image = new Bitmap(this.GetType(), $"{scMode}{"generic_dot_dot_dot_16.png"}");
                btnBrowseTableStyle.Image = new Bitmap(this.GetType(), $"{scMode}{"generic_dot_dot_dot_16.png"}");
                btnOutputPath.Image = new Bitmap(this.GetType(), $"{scMode}{"generic_dot_dot_dot_16.png"}");
                cbInsertionPoint.Image = new Bitmap(this.GetType(), $"{scMode}{"generic_pick_point_16.png"}");
            }
            //-------------------------------------------------------
            // Filling in the Name Box
            tbName.Text = myObjectSet.Name;
            tbDescription.Text = myObjectSet.Description;
            tbName.Focus();
            tbName.Select();
        }
        /// <summary>
        /// Detaches exactly the ten handlers wired in Load; events wired by the designer stay
        /// attached.
        /// </summary>
        private void objectSetForm_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            cbObjectSetAction.SelectedIndexChanged -= cbObjectSetAction_SelectedIndexChanged;
            cbFileNameTemplate.TextChanged -= cbFileNameTemplate_TextChanged;
            cbTitleCellTemplate.TextChanged -= cbTitleCellTemplate_TextChanged;
            rbExplorerLayoutStyle.CheckedChanged -= rbExplorerLayoutStyle_CheckedChanged;
            rbManualTrigger.CheckedChanged -= rbManualTrigger_CheckedChanged;
            rbGlobalReportStyle.CheckedChanged -= rbGlobalReportStyle_CheckedChanged;
            rbGlobalTableStyle.CheckedChanged -= rbGlobalTableStyle_CheckedChanged;
            nmInsertionPtX.ValueChanged -= nmInsertionPtX_ValueChanged;
            nmInsertionPtY.ValueChanged -= nmInsertionPtY_ValueChanged;
            nmInsertionPtZ.ValueChanged -= nmInsertionPtZ_ValueChanged;
        }
        #endregion
        #region tbName EventChangedCode
        //----------------------------------------------------------------        
        private void tbName_TextChanged(System.Object sender, System.EventArgs e)
        {
            // The file name preview is built only for actions that create an output file. The
            // action comes from the combo box's current value.
            if (myObjectSet.CreatesOutputFileAndPath)
            {
                // The typed name is the input. A counter token is resolved only for display, and
                // the text box keeps the token.
                string strInitialOutputName = tbName.Text;
                // replace object set counter with a dynamic number
                if (strInitialOutputName.Contains(strCounterString, StringComparison.OrdinalIgnoreCase))
                {
                    strInitialOutputName = NetApi.AutoIncrementObjectSetName(existingObjectSetNames, strInitialOutputName, strCounterString);
                }
                // displaying the updated main file name
                lbActualFileNameField.Text = CvxObjectSetUtilities.GetActualFileName(strInitialOutputName, myObjectSet.OutputFileName, (ObjectSetAction) cbObjectSetAction.SelectedValue, true);
            }
            // Title cell options
            if (myObjectSet.IsTableGeneratingAction)
            {
                // This handler refreshes the title cell preview only for table-generating actions;
                // getObjectSetAction also fills it for reporting actions.
                string strInitialTitleCellText = tbName.Text;
                // replace object set counter with a dynamic number
                if (strInitialTitleCellText.Contains(strCounterString, StringComparison.OrdinalIgnoreCase))
                {
                    strInitialTitleCellText = NetApi.AutoIncrementObjectSetName(existingObjectSetNames, strInitialTitleCellText, strCounterString);
                }
                // displaying the updated title cell text
                tbActualTitleCellField.Text = CvxUtilities.ConvertObjectSetTitleCellVariables(myObjectSet.OutputTitleCellText, strInitialTitleCellText);
            }
            // Enable/disable the OK button based on the name field
            if (string.IsNullOrEmpty(tbName.Text) || string.IsNullOrWhiteSpace(tbName.Text))
            {
                // OK is disabled for an empty or whitespace-only name; a name of three spaces
                // disables it just like an empty one.
                this.btnOk.Enabled = false;
            }
            else
            {
                this.btnOk.Enabled = true;
            }
        }
        #endregion
        #region Event for Layout Style Button
        //----------------------------------------------------------------        
        private void btnBrowseLayoutStyle_Click(System.Object sender, System.EventArgs e)
        {
            // Where can we open from?
            if (File.Exists(myObjectSet.LayoutStyleFile))
            {
                // When the stored file exists, the dialog opens on it in its own folder, checked
                // by GetValidatedLastUsedPath against the last used layout folder. Otherwise it
                // opens with no file name on the validated fallback folder.
                openFileDialogLayoutStyle.FileName = Path.GetFileName(myObjectSet.LayoutStyleFile);
                openFileDialogLayoutStyle.InitialDirectory =
                    CvxUtilities.GetValidatedLastUsedPath((Path.GetDirectoryName(myObjectSet.LayoutStyleFile) + "\\"), myStartLayoutStylePathValue);
            }
            else
            {
                openFileDialogLayoutStyle.FileName = string.Empty;
                openFileDialogLayoutStyle.InitialDirectory =
                    CvxUtilities.GetValidatedLastUsedPath(string.Empty, myStartLayoutStylePathValue);
            }
            if (openFileDialogLayoutStyle.ShowDialog() == DialogResult.OK)
            {
                // we need to see whether this actually is a valid layout style and do updates
                LayoutStyle tempStyle = new LayoutStyle();
                // The picked file is kept only if it reads as a layout style. On failure the
                // stored path and label are both cleared, so the earlier file is dropped as well.
                var styleReturn = tempStyle.ReadLayoutStyleFromFile(openFileDialogLayoutStyle.FileName, ref tempStyle, false);
                if (styleReturn == true)
                {
                    myObjectSet.LayoutStyleFile = openFileDialogLayoutStyle.FileName;
                    // The label shows a copy of the path compacted to the label's width; the full
                    // path stays in myObjectSet, and objectSetForm_Resize recompacts it.
                    lblLayoutStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.LayoutStyleFile, lblLayoutStyle.Font, lblLayoutStyle.Width);
                }
                else
                {
                    myObjectSet.LayoutStyleFile = string.Empty;
                    lblLayoutStyle.Text = string.Empty;
                    MessageBox.Show(Localizer.GetString("ERR_InvalidLayoutStyle"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }
        #endregion
        #region Event for Specific Report Styles Button
        //----------------------------------------------------------------        
        private void btnBrowseReportStyle_Click(object sender, EventArgs e)
        {
            // Where can we open from?
            if (File.Exists(myObjectSet.ReportStyleFile))
            {
                // Same start-folder rule as the layout browse button, using the last used report
                // style folder.
                openFileDialogReportStyle.FileName = Path.GetFileName(myObjectSet.ReportStyleFile);
                openFileDialogReportStyle.InitialDirectory =
                    CvxUtilities.GetValidatedLastUsedPath((Path.GetDirectoryName(myObjectSet.ReportStyleFile) + "\\"), myStartReportStylePathValue);
            }
            else
            {
                openFileDialogReportStyle.FileName = string.Empty;
                openFileDialogReportStyle.InitialDirectory =
                    CvxUtilities.GetValidatedLastUsedPath(string.Empty, myStartReportStylePathValue);
            }
            if (openFileDialogReportStyle.ShowDialog() == DialogResult.OK)
            {
                // we need to see whether this actually is a valid report style and do updates
                ReportStyle tempStyle = new();
                // Every ReportStyle in this form has InitializeListVariables called before a read.
                tempStyle.InitializeListVariables();
                var styleReturn = tempStyle.ReadReportStyleFromFile(openFileDialogReportStyle.FileName, ref tempStyle);
                if (styleReturn == true)
                {
                    myObjectSet.ReportStyleFile = openFileDialogReportStyle.FileName;
                    lblReportStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.ReportStyleFile, lblReportStyle.Font, lblReportStyle.Width);
                    // The summary comes from the style just read, so it matches the file that was
                    // accepted.
                    lbReportStyleSummary.Text = tempStyle.ToSummary();
                }
                else
                {
                    myObjectSet.ReportStyleFile = string.Empty;
                    lblReportStyle.Text = string.Empty;
                    MessageBox.Show(Localizer.GetString("ERR_InvalidReportStyle"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }
        #endregion
        #region Event for Specific Table Styles Button
        //----------------------------------------------------------------        
        private void btnBrowseTableStyle_Click(object sender, EventArgs e)
        {
            // Where can we open from?
            if (File.Exists(myObjectSet.TableStyleFile))
            {
                // Same start-folder rule, using the last used table style folder.
                openFileDialogTableStyle.FileName = Path.GetFileName(myObjectSet.TableStyleFile);
                openFileDialogTableStyle.InitialDirectory =
                    CvxUtilities.GetValidatedLastUsedPath((Path.GetDirectoryName(myObjectSet.TableStyleFile) + "\\"), myStartTableStylePathValue);
            }
            else
            {
                openFileDialogTableStyle.FileName = string.Empty;
                openFileDialogTableStyle.InitialDirectory =
                    CvxUtilities.GetValidatedLastUsedPath(string.Empty, myStartTableStylePathValue);
            }
            if (openFileDialogTableStyle.ShowDialog() == DialogResult.OK)
            {
                // we need to see whether this actually is a valid table style and do updates
                TableStyle tempStyle = new TableStyle();
                // A TableStyle is read without the extra initialization step used for report
                // styles.
                var styleReturn = tempStyle.ReadTableStyleFromFile(openFileDialogTableStyle.FileName, ref tempStyle);
                if (styleReturn == true)
                {
                    myObjectSet.TableStyleFile = openFileDialogTableStyle.FileName;
                    lblTableStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.TableStyleFile, lblTableStyle.Font, lblTableStyle.Width);
                    // As with the report style, the summary is built from the style just read.
                    lbTableStyleSummary.Text = tempStyle.ToSummary();
                }
                else
                {
                    myObjectSet.TableStyleFile = string.Empty;
                    lblTableStyle.Text = string.Empty;
                    MessageBox.Show(Localizer.GetString("ERR_InvalidTableStyle"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }
        #endregion
        #region Event for trigger type checkboxes
        /// <summary>
        /// Fires for both trigger buttons because they share a group box. It maps the manual state
        /// to ActionType and swaps the description text.
        /// </summary>
        private void rbManualTrigger_CheckedChanged(object sender, EventArgs e)
        {
            if (rbManualTrigger.Checked)
            {
                myObjectSet.ActionType = ObjectSetActionType.Manual;
                lbTriggerDesc.Text = Localizer.GetString("UIOS_ManualTriggerDescription");
            }
            else
            {
                myObjectSet.ActionType = ObjectSetActionType.Dynamic;
                lbTriggerDesc.Text = Localizer.GetString("UIOS_DynamicTriggerDescription");
            }
        }
        #endregion
        #region Event for Object Set Action Selection Combobox
        //----------------------------------------------------------------        
        private void cbObjectSetAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue holds the integer key from the action dictionary.
            myObjectSet.Action = (ObjectSetAction) cbObjectSetAction.SelectedValue;
            // The template handlers are detached while getObjectSetAction writes the stored
            // templates into the combo boxes. Otherwise those writes would store the text again.
            // For an action without file output, the empty text written there would also replace
            // the stored OutputFileName, and likewise for the title cell template.
            cbFileNameTemplate.TextChanged -= cbFileNameTemplate_TextChanged;
            cbTitleCellTemplate.TextChanged -= cbTitleCellTemplate_TextChanged;
            getObjectSetAction();
            cbFileNameTemplate.TextChanged += cbFileNameTemplate_TextChanged;
            cbTitleCellTemplate.TextChanged += cbTitleCellTemplate_TextChanged;
            // Flip the selected tab so the user can see what has been updated
            if (myObjectSet.IsTableGeneratingAction)
            {
                // Switches to the tab that holds the options the new action uses.
                tCtrlOutputOptions.SelectedTab = tPageTableOptions;
            }
            else
            {
                tCtrlOutputOptions.SelectedTab = tPageFileOptions;
            }
        }
        #endregion
        #region Event for Layout Style setting radio button changes
        //----------------------------------------------------------------        
        private void rbExplorerLayoutStyle_CheckedChanged(object sender, EventArgs e)
        {
            // Handles both layout buttons: the specific button's state decides the flag, and the
            // controls refresh from it.
            myObjectSet.UseSpecificLayoutStyle = rbSpecificLayoutStyle.Checked;
            updateLayoutStyleControls();
        }
        //----------------------------------------------------------------        
        private void updateLayoutStyleControls()
        {
            // The path is shown only while a specific style is chosen. It stays stored in
            // myObjectSet when the explorer layout is chosen, so switching back shows it again.
            if (myObjectSet.UseSpecificLayoutStyle)
            {
                lblLayoutStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.LayoutStyleFile, lblLayoutStyle.Font, lblLayoutStyle.Width);
            }
            else
            {
                lblLayoutStyle.Text = string.Empty;
            }
            btnBrowseLayoutStyle.Enabled = myObjectSet.UseSpecificLayoutStyle;
            lblLayoutStyle.Enabled = myObjectSet.UseSpecificLayoutStyle;
            btnEditLayoutStyle.Enabled = myObjectSet.UseSpecificLayoutStyle;
        }
        #endregion
        #region Event for Report Style setting radio button changes
        //----------------------------------------------------------------        
        private void updateReportStyleControls()
        {
            // Label and summary are cleared first, so an action that needs no report style shows
            // neither. A file that cannot be read also ends with an empty summary.
            lblReportStyle.Text = string.Empty;
            lbReportStyleSummary.Text = string.Empty;
            // Updating the name of the report style that is set
            if (myObjectSet.RequiresReportStyle)
            {
                if (myObjectSet.UseSpecificReportStyle)
                {
                    lblReportStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.ReportStyleFile, lblReportStyle.Font, lblReportStyle.Width);
                    // Updating summary label with report style summary
                    ReportStyle specificReportStyle = new ReportStyle();
                    specificReportStyle.InitializeListVariables();
                    // The summary is read from disk on every refresh rather than kept in memory.
                    var styleReturn = specificReportStyle.ReadReportStyleFromFile(myObjectSet.ReportStyleFile, ref specificReportStyle);
                    if (styleReturn == true)
                    {
                        lbReportStyleSummary.Text = specificReportStyle.ToSummary();
                    }
                }
                else
                {
                    // With the default style, the summary comes from the clone of the shared
                    // report style.
                    lbReportStyleSummary.Text = myGlobalReportStyle.ToSummary();
                }
            }
            // Updating enable/disable for controls that matter
            bool enableReportStyleControls = (myObjectSet.RequiresReportStyle & myObjectSet.UseSpecificReportStyle);
            btnBrowseReportStyle.Enabled = enableReportStyleControls;
            btnEditReportStyle.Enabled = enableReportStyleControls;
            //-------------------------------------------------------
            // Updating radiobutton and labels
            bool enableReport = myObjectSet.RequiresReportStyle;
            rbGlobalReportStyle.Enabled = enableReport;
            rbSpecificReportStyle.Enabled = enableReport;
            lblReportStyleTitle.Enabled = enableReport;
            lbReportStyleSummary.Enabled = enableReport;
        }
        //----------------------------------------------------------------        
        private void rbGlobalReportStyle_CheckedChanged(object sender, EventArgs e)
        {
            // One handler for both report buttons; the specific button's state becomes the flag.
            myObjectSet.UseSpecificReportStyle = rbSpecificReportStyle.Checked;
            updateReportStyleControls();
        }
        #endregion
        #region Event for Table Style setting radio button changes
        //----------------------------------------------------------------        
        private void updateTableStyleControls()
        {
            // Same pattern as updateReportStyleControls, applied to the table style and the shared
            // table style clone.
            lblTableStyle.Text = string.Empty;
            lbTableStyleSummary.Text = string.Empty;
            // Updating the name of the TABLE style that is set
            if (myObjectSet.RequiresTableStyle)
            {
                if (myObjectSet.UseSpecificTableStyle)
                {
                    lblTableStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.TableStyleFile, lblTableStyle.Font, lblTableStyle.Width);
                    // Updating summary label with TABLE style summary
                    TableStyle specificTableStyle = new TableStyle();
                    var styleReturn = specificTableStyle.ReadTableStyleFromFile(myObjectSet.TableStyleFile, ref specificTableStyle);
                    if (styleReturn == true)
                    {
                        lbTableStyleSummary.Text = specificTableStyle.ToSummary();
                    }
                }
                else
                {
                    lbTableStyleSummary.Text = myGlobalTableStyle.ToSummary();
                }
            }
            // Updating enable/disable for controls that matter
            bool enableTableStyleControls = (myObjectSet.RequiresTableStyle & myObjectSet.UseSpecificTableStyle);
            btnBrowseTableStyle.Enabled = enableTableStyleControls;
            btnEditTableStyle.Enabled = enableTableStyleControls;
            //-------------------------------------------------------
            // Updating radiobutton and labels
            bool enableTable = myObjectSet.RequiresTableStyle;
            rbGlobalTableStyle.Enabled = enableTable;
            rbSpecificTableStyle.Enabled = enableTable;
            lblTableStyleTitle.Enabled = enableTable;
            lbTableStyleSummary.Enabled = enableTable;
        }
        //----------------------------------------------------------------        
        private void rbGlobalTableStyle_CheckedChanged(object sender, EventArgs e)
        {
            // One handler for both table buttons.
            myObjectSet.UseSpecificTableStyle = rbSpecificTableStyle.Checked;
            updateTableStyleControls();
        }
        #endregion
        #region Getting and Updating Object Set Action
        //----------------------------------------------------------------        
        private void getObjectSetAction()
        {
            //--------------------------------------------
            // Check the style source and update the UI
            if (myObjectSet.UseSpecificLayoutStyle)
            {
                // Recomputes every action-dependent part of the form from myObjectSet and runs at
                // load and after each action change. The layout part shows the path and enables
                // browse and edit only for a specific style.
                lblLayoutStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.LayoutStyleFile, lblLayoutStyle.Font, lblLayoutStyle.Width);
                // Update layout style
                LayoutStyle localLayStyle = new LayoutStyle();
                localLayStyle.ReadLayoutStyleFromFile(myObjectSet.LayoutStyleFile, ref localLayStyle, false);
                btnBrowseLayoutStyle.Enabled = true;
                btnEditLayoutStyle.Enabled = true;
            }
            else
            {
                lblLayoutStyle.Text = string.Empty;
                btnBrowseLayoutStyle.Enabled = false;
                btnEditLayoutStyle.Enabled = false;
            }
            // Report and table controls depend on RequiresReportStyle and RequiresTableStyle,
            // which follow the action that was just stored.
            updateReportStyleControls();
            updateTableStyleControls();
            //--------------------------------------------
            // File-specific controls
            bool isFileIO = myObjectSet.CreatesOutputFileAndPath;
            // Template, generated name and output path are filled only for actions that create an
            // output file; for other actions they are blanked and disabled.
            if (isFileIO)
            {
                // Update file name template
                cbFileNameTemplate.Text = myObjectSet.OutputFileName;
                // Update actual file name name field
                string strInitialOutputName = tbName.Text;
                // replace object set counter with a dynamic number
                if (strInitialOutputName.Contains(strCounterString, StringComparison.OrdinalIgnoreCase))
                {
                    // Same counter handling as in tbName_TextChanged, so the preview matches what
                    // the name box would produce.
                    strInitialOutputName = NetApi.AutoIncrementObjectSetName(existingObjectSetNames, strInitialOutputName, strCounterString);
                }
                // updating the field
                lbActualFileNameField.Text = CvxObjectSetUtilities.GetActualFileName(strInitialOutputName, myObjectSet.OutputFileName, (ObjectSetAction) cbObjectSetAction.SelectedValue, true);
                // Update output path field
                lblOutputPath.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.OutputPath, lblOutputPath.Font, lblOutputPath.Width);
            }
            else
            {
                // Blanking the combo box would store an empty template through TextChanged. Both
                // callers keep that handler detached while this runs, so OutputFileName is kept.
                cbFileNameTemplate.Text = string.Empty;
                lbActualFileNameField.Text = string.Empty;
                lblOutputPath.Text = string.Empty;
            }
            // Enabling file action labels
            lbActualFileNameTitle.Enabled = isFileIO;
            lbActualFileNameField.Enabled = isFileIO;
            lbFileNameTemplate.Enabled = isFileIO;
            cbFileNameTemplate.Enabled = isFileIO;
            btnOutputPath.Enabled = isFileIO;
            lblOutputPathTitle.Enabled = isFileIO;
            //--------------------------------------------
            // Title cell controls
            bool isTitleCellControlRequired = myObjectSet.IsTableGeneratingAction || myObjectSet.IsReportingAction;
            // Title cell options apply to table-generating and to reporting actions alike.
            if (isTitleCellControlRequired)
            {
                // Update title cell text template
                cbTitleCellTemplate.Text = myObjectSet.OutputTitleCellText;
                // Update actual title cell text field
                string strInitialTitleCellText = tbName.Text;
                // replace object set counter with a dynamic number
                if (strInitialTitleCellText.Contains(strCounterString, StringComparison.OrdinalIgnoreCase))
                {
                    strInitialTitleCellText = NetApi.AutoIncrementObjectSetName(existingObjectSetNames, strInitialTitleCellText, strCounterString);
                }
                // updating the field
                tbActualTitleCellField.Text = CvxUtilities.ConvertObjectSetTitleCellVariables(myObjectSet.OutputTitleCellText, strInitialTitleCellText);
            }
            else
            {
                cbTitleCellTemplate.Text = string.Empty;
                tbActualTitleCellField.Text = string.Empty;
            }
            // Enabling title cell labels
            gbTitleCellOptions.Enabled = isTitleCellControlRequired;
            lbTitleCellTemplate.Enabled = isTitleCellControlRequired;
            cbTitleCellTemplate.Enabled = isTitleCellControlRequired;
            lbActualTitleCellTitle.Enabled = isTitleCellControlRequired;
            tbActualTitleCellField.Enabled = isTitleCellControlRequired;
            //--------------------------------------------
            // Insertion point update spinners
            bool isTableInsertionPointRequired = myObjectSet.IsTableGeneratingAction;
            // The X, Y and Z spinners are editable for any table-generating action. The pick
            // button below also depends on which space is current.
            nmInsertionPtX.Enabled = isTableInsertionPointRequired;
            nmInsertionPtY.Enabled = isTableInsertionPointRequired;
            nmInsertionPtZ.Enabled = isTableInsertionPointRequired;
            lbInsertionPtX.Enabled = isTableInsertionPointRequired;
            lbInsertionPtY.Enabled = isTableInsertionPointRequired;
            lbInsertionPtZ.Enabled = isTableInsertionPointRequired;
            // Enable insertion point buttons only when appropriate based on paperspace and table types
            if (NetApi.IsInPaperSpace())
            {
                if (myObjectSet.Action == ObjectSetAction.ExportToPaperSpaceTable)
                {
                    cbInsertionPoint.Enabled = isTableInsertionPointRequired;
                }
                else
                {
                    cbInsertionPoint.Enabled = false;
                }
            }
            else
            {
                if (myObjectSet.Action == ObjectSetAction.ExportToModelSpaceTable)
                {
                    cbInsertionPoint.Enabled = isTableInsertionPointRequired;
                }
                else
                {
                    cbInsertionPoint.Enabled = false;
                }
            }
            // The label follows the button's state in every case above.
            lbInsertionPoint.Enabled = cbInsertionPoint.Enabled;
            //--------------------------------------------
            // Trigger group updates
            if (myObjectSet.IsTableGeneratingAction)
            {
                gbTriggerType.Enabled = true;
                rbDynamicTrigger.Enabled = true;
                rbManualTrigger.Enabled = true;
                lbTriggerDesc.Enabled = true;
            }
            else
            {
                gbTriggerType.Enabled = false;
                rbDynamicTrigger.Enabled = false;
                rbManualTrigger.Enabled = false;
                lbTriggerDesc.Enabled = false;
                // If manual was not checked, this fires rbManualTrigger_CheckedChanged, which
                // stores Manual in ActionType.
                rbManualTrigger.Checked = true; // default for reporting and exports
            }
        }
        #endregion
        #region Button for outputpath selection dialog
        /// <summary>
        /// The folder dialog starts from OutputPath, validated against the last used output folder.
        /// </summary>
        private void btnOutputPath_Click(object sender, EventArgs e)
        {
            // Where can we open from?
            folderBrowserDialog1.SelectedPath = CvxUtilities.GetValidatedLastUsedPath(myObjectSet.OutputPath, myStartOutputPathValue);
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Leaves exactly one trailing backslash: "D:\Out" and "D:\Out\" both become
                // "D:\Out\".
                myObjectSet.OutputPath = folderBrowserDialog1.SelectedPath.TrimEnd('\\') + "\\";
                lblOutputPath.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.OutputPath, lblOutputPath.Font, lblOutputPath.Width);
            }
        }
        #endregion
        #region EVENTS FOR CACHE UPDATE
        //-------------------------------------------------------        
        private void cbFileNameTemplate_TextChanged(object sender, EventArgs e)
        {
            // Each edit stores the template in myObjectSet at once and rebuilds the file name
            // preview.
            myObjectSet.OutputFileName = cbFileNameTemplate.Text;
            // Update actual file name name field
            string strInitialOutputName = tbName.Text;
            // replace object set counter with a dynamic number
            if (strInitialOutputName.Contains(strCounterString, StringComparison.OrdinalIgnoreCase))
            {
                strInitialOutputName = NetApi.AutoIncrementObjectSetName(existingObjectSetNames, strInitialOutputName, strCounterString);
            }
            lbActualFileNameField.Text = CvxObjectSetUtilities.GetActualFileName(strInitialOutputName, myObjectSet.OutputFileName, (ObjectSetAction) cbObjectSetAction.SelectedValue, true);
        }
        //-------------------------------------------------------        
        private void cbTitleCellTemplate_TextChanged(object sender, EventArgs e)
        {
            // Each edit stores the title cell template in myObjectSet and rebuilds its preview
            // from the current name.
            myObjectSet.OutputTitleCellText = cbTitleCellTemplate.Text;
            // Update actual title cell text field
            string strInitialTitleCellText = tbName.Text;
            // replace object set counter with a dynamic number
            if (strInitialTitleCellText.Contains(strCounterString, StringComparison.OrdinalIgnoreCase))
            {
                strInitialTitleCellText = NetApi.AutoIncrementObjectSetName(existingObjectSetNames, strInitialTitleCellText, strCounterString);
            }
            tbActualTitleCellField.Text = CvxUtilities.ConvertObjectSetTitleCellVariables(myObjectSet.OutputTitleCellText, strInitialTitleCellText);
        }
        #endregion
        #region Handle the resize event to adjust the textbox length
        private void objectSetForm_Resize(object sender, EventArgs e)
        {
            // The labels hold width-compacted copies, so they are rebuilt from the full paths in
            // myObjectSet whenever the form changes size.
            lblOutputPath.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.OutputPath, lblOutputPath.Font, lblOutputPath.Width);
            lblLayoutStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.LayoutStyleFile, lblLayoutStyle.Font, lblLayoutStyle.Width);
            lblReportStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.ReportStyleFile, lblReportStyle.Font, lblReportStyle.Width);
            lblTableStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.TableStyleFile, lblTableStyle.Font, lblTableStyle.Width);
        }
        #endregion
        #region Handle all the operations triggered by the edit style buttons
        /// <summary>
        /// Opens the layout style editor on the stored file when it can be read, otherwise on an
        /// empty style with no initial path.
        /// </summary>
        private void btnEditLayoutStyle_Click(object sender, EventArgs e)
        {
            // Check if there is a valid layout source or not
            LayoutStyle localStyle = new LayoutStyle();
            bool success = false;
            if (File.Exists(myObjectSet.LayoutStyleFile) & !string.IsNullOrEmpty(myObjectSet.LayoutStyleFile))
            {
                // If the read fails, initialPath below is empty, so the editor does not point at a
                // file it could not load.
                success = localStyle.ReadLayoutStyleFromFile(myObjectSet.LayoutStyleFile, ref localStyle, false);
            }
            string initialPath = success ? myObjectSet.LayoutStyleFile : "";
            // The editor opens on its alignments page, using the highlight colour and label option
            // given to this form.
            using (LayoutStyleForm frm = new LayoutStyleForm(localStyle, "tPageAlignments", editableValueHighlightColor, showCategoryLabels, initialPath, true, this.myStartLayoutStylePathValue, CvxListViewContentType.Null, NetApi.GetAcadDocumentNameNoExtensionOrPath()))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, frm) == DialogResult.OK)
                {
                    // Only a path that exists after the editor closes with OK replaces the stored
                    // one; an empty or missing path leaves it unchanged.
                    if (File.Exists(frm.layoutStyleFile) & !string.IsNullOrEmpty(frm.layoutStyleFile))
                    {
                        myObjectSet.LayoutStyleFile = frm.layoutStyleFile;
                        lblLayoutStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.LayoutStyleFile, lblLayoutStyle.Font, lblLayoutStyle.Width);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as the layout editor, for the report style: the editor opens on its page
        /// options page and gets the grey colour. On OK, the summary comes from the editor's style.
        /// </summary>
        private void btnEditReportStyle_Click(object sender, EventArgs e)
        {
            // Check if there is a valid report style source or not
            ReportStyle localStyle = new ReportStyle();
            bool success = false;
            localStyle.InitializeListVariables();
            if (File.Exists(myObjectSet.ReportStyleFile) & !string.IsNullOrEmpty(myObjectSet.ReportStyleFile))
            {
                success = localStyle.ReadReportStyleFromFile(myObjectSet.ReportStyleFile, ref localStyle);
            }
            string initialPath = success ? myObjectSet.ReportStyleFile : "";
            using (ReportStyleForm frm = new ReportStyleForm(localStyle, "tPage_PageOptions", clrGrayedOut, showCategoryLabels, initialPath, true, this.myStartReportStylePathValue, NetApi.GetAcadDocumentNameNoExtensionOrPath()))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, frm) == DialogResult.OK)
                {
                    if (File.Exists(frm.reportStyleFile) & !string.IsNullOrEmpty(frm.reportStyleFile))
                    {
                        // The summary uses the style the editor returns, so it reflects the edits
                        // just made.
                        localStyle = frm.reportStyle;
                        myObjectSet.ReportStyleFile = frm.reportStyleFile;
                        lblReportStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.ReportStyleFile, lblReportStyle.Font, lblReportStyle.Width);
                        lbReportStyleSummary.Text = localStyle.ToSummary();
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for the table style; TableStyleForm takes no colour.
        /// </summary>
        private void btnEditTableStyle_Click(object sender, EventArgs e)
        {
            // Check if there is a valid table style source or not
            TableStyle localStyle = new TableStyle();
            bool success = false;
            if (File.Exists(myObjectSet.TableStyleFile) & !string.IsNullOrEmpty(myObjectSet.TableStyleFile))
            {
                success = localStyle.ReadTableStyleFromFile(myObjectSet.TableStyleFile, ref localStyle);
            }
            string initialPath = success ? myObjectSet.TableStyleFile : "";
            using (TableStyleForm frm = new TableStyleForm(localStyle, showCategoryLabels, initialPath, true, this.myStartTableStylePathValue, NetApi.GetAcadDocumentNameNoExtensionOrPath()))
            {
                if (CvxUtilities.ShowModalDialogGeneric(this.Handle, frm) == DialogResult.OK)
                {
                    if (File.Exists(frm.tableStyleFile) & !string.IsNullOrEmpty(frm.tableStyleFile))
                    {
                        // As with the report editor, the summary uses the style the editor
                        // returns.
                        localStyle = frm.tableStyle;
                        myObjectSet.TableStyleFile = frm.tableStyleFile;
                        lblTableStyle.Text = CvxListViewTools.GetCompactedStringByWidth(myObjectSet.TableStyleFile, lblTableStyle.Font, lblTableStyle.Width);
                        lbTableStyleSummary.Text = localStyle.ToSummary();
                    }
                }
            }
        }
        #endregion
        //----------------------------------------------------------------        
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help topic for this dialog by its topic id.
            CvxListViewTools.OpenHelp(this, "IDH_AECC_PROJECT_EXPLORER_NEW_EDIT_OBJECT_SET_DLG");
        }
        //----------------------------------------------------------------        
        private void cbInsertionPoint_Click(object sender, EventArgs e)
        {
            // getting applicable pick point
            Document myDwg = AcAp.DocumentManager.MdiActiveDocument;
            // The modal form is hidden so the drawing can take the pick. The document is locked
            // while prompting, and the form is shown again before the result is looked at.
            PromptPointResult pPtRes;
            PromptPointOptions pPtOpts = new("");
            // Prompt for the start point
            base.Hide();
            Point3d pickPoint = new();
            // The lock covers only the prompt. PostCommandPrompt restores the command line prompt
            // once the point is taken.
            using (DocumentLock docLock = myDwg.LockDocument())
            {
                myDwg.Window.Focus();
                pPtOpts.Message = "\n" + Localizer.GetString("OBUI_Table_Insertion_Point");
                pPtRes = myDwg.Editor.GetPoint(pPtOpts);
                pickPoint = pPtRes.Value;
                myDwg.Editor.PostCommandPrompt();
            }
            base.Show();
            // A cancelled prompt leaves the stored point and the spinners as they were.
            if (pPtRes.Status == PromptStatus.Cancel)
            {
                return;
            }
            // The point is stored, then each spinner assignment fires its ValueChanged handler,
            // which rebuilds the point from all three spinners. After the Z line the stored point
            // holds the spinners' values.
            myObjectSet.TableInsertCoordinate = pickPoint;
            nmInsertionPtX.Value = (decimal) pickPoint.X;
            nmInsertionPtY.Value = (decimal) pickPoint.Y;
            nmInsertionPtZ.Value = (decimal) pickPoint.Z;
        }
        //----------------------------------------------------------------        
        private void nmInsertionPtX_ValueChanged(object sender, EventArgs e)
        {
            // Each spinner handler rebuilds the whole point from all three spinners, so the order
            // of edits does not matter.
            myObjectSet.TableInsertCoordinate = new Point3d((double) this.nmInsertionPtX.Value, (double) this.nmInsertionPtY.Value, (double) this.nmInsertionPtZ.Value);
        }
        //----------------------------------------------------------------        
        private void nmInsertionPtY_ValueChanged(object sender, EventArgs e)
        {
            myObjectSet.TableInsertCoordinate = new Point3d((double) this.nmInsertionPtX.Value, (double) this.nmInsertionPtY.Value, (double) this.nmInsertionPtZ.Value);
        }
        //----------------------------------------------------------------        
        private void nmInsertionPtZ_ValueChanged(object sender, EventArgs e)
        {
            myObjectSet.TableInsertCoordinate = new Point3d((double) this.nmInsertionPtX.Value, (double) this.nmInsertionPtY.Value, (double) this.nmInsertionPtZ.Value);
        }
        //----------------------------------------------------------------        
        #region Events for numeric up-downs
        private void nmGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard and mouse behaviour shared by the coordinate spinners lives in
            // CvxNumericUpDownTools; these handlers only forward to it.
            CvxNumericUpDownTools.nmGeneric_KeyDown(sender, e);
        }
        private void nmGeneric_KeyUp(object sender, KeyEventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_KeyUp(sender, e);
        }
        private void nmGeneric_Click(object sender, EventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_Click(sender, e);
        }
        private void nmGeneric_Enter(object sender, EventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_Enter(sender, e);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Owns imageList1 and toolTip1, which are created with it, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label lbAction;
        private System.Windows.Forms.Button btnBrowseLayoutStyle;
        /// <summary>
        /// Rebuilt in Load with icons sized for the display scaling. Entries 0 and 1 are the tab
        /// icons, while the browse buttons get their bitmaps directly.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.OpenFileDialog openFileDialogLayoutStyle;
        private System.Windows.Forms.Label lblLayoutStyle;
        private System.Windows.Forms.Label lblLayoutStyleTitle;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnEditLayoutStyle;
        private System.Windows.Forms.ComboBox cbObjectSetAction;
        private System.Windows.Forms.Panel pnDescription;
        private System.Windows.Forms.Label lblReportStyleTitle;
        private System.Windows.Forms.Label lblReportStyle;
        private System.Windows.Forms.Button btnBrowseReportStyle;
        private System.Windows.Forms.Button btnEditReportStyle;
        private System.Windows.Forms.OpenFileDialog openFileDialogReportStyle;
        private System.Windows.Forms.ComboBox cbFileNameTemplate;
        private System.Windows.Forms.Label lbFileNameTemplate;
        /// <summary>
        /// Shows the generated file name; only code writes to it.
        /// </summary>
        private System.Windows.Forms.Label lbActualFileNameField;
        private System.Windows.Forms.RadioButton rbExplorerLayoutStyle;
        private System.Windows.Forms.RadioButton rbSpecificLayoutStyle;
        private System.Windows.Forms.Label lbReportStyleSummary;
        private System.Windows.Forms.RadioButton rbSpecificReportStyle;
        private System.Windows.Forms.RadioButton rbGlobalReportStyle;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label lbActualFileNameTitle;
        private System.Windows.Forms.Label lbTableStyleSummary;
        private System.Windows.Forms.Button btnEditTableStyle;
        private System.Windows.Forms.Label lblTableStyle;
        private System.Windows.Forms.Button btnBrowseTableStyle;
        private System.Windows.Forms.Label lblTableStyleTitle;
        private System.Windows.Forms.RadioButton rbSpecificTableStyle;
        private System.Windows.Forms.RadioButton rbGlobalTableStyle;
        private System.Windows.Forms.OpenFileDialog openFileDialogTableStyle;
        private System.Windows.Forms.TabControl tCtrlOutputOptions;
        private System.Windows.Forms.TabPage tPageFileOptions;
        private System.Windows.Forms.TabPage tPageTableOptions;
        private System.Windows.Forms.Button btnOutputPath;
        private System.Windows.Forms.Label lblOutputPath;
        private System.Windows.Forms.Label lblOutputPathTitle;
        private System.Windows.Forms.Label lbInsertionPoint;
        /// <summary>
        /// Button that starts the point pick in the drawing; its image is set in Load.
        /// </summary>
        private System.Windows.Forms.Button cbInsertionPoint;
        private System.Windows.Forms.NumericUpDown nmInsertionPtX;
        private System.Windows.Forms.NumericUpDown nmInsertionPtY;
        private System.Windows.Forms.NumericUpDown nmInsertionPtZ;
        private System.Windows.Forms.Label lbInsertionPtX;
        private System.Windows.Forms.Label lbInsertionPtZ;
        private System.Windows.Forms.Label lbInsertionPtY;
        private System.Windows.Forms.GroupBox gbTriggerType;
        private System.Windows.Forms.RadioButton rbDynamicTrigger;
        private System.Windows.Forms.RadioButton rbManualTrigger;
        private System.Windows.Forms.Label lbTriggerDesc;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel pnActualTitleCellField;
        /// <summary>
        /// Read-only text box showing the generated title cell text.
        /// </summary>
        private System.Windows.Forms.TextBox tbActualTitleCellField;
        private System.Windows.Forms.ComboBox cbTitleCellTemplate;
        private System.Windows.Forms.Label lbActualTitleCellTitle;
        private System.Windows.Forms.Label lbTitleCellTemplate;
        private System.Windows.Forms.GroupBox gbTitleCellOptions;

        /// <summary>
        /// Disposes the designer container and the components registered in it, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Texts assigned here are replaced by localizeUI at load. OK and
        /// Cancel carry DialogResult values that close the modal dialog, and CancelButton makes Esc
        /// act as Cancel. It wires the button clicks, tbName's TextChanged, the spinners' key and
        /// mouse events and the form's Load, Resize and FormClosing. The remaining change handlers
        /// are wired in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.lbDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.lbAction = new System.Windows.Forms.Label();
            this.btnBrowseLayoutStyle = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialogLayoutStyle = new System.Windows.Forms.OpenFileDialog();
            this.lblLayoutStyle = new System.Windows.Forms.Label();
            this.lblLayoutStyleTitle = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnEditLayoutStyle = new System.Windows.Forms.Button();
            this.cbObjectSetAction = new System.Windows.Forms.ComboBox();
            this.pnDescription = new System.Windows.Forms.Panel();
            this.lblReportStyleTitle = new System.Windows.Forms.Label();
            this.lblReportStyle = new System.Windows.Forms.Label();
            this.btnBrowseReportStyle = new System.Windows.Forms.Button();
            this.btnEditReportStyle = new System.Windows.Forms.Button();
            this.openFileDialogReportStyle = new System.Windows.Forms.OpenFileDialog();
            this.cbFileNameTemplate = new System.Windows.Forms.ComboBox();
            this.lbFileNameTemplate = new System.Windows.Forms.Label();
            this.lbActualFileNameField = new System.Windows.Forms.Label();
            this.rbExplorerLayoutStyle = new System.Windows.Forms.RadioButton();
            this.rbSpecificLayoutStyle = new System.Windows.Forms.RadioButton();
            this.lbReportStyleSummary = new System.Windows.Forms.Label();
            this.rbSpecificReportStyle = new System.Windows.Forms.RadioButton();
            this.rbGlobalReportStyle = new System.Windows.Forms.RadioButton();
            this.btnHelp = new System.Windows.Forms.Button();
            this.lbActualFileNameTitle = new System.Windows.Forms.Label();
            this.lbTableStyleSummary = new System.Windows.Forms.Label();
            this.btnEditTableStyle = new System.Windows.Forms.Button();
            this.lblTableStyle = new System.Windows.Forms.Label();
            this.btnBrowseTableStyle = new System.Windows.Forms.Button();
            this.lblTableStyleTitle = new System.Windows.Forms.Label();
            this.rbSpecificTableStyle = new System.Windows.Forms.RadioButton();
            this.rbGlobalTableStyle = new System.Windows.Forms.RadioButton();
            this.openFileDialogTableStyle = new System.Windows.Forms.OpenFileDialog();
            this.tCtrlOutputOptions = new System.Windows.Forms.TabControl();
            this.tPageFileOptions = new System.Windows.Forms.TabPage();
            this.btnOutputPath = new System.Windows.Forms.Button();
            this.lblOutputPath = new System.Windows.Forms.Label();
            this.lblOutputPathTitle = new System.Windows.Forms.Label();
            this.tPageTableOptions = new System.Windows.Forms.TabPage();
            this.lbInsertionPtZ = new System.Windows.Forms.Label();
            this.lbInsertionPtY = new System.Windows.Forms.Label();
            this.lbInsertionPtX = new System.Windows.Forms.Label();
            this.lbInsertionPoint = new System.Windows.Forms.Label();
            this.cbInsertionPoint = new System.Windows.Forms.Button();
            this.nmInsertionPtZ = new System.Windows.Forms.NumericUpDown();
            this.nmInsertionPtY = new System.Windows.Forms.NumericUpDown();
            this.nmInsertionPtX = new System.Windows.Forms.NumericUpDown();
            this.gbTriggerType = new System.Windows.Forms.GroupBox();
            this.lbTriggerDesc = new System.Windows.Forms.Label();
            this.rbDynamicTrigger = new System.Windows.Forms.RadioButton();
            this.rbManualTrigger = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnActualTitleCellField = new System.Windows.Forms.Panel();
            this.tbActualTitleCellField = new System.Windows.Forms.TextBox();
            this.cbTitleCellTemplate = new System.Windows.Forms.ComboBox();
            this.lbActualTitleCellTitle = new System.Windows.Forms.Label();
            this.lbTitleCellTemplate = new System.Windows.Forms.Label();
            this.gbTitleCellOptions = new System.Windows.Forms.GroupBox();
            this.pnDescription.SuspendLayout();
            this.tCtrlOutputOptions.SuspendLayout();
            this.tPageFileOptions.SuspendLayout();
            this.tPageTableOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmInsertionPtZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmInsertionPtY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmInsertionPtX)).BeginInit();
            this.gbTriggerType.SuspendLayout();
            this.pnActualTitleCellField.SuspendLayout();
            this.gbTitleCellOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(595, 670);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(507, 670);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(12, 28);
            this.tbName.Margin = new System.Windows.Forms.Padding(2);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(330, 22);
            this.tbName.TabIndex = 1;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(9, 11);
            this.lbName.Margin = new System.Windows.Forms.Padding(2);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(41, 13);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "NAME:";
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.Location = new System.Drawing.Point(9, 64);
            this.lbDescription.Margin = new System.Windows.Forms.Padding(2, 12, 2, 2);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(79, 13);
            this.lbDescription.TabIndex = 2;
            this.lbDescription.Text = "DESCRIPTION:";
            // 
            // tbDescription
            // 
            this.tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDescription.Location = new System.Drawing.Point(0, 0);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDescription.Size = new System.Drawing.Size(330, 63);
            this.tbDescription.TabIndex = 0;
            this.tbDescription.Text = "This text box has been placed inside a PANEL container to avoid textbox scaling problems at 125dpi and 150dpi";
            // 
            // lbAction
            // 
            this.lbAction.AutoSize = true;
            this.lbAction.Location = new System.Drawing.Point(9, 172);
            this.lbAction.Margin = new System.Windows.Forms.Padding(2, 13, 2, 2);
            this.lbAction.Name = "lbAction";
            this.lbAction.Size = new System.Drawing.Size(50, 13);
            this.lbAction.TabIndex = 3;
            this.lbAction.Text = "ACTION:";
            // 
            // btnBrowseLayoutStyle
            // 
            this.btnBrowseLayoutStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseLayoutStyle.ImageList = this.imageList1;
            this.btnBrowseLayoutStyle.Location = new System.Drawing.Point(318, 451);
            this.btnBrowseLayoutStyle.Margin = new System.Windows.Forms.Padding(2, 3, 2, 11);
            this.btnBrowseLayoutStyle.Name = "btnBrowseLayoutStyle";
            this.btnBrowseLayoutStyle.Size = new System.Drawing.Size(24, 24);
            this.btnBrowseLayoutStyle.TabIndex = 10;
            this.btnBrowseLayoutStyle.UseVisualStyleBackColor = true;
            this.btnBrowseLayoutStyle.Click += new System.EventHandler(this.btnBrowseLayoutStyle_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // openFileDialogLayoutStyle
            // 
            this.openFileDialogLayoutStyle.DefaultExt = "xmpt";
            this.openFileDialogLayoutStyle.Filter = "LAYOUT STYLE (*.XMPT)|*.XMPT";
            // 
            // lblLayoutStyle
            // 
            this.lblLayoutStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLayoutStyle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLayoutStyle.Location = new System.Drawing.Point(12, 451);
            this.lblLayoutStyle.Margin = new System.Windows.Forms.Padding(3);
            this.lblLayoutStyle.Name = "lblLayoutStyle";
            this.lblLayoutStyle.Size = new System.Drawing.Size(301, 21);
            this.lblLayoutStyle.TabIndex = 9;
            this.lblLayoutStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLayoutStyleTitle
            // 
            this.lblLayoutStyleTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLayoutStyleTitle.AutoSize = true;
            this.lblLayoutStyleTitle.Location = new System.Drawing.Point(9, 386);
            this.lblLayoutStyleTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblLayoutStyleTitle.Name = "lblLayoutStyleTitle";
            this.lblLayoutStyleTitle.Size = new System.Drawing.Size(80, 13);
            this.lblLayoutStyleTitle.TabIndex = 6;
            this.lblLayoutStyleTitle.Text = "LAYOUT STYLE:";
            // 
            // btnEditLayoutStyle
            // 
            this.btnEditLayoutStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditLayoutStyle.Location = new System.Drawing.Point(12, 477);
            this.btnEditLayoutStyle.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditLayoutStyle.Name = "btnEditLayoutStyle";
            this.btnEditLayoutStyle.Size = new System.Drawing.Size(150, 23);
            this.btnEditLayoutStyle.TabIndex = 11;
            this.btnEditLayoutStyle.Text = "EDIT STYLE...";
            this.btnEditLayoutStyle.UseVisualStyleBackColor = true;
            this.btnEditLayoutStyle.Click += new System.EventHandler(this.btnEditLayoutStyle_Click);
            // 
            // cbObjectSetAction
            // 
            this.cbObjectSetAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbObjectSetAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbObjectSetAction.FormattingEnabled = true;
            this.cbObjectSetAction.ItemHeight = 13;
            this.cbObjectSetAction.Location = new System.Drawing.Point(12, 190);
            this.cbObjectSetAction.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.cbObjectSetAction.Name = "cbObjectSetAction";
            this.cbObjectSetAction.Size = new System.Drawing.Size(330, 21);
            this.cbObjectSetAction.TabIndex = 4;
            // 
            // pnDescription
            // 
            this.pnDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnDescription.Controls.Add(this.tbDescription);
            this.pnDescription.Location = new System.Drawing.Point(12, 82);
            this.pnDescription.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.pnDescription.Name = "pnDescription";
            this.pnDescription.Size = new System.Drawing.Size(330, 63);
            this.pnDescription.TabIndex = 25;
            // 
            // lblReportStyleTitle
            // 
            this.lblReportStyleTitle.AutoSize = true;
            this.lblReportStyleTitle.Location = new System.Drawing.Point(9, 181);
            this.lblReportStyleTitle.Margin = new System.Windows.Forms.Padding(2, 15, 2, 3);
            this.lblReportStyleTitle.Name = "lblReportStyleTitle";
            this.lblReportStyleTitle.Size = new System.Drawing.Size(82, 13);
            this.lblReportStyleTitle.TabIndex = 7;
            this.lblReportStyleTitle.Text = "REPORT STYLE:";
            // 
            // lblReportStyle
            // 
            this.lblReportStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReportStyle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReportStyle.Location = new System.Drawing.Point(12, 246);
            this.lblReportStyle.Margin = new System.Windows.Forms.Padding(3);
            this.lblReportStyle.Name = "lblReportStyle";
            this.lblReportStyle.Size = new System.Drawing.Size(349, 21);
            this.lblReportStyle.TabIndex = 10;
            this.lblReportStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBrowseReportStyle
            // 
            this.btnBrowseReportStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseReportStyle.ImageList = this.imageList1;
            this.btnBrowseReportStyle.Location = new System.Drawing.Point(366, 245);
            this.btnBrowseReportStyle.Margin = new System.Windows.Forms.Padding(2, 3, 2, 11);
            this.btnBrowseReportStyle.Name = "btnBrowseReportStyle";
            this.btnBrowseReportStyle.Size = new System.Drawing.Size(24, 24);
            this.btnBrowseReportStyle.TabIndex = 11;
            this.btnBrowseReportStyle.UseVisualStyleBackColor = true;
            this.btnBrowseReportStyle.Click += new System.EventHandler(this.btnBrowseReportStyle_Click);
            // 
            // btnEditReportStyle
            // 
            this.btnEditReportStyle.BackColor = System.Drawing.Color.Transparent;
            this.btnEditReportStyle.Location = new System.Drawing.Point(12, 272);
            this.btnEditReportStyle.Margin = new System.Windows.Forms.Padding(6, 2, 2, 3);
            this.btnEditReportStyle.Name = "btnEditReportStyle";
            this.btnEditReportStyle.Size = new System.Drawing.Size(150, 23);
            this.btnEditReportStyle.TabIndex = 12;
            this.btnEditReportStyle.Text = "EDIT STYLE...";
            this.btnEditReportStyle.UseVisualStyleBackColor = false;
            this.btnEditReportStyle.Click += new System.EventHandler(this.btnEditReportStyle_Click);
            // 
            // openFileDialogReportStyle
            // 
            this.openFileDialogReportStyle.DefaultExt = "xmpt";
            this.openFileDialogReportStyle.Filter = "REPORT STYLE (*.XMPR)|*.XMPR";
            // 
            // cbFileNameTemplate
            // 
            this.cbFileNameTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFileNameTemplate.FormattingEnabled = true;
            this.cbFileNameTemplate.Location = new System.Drawing.Point(12, 28);
            this.cbFileNameTemplate.Name = "cbFileNameTemplate";
            this.cbFileNameTemplate.Size = new System.Drawing.Size(378, 21);
            this.cbFileNameTemplate.TabIndex = 1;
            // 
            // lbFileNameTemplate
            // 
            this.lbFileNameTemplate.AutoSize = true;
            this.lbFileNameTemplate.Location = new System.Drawing.Point(9, 10);
            this.lbFileNameTemplate.Margin = new System.Windows.Forms.Padding(3);
            this.lbFileNameTemplate.Name = "lbFileNameTemplate";
            this.lbFileNameTemplate.Size = new System.Drawing.Size(112, 13);
            this.lbFileNameTemplate.TabIndex = 0;
            this.lbFileNameTemplate.Text = "FILENAME TEMPLATE";
            // 
            // lbActualFileNameField
            // 
            this.lbActualFileNameField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbActualFileNameField.AutoEllipsis = true;
            this.lbActualFileNameField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbActualFileNameField.Location = new System.Drawing.Point(12, 83);
            this.lbActualFileNameField.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.lbActualFileNameField.Name = "lbActualFileNameField";
            this.lbActualFileNameField.Size = new System.Drawing.Size(378, 22);
            this.lbActualFileNameField.TabIndex = 3;
            this.lbActualFileNameField.Text = "GENERATED FILENAME HERE";
            this.lbActualFileNameField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbExplorerLayoutStyle
            // 
            this.rbExplorerLayoutStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbExplorerLayoutStyle.AutoSize = true;
            this.rbExplorerLayoutStyle.Checked = true;
            this.rbExplorerLayoutStyle.Location = new System.Drawing.Point(12, 405);
            this.rbExplorerLayoutStyle.Name = "rbExplorerLayoutStyle";
            this.rbExplorerLayoutStyle.Size = new System.Drawing.Size(258, 17);
            this.rbExplorerLayoutStyle.TabIndex = 7;
            this.rbExplorerLayoutStyle.TabStop = true;
            this.rbExplorerLayoutStyle.Text = "USE LAYOUT OF PROJECTEXPLORER WINDOW";
            this.rbExplorerLayoutStyle.UseVisualStyleBackColor = true;
            // 
            // rbSpecificLayoutStyle
            // 
            this.rbSpecificLayoutStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbSpecificLayoutStyle.AutoSize = true;
            this.rbSpecificLayoutStyle.Location = new System.Drawing.Point(12, 428);
            this.rbSpecificLayoutStyle.Name = "rbSpecificLayoutStyle";
            this.rbSpecificLayoutStyle.Size = new System.Drawing.Size(165, 17);
            this.rbSpecificLayoutStyle.TabIndex = 8;
            this.rbSpecificLayoutStyle.Text = "USE SPECIFIC LAYOUT STYLE";
            this.rbSpecificLayoutStyle.UseVisualStyleBackColor = true;
            // 
            // lbReportStyleSummary
            // 
            this.lbReportStyleSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbReportStyleSummary.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbReportStyleSummary.Location = new System.Drawing.Point(12, 312);
            this.lbReportStyleSummary.Margin = new System.Windows.Forms.Padding(6, 12, 3, 6);
            this.lbReportStyleSummary.Name = "lbReportStyleSummary";
            this.lbReportStyleSummary.Size = new System.Drawing.Size(378, 298);
            this.lbReportStyleSummary.TabIndex = 13;
            // 
            // rbSpecificReportStyle
            // 
            this.rbSpecificReportStyle.AutoSize = true;
            this.rbSpecificReportStyle.Location = new System.Drawing.Point(12, 223);
            this.rbSpecificReportStyle.Name = "rbSpecificReportStyle";
            this.rbSpecificReportStyle.Size = new System.Drawing.Size(167, 17);
            this.rbSpecificReportStyle.TabIndex = 9;
            this.rbSpecificReportStyle.TabStop = true;
            this.rbSpecificReportStyle.Text = "USE SPECIFIC REPORT STYLE";
            this.rbSpecificReportStyle.UseVisualStyleBackColor = true;
            // 
            // rbGlobalReportStyle
            // 
            this.rbGlobalReportStyle.AutoSize = true;
            this.rbGlobalReportStyle.Location = new System.Drawing.Point(12, 200);
            this.rbGlobalReportStyle.Name = "rbGlobalReportStyle";
            this.rbGlobalReportStyle.Size = new System.Drawing.Size(167, 17);
            this.rbGlobalReportStyle.TabIndex = 8;
            this.rbGlobalReportStyle.TabStop = true;
            this.rbGlobalReportStyle.Text = "USE DEFAULT REPORT STYLE";
            this.rbGlobalReportStyle.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(683, 670);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(4);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(80, 23);
            this.btnHelp.TabIndex = 16;
            this.btnHelp.Text = "HELP";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lbActualFileNameTitle
            // 
            this.lbActualFileNameTitle.AutoSize = true;
            this.lbActualFileNameTitle.Location = new System.Drawing.Point(9, 64);
            this.lbActualFileNameTitle.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lbActualFileNameTitle.Name = "lbActualFileNameTitle";
            this.lbActualFileNameTitle.Size = new System.Drawing.Size(128, 13);
            this.lbActualFileNameTitle.TabIndex = 2;
            this.lbActualFileNameTitle.Text = "GENERATED FILE NAME:";
            // 
            // lbTableStyleSummary
            // 
            this.lbTableStyleSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTableStyleSummary.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbTableStyleSummary.Location = new System.Drawing.Point(12, 312);
            this.lbTableStyleSummary.Margin = new System.Windows.Forms.Padding(6, 12, 3, 6);
            this.lbTableStyleSummary.Name = "lbTableStyleSummary";
            this.lbTableStyleSummary.Size = new System.Drawing.Size(378, 298);
            this.lbTableStyleSummary.TabIndex = 18;
            // 
            // btnEditTableStyle
            // 
            this.btnEditTableStyle.Location = new System.Drawing.Point(12, 272);
            this.btnEditTableStyle.Margin = new System.Windows.Forms.Padding(6, 2, 2, 3);
            this.btnEditTableStyle.Name = "btnEditTableStyle";
            this.btnEditTableStyle.Size = new System.Drawing.Size(150, 23);
            this.btnEditTableStyle.TabIndex = 17;
            this.btnEditTableStyle.Text = "EDIT STYLE...";
            this.btnEditTableStyle.UseVisualStyleBackColor = true;
            this.btnEditTableStyle.Click += new System.EventHandler(this.btnEditTableStyle_Click);
            // 
            // lblTableStyle
            // 
            this.lblTableStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTableStyle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTableStyle.Location = new System.Drawing.Point(12, 246);
            this.lblTableStyle.Margin = new System.Windows.Forms.Padding(3);
            this.lblTableStyle.Name = "lblTableStyle";
            this.lblTableStyle.Size = new System.Drawing.Size(349, 21);
            this.lblTableStyle.TabIndex = 15;
            this.lblTableStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBrowseTableStyle
            // 
            this.btnBrowseTableStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseTableStyle.ImageList = this.imageList1;
            this.btnBrowseTableStyle.Location = new System.Drawing.Point(366, 245);
            this.btnBrowseTableStyle.Margin = new System.Windows.Forms.Padding(2, 3, 2, 11);
            this.btnBrowseTableStyle.Name = "btnBrowseTableStyle";
            this.btnBrowseTableStyle.Size = new System.Drawing.Size(24, 24);
            this.btnBrowseTableStyle.TabIndex = 16;
            this.btnBrowseTableStyle.UseVisualStyleBackColor = true;
            this.btnBrowseTableStyle.Click += new System.EventHandler(this.btnBrowseTableStyle_Click);
            // 
            // lblTableStyleTitle
            // 
            this.lblTableStyleTitle.AutoSize = true;
            this.lblTableStyleTitle.Location = new System.Drawing.Point(9, 181);
            this.lblTableStyleTitle.Margin = new System.Windows.Forms.Padding(2, 12, 2, 3);
            this.lblTableStyleTitle.Name = "lblTableStyleTitle";
            this.lblTableStyleTitle.Size = new System.Drawing.Size(70, 13);
            this.lblTableStyleTitle.TabIndex = 12;
            this.lblTableStyleTitle.Text = "TABLE STYLE:";
            // 
            // rbSpecificTableStyle
            // 
            this.rbSpecificTableStyle.AutoSize = true;
            this.rbSpecificTableStyle.Location = new System.Drawing.Point(12, 223);
            this.rbSpecificTableStyle.Name = "rbSpecificTableStyle";
            this.rbSpecificTableStyle.Size = new System.Drawing.Size(155, 17);
            this.rbSpecificTableStyle.TabIndex = 14;
            this.rbSpecificTableStyle.TabStop = true;
            this.rbSpecificTableStyle.Text = "USE SPECIFIC TABLE STYLE";
            this.rbSpecificTableStyle.UseVisualStyleBackColor = true;
            // 
            // rbGlobalTableStyle
            // 
            this.rbGlobalTableStyle.AutoSize = true;
            this.rbGlobalTableStyle.Location = new System.Drawing.Point(12, 200);
            this.rbGlobalTableStyle.Name = "rbGlobalTableStyle";
            this.rbGlobalTableStyle.Size = new System.Drawing.Size(155, 17);
            this.rbGlobalTableStyle.TabIndex = 13;
            this.rbGlobalTableStyle.TabStop = true;
            this.rbGlobalTableStyle.Text = "USE DEFAULT TABLE STYLE";
            this.rbGlobalTableStyle.UseVisualStyleBackColor = true;
            // 
            // openFileDialogTableStyle
            // 
            this.openFileDialogTableStyle.DefaultExt = "xmpa";
            this.openFileDialogTableStyle.Filter = "TABLE STYLE (*.XMPA)|*.XMPA";
            // 
            // tCtrlOutputOptions
            // 
            this.tCtrlOutputOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.tCtrlOutputOptions.Controls.Add(this.tPageFileOptions);
            this.tCtrlOutputOptions.Controls.Add(this.tPageTableOptions);
            this.tCtrlOutputOptions.ImageList = this.imageList1;
            this.tCtrlOutputOptions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tCtrlOutputOptions.Location = new System.Drawing.Point(351, 11);
            this.tCtrlOutputOptions.Margin = new System.Windows.Forms.Padding(6);
            this.tCtrlOutputOptions.Name = "tCtrlOutputOptions";
            this.tCtrlOutputOptions.Padding = new System.Drawing.Point(9, 4);
            this.tCtrlOutputOptions.SelectedIndex = 0;
            this.tCtrlOutputOptions.ShowToolTips = true;
            this.tCtrlOutputOptions.Size = new System.Drawing.Size(412, 653);
            this.tCtrlOutputOptions.TabIndex = 13;
            // 
            // tPageFileOptions
            // 
            this.tPageFileOptions.BackColor = System.Drawing.Color.Transparent;
            this.tPageFileOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tPageFileOptions.Controls.Add(this.btnOutputPath);
            this.tPageFileOptions.Controls.Add(this.lblOutputPath);
            this.tPageFileOptions.Controls.Add(this.lblOutputPathTitle);
            this.tPageFileOptions.Controls.Add(this.lblReportStyleTitle);
            this.tPageFileOptions.Controls.Add(this.rbGlobalReportStyle);
            this.tPageFileOptions.Controls.Add(this.lbActualFileNameField);
            this.tPageFileOptions.Controls.Add(this.rbSpecificReportStyle);
            this.tPageFileOptions.Controls.Add(this.lblReportStyle);
            this.tPageFileOptions.Controls.Add(this.cbFileNameTemplate);
            this.tPageFileOptions.Controls.Add(this.btnBrowseReportStyle);
            this.tPageFileOptions.Controls.Add(this.lbReportStyleSummary);
            this.tPageFileOptions.Controls.Add(this.btnEditReportStyle);
            this.tPageFileOptions.Controls.Add(this.lbFileNameTemplate);
            this.tPageFileOptions.Controls.Add(this.lbActualFileNameTitle);
            this.tPageFileOptions.ImageIndex = 0;
            this.tPageFileOptions.Location = new System.Drawing.Point(4, 25);
            this.tPageFileOptions.Margin = new System.Windows.Forms.Padding(6);
            this.tPageFileOptions.Name = "tPageFileOptions";
            this.tPageFileOptions.Padding = new System.Windows.Forms.Padding(6, 6, 9, 6);
            this.tPageFileOptions.Size = new System.Drawing.Size(404, 624);
            this.tPageFileOptions.TabIndex = 2;
            this.tPageFileOptions.Text = "FILE OUTPUT OPTIONS";
            // 
            // btnOutputPath
            // 
            this.btnOutputPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutputPath.ImageList = this.imageList1;
            this.btnOutputPath.Location = new System.Drawing.Point(366, 141);
            this.btnOutputPath.Margin = new System.Windows.Forms.Padding(2, 3, 2, 11);
            this.btnOutputPath.Name = "btnOutputPath";
            this.btnOutputPath.Size = new System.Drawing.Size(24, 24);
            this.btnOutputPath.TabIndex = 6;
            this.btnOutputPath.UseVisualStyleBackColor = true;
            this.btnOutputPath.Click += new System.EventHandler(this.btnOutputPath_Click);
            // 
            // lblOutputPath
            // 
            this.lblOutputPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOutputPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputPath.Location = new System.Drawing.Point(12, 142);
            this.lblOutputPath.Margin = new System.Windows.Forms.Padding(3);
            this.lblOutputPath.Name = "lblOutputPath";
            this.lblOutputPath.Size = new System.Drawing.Size(349, 21);
            this.lblOutputPath.TabIndex = 5;
            this.lblOutputPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutputPathTitle
            // 
            this.lblOutputPathTitle.AutoSize = true;
            this.lblOutputPathTitle.Location = new System.Drawing.Point(9, 123);
            this.lblOutputPathTitle.Margin = new System.Windows.Forms.Padding(2, 9, 2, 2);
            this.lblOutputPathTitle.Name = "lblOutputPathTitle";
            this.lblOutputPathTitle.Size = new System.Drawing.Size(81, 13);
            this.lblOutputPathTitle.TabIndex = 4;
            this.lblOutputPathTitle.Text = "OUTPUT PATH:";
            // 
            // tPageTableOptions
            // 
            this.tPageTableOptions.BackColor = System.Drawing.SystemColors.Control;
            this.tPageTableOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tPageTableOptions.Controls.Add(this.lbInsertionPtZ);
            this.tPageTableOptions.Controls.Add(this.lbInsertionPtY);
            this.tPageTableOptions.Controls.Add(this.lbInsertionPtX);
            this.tPageTableOptions.Controls.Add(this.lbInsertionPoint);
            this.tPageTableOptions.Controls.Add(this.cbInsertionPoint);
            this.tPageTableOptions.Controls.Add(this.lblTableStyleTitle);
            this.tPageTableOptions.Controls.Add(this.lbTableStyleSummary);
            this.tPageTableOptions.Controls.Add(this.nmInsertionPtZ);
            this.tPageTableOptions.Controls.Add(this.nmInsertionPtY);
            this.tPageTableOptions.Controls.Add(this.btnBrowseTableStyle);
            this.tPageTableOptions.Controls.Add(this.nmInsertionPtX);
            this.tPageTableOptions.Controls.Add(this.rbSpecificTableStyle);
            this.tPageTableOptions.Controls.Add(this.btnEditTableStyle);
            this.tPageTableOptions.Controls.Add(this.lblTableStyle);
            this.tPageTableOptions.Controls.Add(this.rbGlobalTableStyle);
            this.tPageTableOptions.ImageIndex = 1;
            this.tPageTableOptions.Location = new System.Drawing.Point(4, 25);
            this.tPageTableOptions.Margin = new System.Windows.Forms.Padding(6);
            this.tPageTableOptions.Name = "tPageTableOptions";
            this.tPageTableOptions.Padding = new System.Windows.Forms.Padding(6, 6, 9, 6);
            this.tPageTableOptions.Size = new System.Drawing.Size(404, 624);
            this.tPageTableOptions.TabIndex = 1;
            this.tPageTableOptions.Text = "TABLE OUTPUT OPTIONS";
            // 
            // lbInsertionPtZ
            // 
            this.lbInsertionPtZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInsertionPtZ.AutoSize = true;
            this.lbInsertionPtZ.Location = new System.Drawing.Point(226, 70);
            this.lbInsertionPtZ.Margin = new System.Windows.Forms.Padding(2, 12, 2, 3);
            this.lbInsertionPtZ.Name = "lbInsertionPtZ";
            this.lbInsertionPtZ.Size = new System.Drawing.Size(0, 13);
            this.lbInsertionPtZ.TabIndex = 6;
            // 
            // lbInsertionPtY
            // 
            this.lbInsertionPtY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInsertionPtY.AutoSize = true;
            this.lbInsertionPtY.Location = new System.Drawing.Point(226, 44);
            this.lbInsertionPtY.Margin = new System.Windows.Forms.Padding(2, 12, 2, 3);
            this.lbInsertionPtY.Name = "lbInsertionPtY";
            this.lbInsertionPtY.Size = new System.Drawing.Size(0, 13);
            this.lbInsertionPtY.TabIndex = 4;
            // 
            // lbInsertionPtX
            // 
            this.lbInsertionPtX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInsertionPtX.AutoSize = true;
            this.lbInsertionPtX.Location = new System.Drawing.Point(226, 18);
            this.lbInsertionPtX.Margin = new System.Windows.Forms.Padding(2, 12, 2, 3);
            this.lbInsertionPtX.Name = "lbInsertionPtX";
            this.lbInsertionPtX.Size = new System.Drawing.Size(0, 13);
            this.lbInsertionPtX.TabIndex = 2;
            // 
            // lbInsertionPoint
            // 
            this.lbInsertionPoint.AutoSize = true;
            this.lbInsertionPoint.Location = new System.Drawing.Point(45, 18);
            this.lbInsertionPoint.Margin = new System.Windows.Forms.Padding(2, 12, 2, 3);
            this.lbInsertionPoint.Name = "lbInsertionPoint";
            this.lbInsertionPoint.Size = new System.Drawing.Size(123, 13);
            this.lbInsertionPoint.TabIndex = 1;
            this.lbInsertionPoint.Text = "PICK INSERTION POINT";
            // 
            // cbInsertionPoint
            // 
            this.cbInsertionPoint.Location = new System.Drawing.Point(12, 12);
            this.cbInsertionPoint.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
            this.cbInsertionPoint.Name = "cbInsertionPoint";
            this.cbInsertionPoint.Size = new System.Drawing.Size(28, 28);
            this.cbInsertionPoint.TabIndex = 0;
            this.cbInsertionPoint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cbInsertionPoint.UseVisualStyleBackColor = true;
            this.cbInsertionPoint.Click += new System.EventHandler(this.cbInsertionPoint_Click);
            // 
            // nmInsertionPtZ
            // 
            this.nmInsertionPtZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmInsertionPtZ.DecimalPlaces = 6;
            this.nmInsertionPtZ.Location = new System.Drawing.Point(250, 68);
            this.nmInsertionPtZ.Margin = new System.Windows.Forms.Padding(6, 2, 6, 2);
            this.nmInsertionPtZ.Maximum = new decimal(new int[] { 1316134911, 2328, 0, 0 });
            this.nmInsertionPtZ.Minimum = new decimal(new int[] { 1316134911, 2328, 0, -2147483648 });
            this.nmInsertionPtZ.Name = "nmInsertionPtZ";
            this.nmInsertionPtZ.Size = new System.Drawing.Size(140, 22);
            this.nmInsertionPtZ.TabIndex = 7;
            this.nmInsertionPtZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmInsertionPtZ.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmInsertionPtZ.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmInsertionPtZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmInsertionPtZ.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // nmInsertionPtY
            // 
            this.nmInsertionPtY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmInsertionPtY.DecimalPlaces = 6;
            this.nmInsertionPtY.Location = new System.Drawing.Point(250, 42);
            this.nmInsertionPtY.Margin = new System.Windows.Forms.Padding(6, 2, 6, 2);
            this.nmInsertionPtY.Maximum = new decimal(new int[] { 1316134911, 2328, 0, 0 });
            this.nmInsertionPtY.Minimum = new decimal(new int[] { 1316134911, 2328, 0, -2147483648 });
            this.nmInsertionPtY.Name = "nmInsertionPtY";
            this.nmInsertionPtY.Size = new System.Drawing.Size(140, 22);
            this.nmInsertionPtY.TabIndex = 5;
            this.nmInsertionPtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmInsertionPtY.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmInsertionPtY.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmInsertionPtY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmInsertionPtY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // nmInsertionPtX
            // 
            this.nmInsertionPtX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nmInsertionPtX.DecimalPlaces = 6;
            this.nmInsertionPtX.Location = new System.Drawing.Point(250, 16);
            this.nmInsertionPtX.Margin = new System.Windows.Forms.Padding(6, 9, 6, 2);
            this.nmInsertionPtX.Maximum = new decimal(new int[] { 1316134911, 2328, 0, 0 });
            this.nmInsertionPtX.Minimum = new decimal(new int[] { 1316134911, 2328, 0, -2147483648 });
            this.nmInsertionPtX.Name = "nmInsertionPtX";
            this.nmInsertionPtX.Size = new System.Drawing.Size(140, 22);
            this.nmInsertionPtX.TabIndex = 3;
            this.nmInsertionPtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmInsertionPtX.Click += new System.EventHandler(this.nmGeneric_Click);
            this.nmInsertionPtX.Enter += new System.EventHandler(this.nmGeneric_Enter);
            this.nmInsertionPtX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyDown);
            this.nmInsertionPtX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nmGeneric_KeyUp);
            // 
            // gbTriggerType
            // 
            this.gbTriggerType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTriggerType.Controls.Add(this.lbTriggerDesc);
            this.gbTriggerType.Controls.Add(this.rbDynamicTrigger);
            this.gbTriggerType.Controls.Add(this.rbManualTrigger);
            this.gbTriggerType.Location = new System.Drawing.Point(12, 226);
            this.gbTriggerType.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.gbTriggerType.Name = "gbTriggerType";
            this.gbTriggerType.Size = new System.Drawing.Size(330, 145);
            this.gbTriggerType.TabIndex = 5;
            this.gbTriggerType.TabStop = false;
            this.gbTriggerType.Text = "TRIGGER TYPE FOR ACTION";
            // 
            // lbTriggerDesc
            // 
            this.lbTriggerDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTriggerDesc.Location = new System.Drawing.Point(6, 44);
            this.lbTriggerDesc.Margin = new System.Windows.Forms.Padding(19, 3, 3, 3);
            this.lbTriggerDesc.Name = "lbTriggerDesc";
            this.lbTriggerDesc.Size = new System.Drawing.Size(318, 95);
            this.lbTriggerDesc.TabIndex = 2;
            this.lbTriggerDesc.Text = "PLACE A DESCRIPTION OF THE SETTING HERE";
            // 
            // rbDynamicTrigger
            // 
            this.rbDynamicTrigger.AutoSize = true;
            this.rbDynamicTrigger.Location = new System.Drawing.Point(164, 21);
            this.rbDynamicTrigger.Name = "rbDynamicTrigger";
            this.rbDynamicTrigger.Size = new System.Drawing.Size(73, 17);
            this.rbDynamicTrigger.TabIndex = 1;
            this.rbDynamicTrigger.TabStop = true;
            this.rbDynamicTrigger.Text = "DYNAMIC";
            this.rbDynamicTrigger.UseVisualStyleBackColor = true;
            // 
            // rbManualTrigger
            // 
            this.rbManualTrigger.AutoSize = true;
            this.rbManualTrigger.Location = new System.Drawing.Point(9, 21);
            this.rbManualTrigger.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.rbManualTrigger.Name = "rbManualTrigger";
            this.rbManualTrigger.Size = new System.Drawing.Size(70, 17);
            this.rbManualTrigger.TabIndex = 0;
            this.rbManualTrigger.TabStop = true;
            this.rbManualTrigger.Text = "MANUAL";
            this.rbManualTrigger.UseVisualStyleBackColor = true;
            // 
            // pnActualTitleCellField
            // 
            this.pnActualTitleCellField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnActualTitleCellField.Controls.Add(this.tbActualTitleCellField);
            this.pnActualTitleCellField.Location = new System.Drawing.Point(9, 90);
            this.pnActualTitleCellField.Name = "pnActualTitleCellField";
            this.pnActualTitleCellField.Size = new System.Drawing.Size(315, 57);
            this.pnActualTitleCellField.TabIndex = 29;
            // 
            // tbActualTitleCellField
            // 
            this.tbActualTitleCellField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbActualTitleCellField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbActualTitleCellField.Location = new System.Drawing.Point(0, 0);
            this.tbActualTitleCellField.Multiline = true;
            this.tbActualTitleCellField.Name = "tbActualTitleCellField";
            this.tbActualTitleCellField.ReadOnly = true;
            this.tbActualTitleCellField.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbActualTitleCellField.Size = new System.Drawing.Size(315, 57);
            this.tbActualTitleCellField.TabIndex = 0;
            this.tbActualTitleCellField.Text = "GENERATED TITLE CELL TEXT HERE";
            this.tbActualTitleCellField.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbActualTitleCellField.WordWrap = false;
            // 
            // cbTitleCellTemplate
            // 
            this.cbTitleCellTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTitleCellTemplate.FormattingEnabled = true;
            this.cbTitleCellTemplate.Location = new System.Drawing.Point(9, 42);
            this.cbTitleCellTemplate.Name = "cbTitleCellTemplate";
            this.cbTitleCellTemplate.Size = new System.Drawing.Size(315, 21);
            this.cbTitleCellTemplate.TabIndex = 1;
            // 
            // lbActualTitleCellTitle
            // 
            this.lbActualTitleCellTitle.AutoSize = true;
            this.lbActualTitleCellTitle.Location = new System.Drawing.Point(6, 72);
            this.lbActualTitleCellTitle.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.lbActualTitleCellTitle.Name = "lbActualTitleCellTitle";
            this.lbActualTitleCellTitle.Size = new System.Drawing.Size(153, 13);
            this.lbActualTitleCellTitle.TabIndex = 2;
            this.lbActualTitleCellTitle.Text = "GENERATED TITLE CELL TEXT:";
            // 
            // lbTitleCellTemplate
            // 
            this.lbTitleCellTemplate.AutoSize = true;
            this.lbTitleCellTemplate.Location = new System.Drawing.Point(6, 24);
            this.lbTitleCellTemplate.Margin = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.lbTitleCellTemplate.Name = "lbTitleCellTemplate";
            this.lbTitleCellTemplate.Size = new System.Drawing.Size(140, 13);
            this.lbTitleCellTemplate.TabIndex = 0;
            this.lbTitleCellTemplate.Text = "TITLE CELL TEXT TEMPLATE";
            // 
            // gbTitleCellOptions
            // 
            this.gbTitleCellOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTitleCellOptions.Controls.Add(this.cbTitleCellTemplate);
            this.gbTitleCellOptions.Controls.Add(this.pnActualTitleCellField);
            this.gbTitleCellOptions.Controls.Add(this.lbTitleCellTemplate);
            this.gbTitleCellOptions.Controls.Add(this.lbActualTitleCellTitle);
            this.gbTitleCellOptions.Location = new System.Drawing.Point(12, 511);
            this.gbTitleCellOptions.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.gbTitleCellOptions.Name = "gbTitleCellOptions";
            this.gbTitleCellOptions.Size = new System.Drawing.Size(330, 153);
            this.gbTitleCellOptions.TabIndex = 12;
            this.gbTitleCellOptions.TabStop = false;
            this.gbTitleCellOptions.Text = "TITLE CELL";
            // 
            // ObjectSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(774, 706);
            this.Controls.Add(this.gbTitleCellOptions);
            this.Controls.Add(this.gbTriggerType);
            this.Controls.Add(this.rbExplorerLayoutStyle);
            this.Controls.Add(this.btnBrowseLayoutStyle);
            this.Controls.Add(this.tCtrlOutputOptions);
            this.Controls.Add(this.lblLayoutStyle);
            this.Controls.Add(this.btnEditLayoutStyle);
            this.Controls.Add(this.lblLayoutStyleTitle);
            this.Controls.Add(this.rbSpecificLayoutStyle);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.cbObjectSetAction);
            this.Controls.Add(this.pnDescription);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbAction);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1048, 820);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(790, 745);
            this.Name = "ObjectSetForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OBJECT SET PROPERTIES";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.objectSetForm_Closing);
            this.Load += new System.EventHandler(this.objectSetForm_Load);
            this.Resize += new System.EventHandler(this.objectSetForm_Resize);
            this.pnDescription.ResumeLayout(false);
            this.pnDescription.PerformLayout();
            this.tCtrlOutputOptions.ResumeLayout(false);
            this.tPageFileOptions.ResumeLayout(false);
            this.tPageFileOptions.PerformLayout();
            this.tPageTableOptions.ResumeLayout(false);
            this.tPageTableOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmInsertionPtZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmInsertionPtY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmInsertionPtX)).EndInit();
            this.gbTriggerType.ResumeLayout(false);
            this.gbTriggerType.PerformLayout();
            this.pnActualTitleCellField.ResumeLayout(false);
            this.pnActualTitleCellField.PerformLayout();
            this.gbTitleCellOptions.ResumeLayout(false);
            this.gbTitleCellOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
