/*
 * Lets the user tick link, point and shape codes of one code set style and returns the ticked
 * codes as one comma-separated string. The constructor stores the style id, the display styles and
 * the incoming string, and the mode picks which lists get check boxes. On Load the form reads the
 * style name and codes through NetApi, builds the shared column set, fills the three lists, ticks
 * the codes named in the incoming string and shows the result in the label. Only then are the
 * ItemChecked handlers attached, so each later tick rebuilds the label from all three lists. OK
 * copies the label text into myDelimitedString, and the bottom buttons act on the list of the
 * visible tab.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System;
using Autodesk.AutoCAD.Runtime;


namespace ObreRel.C3D.ProjectExplorer
{
    // CodeSetStyleFormMode is declared once, in CodeSetStyleFormMode.cs.

    partial class CodeSetStyleForm : Form
    {
        #region FELDER

        /// <summary>
        /// Filled in Load from the object id and used only for the window title; an empty or null
        /// name gives the plain caption.
        /// </summary>
        private string CodeSetStyleName;
        private ObjectId CodeSetStyleObjectId { get; set; }
        /// <summary>
        /// Holds the incoming comma-separated codes until OK replaces it with the label text. It is
        /// internal, so code in the same assembly can read the result after the dialog closes.
        /// </summary>
        internal string myDelimitedString = string.Empty;

        /// <summary>
        /// Both styles are passed through unchanged to the list view helpers that create and
        /// finalize the rows.
        /// </summary>
        private PreferencesStyle preferencesStyle;
        private LayoutStyle lStyle;
        /// <summary>
        /// All three flags start true; the constructor switch turns off the lists the chosen mode
        /// does not use.
        /// </summary>
        private bool blShowLinks = true;
        private bool blShowPoints = true;
        private bool blShowShapes = true;

        /// <summary>
        /// One column set is shared by all three lists. localizeUI fills it, and the fill methods
        /// read it afterwards, so it must be filled before any list is built.
        /// </summary>
        private readonly DataColumnCollection dataColumns = new();
        #endregion FELDER

        #region CONSTANTS

        /// <summary>
        /// Positions in imageList_16. They must match the order in which Load adds the link, marker
        /// and shape images, and the tab ImageIndex values 0, 1 and 2 set in the designer.
        /// </summary>
        const int iconLinkCode = 0;
        const int iconPointCode = 1;
        const int iconShapeCode = 2;

        #endregion CONSTANTS

        #region KONSTRUKTOR

        /// <summary>
        /// Only stores its arguments and sets the mode flags. Reading the style and filling the
        /// lists both wait for Load, when the controls exist.
        /// </summary>
        internal CodeSetStyleForm(
            PreferencesStyle incomingOptionsFromExplorer, 
            LayoutStyle incomingLayoutStyle, 
            ObjectId myObjectId, 
            CodeSetStyleFormMode formMode, 
            string myIncomingString)
        {
            preferencesStyle = incomingOptionsFromExplorer;
            lStyle = incomingLayoutStyle;
            CodeSetStyleObjectId = myObjectId;
            myDelimitedString = myIncomingString;

            // Each named mode leaves exactly one flag true, e.g. ForPoints keeps only
            // blShowPoints. A mode value without a case here keeps all three lists active.
            switch (formMode)
            {
                case CodeSetStyleFormMode.ForLinks:
                    blShowLinks = true;
                    blShowPoints = false;
                    blShowShapes = false;
                    break;
                case CodeSetStyleFormMode.ForPoints:
                    blShowLinks = false;
                    blShowPoints = true;
                    blShowShapes = false;
                    break;
                case CodeSetStyleFormMode.ForShapes:
                    blShowLinks = false;
                    blShowPoints = false;
                    blShowShapes = true;
                    break;
            }
            // The fields set above do not depend on controls, so building the controls after them
            // is harmless.
            InitializeComponent();

        }
        #endregion KONSTRUKTOR

        #region METHODS

        /// <summary>
        /// Sets the title, the plain tab captions, the button texts and the eight list columns from
        /// localized resources. The fill methods later replace the tab captions with captions that
        /// include counts.
        /// </summary>
        private void localizeUI(string styleName)
        {
            // With a style name the title uses the "caption with file name" format, with the
            // generic caption as {0} and the name as {1}.
            if (string.IsNullOrEmpty(styleName))
                Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_CodeSetStyle"));
            else
                Text = CvxUtilities.SetWindowsFormTitle(string.Format(Localizer.GetString("CSUI_Caption_With_FileName_0_1"),
                                                                        Localizer.GetString("UICaption_CodeSetStyle"), styleName));

            tPageShapes.Text = Localizer.GetString("CSUI_Shape_Codes");
            tPagePoints.Text = Localizer.GetString("CSUI_Point_Codes");
            tPageLinks.Text = Localizer.GetString("CSUI_Link_Codes");
            // The column indices 0 to 7 give the order of the list columns, all of them
            // left-aligned string columns.
            dataColumns.AddRange(new DataColumn[] {
                new DataColumn(0, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("CSUI_Name")),
                new DataColumn(1, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("CSUI_Description")),
                new DataColumn(2, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("CSUI_Style")),
                new DataColumn(3, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("CSUI_Label_Style")),
                new DataColumn(4, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("CSUI_Material")),
                new DataColumn(5, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("CSUI_Material_Area_Fill_Style")),
                new DataColumn(6, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("CSUI_Feature_Line_Style")),
                new DataColumn(7, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("CSUI_Pay_Item")) });

            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");

        }

        /// <summary>
        /// The steps run in a fixed order: name and columns, list look, icons, list contents,
        /// pre-ticks and label, and last the event hookup.
        /// </summary>
        private void codeSetStyleForm_Load(object sender, EventArgs e)
        {

            CodeSetStyleName = NetApi.GetCodeSetStyleNameByObjectId(CodeSetStyleObjectId);
            localizeUI(CodeSetStyleName);

            CvxListViewTools.SetLvCommonPropertiesAndColors(lvShapeCodes, BorderStyle.None);
            CvxListViewTools.SetLvCommonPropertiesAndColors(lvLinkCodes, BorderStyle.None);
            CvxListViewTools.SetLvCommonPropertiesAndColors(lvPointCodes, BorderStyle.None);

            // This runs before any image is added, so the new images use the back color set here.
            NativeMethods.SetImageListBackColor(imageList_16.Handle, -1);

            // The scaling factor comes from the form's Graphics, and the image list size is set
            // before adding images, so icons match the current display scaling.
            using (var myGraphics = CreateGraphics())
            {
                var currentScalingFactor = CvxUtilities.GetWindowsScalingFactor(myGraphics, out var currentImageSize);
                imageList_16.Images.Clear();
                imageList_16.ImageSize = currentImageSize;
                // Each resource name is prefixed with the scaling factor, which picks the icon
                // variant for that scaling. Adding link, then marker, then shape gives them
                // indices 0, 1 and 2 to match the icon constants.
                imageList_16.Images.Add(new Bitmap(GetType(), $"{currentScalingFactor}subassembly_link_16.png"));
                imageList_16.Images.Add(new Bitmap(GetType(), $"{currentScalingFactor}subassembly_marker_16.png"));
                imageList_16.Images.Add(new Bitmap(GetType(), $"{currentScalingFactor}subassembly_shape_16.png"));

                btnMoveDown.Image = new Bitmap(GetType(), $"{currentScalingFactor}generic_down_arrow_16.png");
                btnMoveUp.Image = new Bitmap(GetType(), $"{currentScalingFactor}generic_up_arrow_16.png");
                btnClearCheckedItems.Image = new Bitmap(GetType(), $"{currentScalingFactor}generic_delete_16.png");
            }

            // Each list is filled even when its mode is off. The flag only decides whether its
            // rows get check boxes.
            fillLinkCodesLv(blShowLinks);
            fillPointCodesLv(blShowPoints);
            fillShapeCodesLv(blShowShapes);

            // The tab selected last wins. In a single-list mode the label is built from that one
            // list only.
            if (blShowLinks)
            {
                tCtrlCodeSetStyle.SelectedTab = tPageLinks;
                // Ticks rows before the ItemChecked handlers exist, so the label is set once below
                // rather than once per tick.
                preSelectListItemsByListItemText(myDelimitedString, lvLinkCodes);
                lbDelimitedString.Text = _buildDelimitedStringFromCheckedItems(lvLinkCodes);
            }

            if (blShowPoints)
            {
                tCtrlCodeSetStyle.SelectedTab = tPagePoints;
                preSelectListItemsByListItemText(myDelimitedString, lvPointCodes);
                lbDelimitedString.Text = _buildDelimitedStringFromCheckedItems(lvPointCodes);
            }

            // The three blocks run in order links, points, shapes; in ForOptions mode all three
            // flags stay true, so the shapes tab ends up selected and the label shows the ticked
            // codes of all three lists.
            if (blShowShapes)
            {
                tCtrlCodeSetStyle.SelectedTab = tPageShapes;
                preSelectListItemsByListItemText(myDelimitedString, lvShapeCodes);
                lbDelimitedString.Text = _buildDelimitedStringFromCheckedItems(lvLinkCodes, lvPointCodes, lvShapeCodes);
            }

            // The handlers are attached last so that filling and pre-ticking raise no label
            // rebuilds. From here on any tick in any list rebuilds the label.
            lvLinkCodes.ItemChecked += lvLinkCodes_ItemChecked;
            lvPointCodes.ItemChecked += lvPointCodes_ItemChecked;
            lvShapeCodes.ItemChecked += lvShapeCodes_ItemChecked;
        }



        /// <summary>
        /// The string must not be null, because Split is called on it directly.
        /// </summary>
        private static void preSelectListItemsByListItemText(string delimitedString, ListView myContentLv)
        {
            // Splits only on commas. For example "top, Datum" gives "top" and " Datum", and these
            // tick rows whose text is "Top" and "DATUM".
            var myTempList = new List<string>(delimitedString.Split(new char[] { ',' }));
            foreach (string myItem in myTempList)
            {
                // Only the incoming parts are trimmed. Row texts are lowercased but not trimmed,
                // so a row text with its own spaces needs the same spaces in the string.
                string myItemTrimmed = myItem.Trim().ToLower();
                foreach (ListViewItem myLvi in myContentLv.Items)
                {
                    // Rows are never unticked here, and a part with no matching row is ignored. A
                    // part named twice ticks the same row again.
                    if (myItemTrimmed == myLvi.Text.ToLower())
                        myLvi.Checked = true;
                }
            }

        }

        /// <summary>
        /// Runs the helper's begin, create and finalize cycle for link codes. The column
        /// definitions returned by the begin step are passed to each created row.
        /// </summary>
        private void fillLinkCodesLv(bool enableItems)
        { 
            var columnDefinitions = CvxListViewTools.InitializeListViewContentUpdate(
                                        lvLinkCodes,
                                        true,
                                        dataColumns,
                                        false, CvxListViewContentType.Null,
                                        false, null, lStyle);

            // Turning check boxes off for an inactive list makes the tick handlers and the helper
            // ignore that list in practice.
            lvLinkCodes.CheckBoxes = enableItems;

            List<ListViewItem> myCodeSetStyleLinkCodes = new List<ListViewItem>();
            // Each entry's Value becomes one row, with the link icon at index iconLinkCode.
            var myCollection1 = NetApi.GetCodeSetStyleCodesByObjectIdAndCodeType(CodeSetStyleObjectId, SubassemblySubentityStyleType.LinkType);

            foreach (var item in myCollection1)
            {
                myCodeSetStyleLinkCodes.Add(CvxListViewTools.CreateItemForConfigurableListView(
                    0, iconLinkCode, 
                    null,
                    item.Value, preferencesStyle, 
                    dataColumns, false, string.Empty, columnDefinitions));
            }

            // The caption combines the category name and the entry count. For example 12 link
            // codes fill {0} with the localized "Link Codes" and {1} with "12".
            var myString4 = string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("CSUI_Link_Codes"), myCollection1.Count.ToString());

            // The row list is built first and handed over in one call, so the list view is updated
            // once per fill rather than once per row.
            CvxListViewTools.FinalizeListViewContentUpdate(lvLinkCodes, myCodeSetStyleLinkCodes, false, 0, true, new string[0], true, null, dataColumns, lStyle, null, null);

            // This overwrites the plain caption that localizeUI set earlier in Load.
            tPageLinks.Text = myString4;
        }

        /// <summary>
        /// Same cycle as fillLinkCodesLv, for marker-type codes with the point icon.
        /// </summary>
        private void fillPointCodesLv(bool enableItems)
        { 
            var columnDefinitions = CvxListViewTools.InitializeListViewContentUpdate(
                                        lvPointCodes,
                                        true, 
                                        dataColumns,
                                        false, CvxListViewContentType.Null,
                                        false, null, lStyle);

            lvPointCodes.CheckBoxes = enableItems;

            List<ListViewItem> myCodeSetStylePointCodes = new List<ListViewItem>();
            var myCollection1 = NetApi.GetCodeSetStyleCodesByObjectIdAndCodeType(CodeSetStyleObjectId, SubassemblySubentityStyleType.MarkerType);

            foreach (var item in myCollection1)
            {
                myCodeSetStylePointCodes.Add(CvxListViewTools.CreateItemForConfigurableListView(
                    0, iconPointCode, 
                    null, 
                    item.Value, preferencesStyle, 
                    dataColumns, false, string.Empty, columnDefinitions));
            }

            var myString4 = string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("CSUI_Point_Codes"), myCollection1.Count.ToString());

            CvxListViewTools.FinalizeListViewContentUpdate(lvPointCodes, myCodeSetStylePointCodes, false, 0, true, new string[0], true, null, dataColumns, lStyle, null, null);

            tPagePoints.Text = myString4;
        }

        /// <summary>
        /// Same cycle as fillLinkCodesLv, for shape-type codes with the shape icon.
        /// </summary>
        private void fillShapeCodesLv(bool enableItems)
        {
            var columnDefinitions = CvxListViewTools.InitializeListViewContentUpdate(
                                        lvShapeCodes,
                                        true, 
                                        dataColumns,
                                        false, CvxListViewContentType.Null,
                                        false, null, lStyle);

            lvShapeCodes.CheckBoxes = enableItems;

            List<ListViewItem> myCodeSetStyleShapeCodes = new List<ListViewItem>();
            var myCollection1 = NetApi.GetCodeSetStyleCodesByObjectIdAndCodeType(CodeSetStyleObjectId, SubassemblySubentityStyleType.ShapeType);

            foreach (var item in myCollection1)
            {
                myCodeSetStyleShapeCodes.Add(CvxListViewTools.CreateItemForConfigurableListView(
                    0, iconShapeCode, 
                    null, 
                    item.Value, preferencesStyle, 
                    dataColumns, false, string.Empty, columnDefinitions));
            }

            var myString4 = string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("CSUI_Shape_Codes"), myCollection1.Count.ToString());

            CvxListViewTools.FinalizeListViewContentUpdate(lvShapeCodes, myCodeSetStyleShapeCodes, false, 0, true, new string[0], true, null, dataColumns, lStyle, null, null);

            tPageShapes.Text = myString4;
        }

        /// <summary>
        /// Joins the texts of checked items of the lists, list after list in their current order,
        /// with "," and no spaces, each text once, e.g. checked "Top", "Datum" gives "Top,Datum";
        /// no checked items gives an empty string. Moving rows up or down therefore changes the
        /// order of the result. Lists without check boxes have no checked items.
        /// </summary>
        private static string _buildDelimitedStringFromCheckedItems(params ListView[] myContentLvs)
        {
            List<string> myStringList = new List<string>();

            foreach (ListViewItem myLvi in myContentLvs.SelectMany(myContentLv => myContentLv.Items.Cast<ListViewItem>()))
            {
                if (myLvi.Checked && !myStringList.Contains(myLvi.Text))
                    myStringList.Add(myLvi.Text);
            }

            return string.Join(",", myStringList.ToArray());
        }

        #endregion METHODS

        #region EVENTS

        /// <summary>
        /// All three handlers rebuild from the lists in link, point, shape order, whichever list
        /// raised the event, so the label order does not depend on the click.
        /// </summary>
        private void lvLinkCodes_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            lbDelimitedString.Text = _buildDelimitedStringFromCheckedItems(lvLinkCodes, lvPointCodes, lvShapeCodes);
        }

        private void lvPointCodes_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            lbDelimitedString.Text = _buildDelimitedStringFromCheckedItems(lvLinkCodes, lvPointCodes, lvShapeCodes);
        }

        private void lvShapeCodes_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            lbDelimitedString.Text = _buildDelimitedStringFromCheckedItems(lvLinkCodes, lvPointCodes, lvShapeCodes);
        }

        /// <summary>
        /// The result is taken from the label, not rebuilt from the lists, so it always reflects
        /// the check state last shown there. Cancel leaves the incoming string unchanged.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            myDelimitedString = lbDelimitedString.Text;
        }

        /// <summary>
        /// Only the list on the visible tab is affected. The helper moves that list's selected row
        /// up one place.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (tCtrlCodeSetStyle.SelectedTab == tPageLinks)
                CvxListViewTools.DecrementSelectedListViewItemIndex(lvLinkCodes);
            else if (tCtrlCodeSetStyle.SelectedTab == tPagePoints)
                CvxListViewTools.DecrementSelectedListViewItemIndex(lvPointCodes);
            else if (tCtrlCodeSetStyle.SelectedTab == tPageShapes)
                CvxListViewTools.DecrementSelectedListViewItemIndex(lvShapeCodes);
        }

        /// <summary>
        /// Mirrors btnMoveUp_Click and moves the selected row of the visible list down one place.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (tCtrlCodeSetStyle.SelectedTab == tPageLinks)
                CvxListViewTools.IncrementSelectedListViewItemIndex(lvLinkCodes);
            else if (tCtrlCodeSetStyle.SelectedTab == tPagePoints)
                CvxListViewTools.IncrementSelectedListViewItemIndex(lvPointCodes);
            else if (tCtrlCodeSetStyle.SelectedTab == tPageShapes)
                CvxListViewTools.IncrementSelectedListViewItemIndex(lvShapeCodes);

        }

        /// <summary>
        /// Only the visible list is cleared. Each row that changes raises ItemChecked, so the label
        /// is rebuilt through the handlers.
        /// </summary>
        private void btnClearCheckedItems_Click(object sender, EventArgs e)
        {
            if (tCtrlCodeSetStyle.SelectedTab == tPageLinks)
            {
                foreach (ListViewItem lvi in lvLinkCodes.Items)
                    lvi.Checked = false;
            }
            else if (tCtrlCodeSetStyle.SelectedTab == tPagePoints)
            {
                foreach (ListViewItem lvi in lvPointCodes.Items)
                    lvi.Checked = false;
            }
            else if (tCtrlCodeSetStyle.SelectedTab == tPageShapes)
            {
                foreach (ListViewItem lvi in lvShapeCodes.Items)
                    lvi.Checked = false;
            }
        }

        /// <summary>
        /// No work happens on close. The result is set only in btnOk_Click.
        /// </summary>
        private void codeSetStyleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #endregion EVENTS
    }
}
