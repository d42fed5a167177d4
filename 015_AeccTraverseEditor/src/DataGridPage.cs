/*
 * Hosts the traverse data-entry grid and its toolbar inside an AutoCAD palette, and manages
 * loading, saving and resetting a traverse. The constructor replaces designer text with localized
 * resources, fills the side-type combo column, applies stored settings and the color theme, and
 * then hands the page to the grid. A palette Hide may prompt about unsaved changes, erase drawn
 * graphics and reset everything through NewTraverse, which clears the side manager, grid rows,
 * current file and point lists together. Open reads a .trvx or .trv2 file into the grid row by row
 * and reprocesses the whole traverse. Save writes .trv2 files in place and otherwise falls back to
 * Save As; the New, Open, Save and Save As buttons do nothing while EditorPick.IsQuiescent is
 * true.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using AeccTraverseEditor.Properties;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;

namespace AeccTraverseEditor
{
    public partial class DataGridPage : UserControl
    {
        #region Fields

        public int iLastColumn;

        private ToolStripLabel FilePathLabel;
        private ToolStripButton ButtonNew;
        private ToolStripButton ButtonOpen;
        private ToolStripButton ButtonLoadFrom;
        private ToolStripSeparator ttsSeparator1;
        private ToolStripButton ButtonSave;
        private ToolStripButton ButtonSaveAs;
        private ToolStripSeparator ttsSeparator2;
        private ToolStripButton ButtonLoadBalanceTool;
        private ToolStripSeparator ttsSeparator3;
        private ToolStripLabel FileName;
        private ToolStripButton ButtonRefresh;
        private ToolStripSeparator ttsSeparator4;
        private ToolStripDropDownButton ButtonDraw;
        private ToolStripSeparator ttsSeparator5;
        private ToolStripDropDownButton ButtonZoom;
        private ToolStripSeparator ttsSeparator6;
        private ToolStripMenuItem zoomExtentsToolStripMenuItem;
        private ToolStripMenuItem zoomCurrentRowToolStripMenuItem;
        private ToolStripMenuItem noZoomToolStripMenuItem;
        public ToolStrip TraverseToolStrip;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem insertRowBeforeToolStripMenuItem;
        private ToolStripMenuItem insertRowAfterToolStripMenuItem;
        private ToolStripMenuItem deleteRowToolStripMenuItem;
        private ToolStripSeparator cmSeparator1;
        private ToolStripMenuItem moveUpToolStripMenuItem;
        private ToolStripMenuItem moveDownToolStripMenuItem;
        private ToolStripSeparator cmSeparator2;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private ToolStripMenuItem copySelectedToClipboardToolStripMenuItem;
        private Button AnglePickerButton;
        private Button DistancePickerButton;
        private Button LocationPickerButton;
        private Button RadialPickerButton;
        private Button RadiusPickerButton;
        private ToolStripMenuItem renumberPointsToolStripMenuItem;
        private ToolStripSeparator cmSeparator3;
        private ToolStripMenuItem PointsAndLinesMenuItem;
        private ToolStripMenuItem PointsMenuItem;
        private ToolStripMenuItem LinesMenuItem;
        private ToolStripButton toolStripButtonHelp;
        private ToolStripButton toolStripButtonSpeak;
        private ToolStripButton toolStripButtonSettings;
        private Label POBLabel;
        private AeccDataGridView dataEntryGrid;
        private ToolStripDropDownButton ButtonLinesAndArcs;
        private ToolStripMenuItem linesAndArcsToolStripMenuItem;
        private ToolStripMenuItem linesToolStripMenuItem11;
        private ToolStripSeparator ttsSeparator7;
        private ToolStripSeparator ttsSeparator8;
        private DataGridViewComboBoxColumn Side;
        private DataGridViewTextBoxColumn Location1;
        private DataGridViewTextBoxColumn Angle;
        private DataGridViewTextBoxColumn Distance;
        private DataGridViewTextBoxColumn RadialAngle;
        private DataGridViewTextBoxColumn Radius;
        private DataGridViewTextBoxColumn Delta;
        private DataGridViewTextBoxColumn ArcLength;
        private DataGridViewTextBoxColumn North;
        private DataGridViewTextBoxColumn East;
        private DataGridViewTextBoxColumn COGOPointNumOrName;
        private DataGridViewTextBoxColumn COGOPointDescription;
        private DataGridViewTextBoxColumn COGOPointNumber;
        private DataGridViewTextBoxColumn COGOPointName;

        /// <summary>
        /// Localized side-type names; the first four, plus the side-shot resource, become the item
        /// list of the side combo column in the constructor.
        /// </summary>
        private string SIDE_POINT = Properties.Resources.AECCCGP_STR_SIDE_POINT;
        private string SIDE_LINE = Properties.Resources.AECCCGP_STR_SIDE_LINE;
        private string SIDE_CHORD_ARC = Properties.Resources.AECCCGP_STR_SIDE_CHORD_ARC;
        private string SIDE_RADIAL_ARC = Properties.Resources.AECCCGP_STR_SIDE_RADIAL_ARC;
        private string SIDE_SIDE_SHOT = Properties.Resources.AECCCGP_STR_SIDE_SIDE_SHOT;

        /// <summary>
        /// Drawing mode for the traverse; it starts as points and lines.
        /// </summary>
        public ObjectDrawType m_objectDraw = ObjectDrawType.ePointsAndLines;

        /// <summary>
        /// Zoom behavior; it starts as zoom extents.
        /// </summary>
        public ZoomType m_zoomType = ZoomType.eZoomExtents;

        /// <summary>
        /// NewTraverse and DumpInfo both reset this to ObjectId.Null.
        /// </summary>
        public ObjectId m_PolylineId = ObjectId.Null;

        int MAX_VISIBLE_COL = 11;

        /// <summary>
        /// Path of the file the grid was loaded from or last saved to; empty means there is no file
        /// yet. SaveTraverseFile writes in place only when this path ends with the .trv2 extension.
        /// </summary>
        string strCurrentFile = string.Empty;

        /// <summary>
        /// While true, PaletteSetFocus and PaletteReleaseFocus leave focus where it is.
        /// </summary>
        bool bLockFocus = false;

        bool g_cellChanged = false;

        /// <summary>
        /// Read on palette Hide: the save prompt appears only when this is set and the grid has
        /// more than one row.
        /// </summary>
        bool b_traverseChanged = false;

        /// <summary>
        /// Holds the traverse sides and their transient graphics; NewTraverse clears both.
        /// </summary>
        public TraverseSideMgr m_TraverseSideMgr = new TraverseSideMgr();

        string m_lastValue = string.Empty;

        DataGridViewCell m_lastCell = null;

        private bool b_fixingCircular = false;

        /// <summary>
        /// Recorded by SetPaletteColors from the COLORTHEME system variable.
        /// </summary>
        THEME_DARK_OR_LIGHT g_theme = THEME_DARK_OR_LIGHT.THEME_DARK;

        bool b_processing = false;

        /// <summary>
        /// NewTraverse passes this list through CleanReferencedPointsList before emptying it;
        /// DumpInfo only empties it.
        /// </summary>
        ObjectIdCollection m_ReferencedPoints = new ObjectIdCollection();

        /// <summary>
        /// Emptied together with the referenced-point list whenever the traverse is reset.
        /// </summary>
        SortedList<int, ObjectId> m_AddedPoints = new SortedList<int, ObjectId>();

        bool _running = false;

        /// <summary>
        /// Designer container for components that need disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the designer controls, then overwrites their text with resources. Columns are
        /// addressed by fixed index here and elsewhere: 0 side, 1 location, 2 angle, 3 distance, 4
        /// radial angle, 5 radius, 6 delta, 7 arc length, 8 north, 9 east, 10 name, 11 description.
        /// </summary>
        public DataGridPage()
        {
            InitializeComponent();

            //
            //-Column Headers Text

            dataEntryGrid.Columns[0].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_SIDE;
            dataEntryGrid.Columns[2].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_ANGLE;
            dataEntryGrid.Columns[3].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_DISTANCE;
            dataEntryGrid.Columns[1].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_LOCATION;
            dataEntryGrid.Columns[4].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_RADIAL_ANGLE;
            dataEntryGrid.Columns[5].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_RADIUS;
            dataEntryGrid.Columns[6].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_DELTA_ANGLE;
            dataEntryGrid.Columns[7].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_ARC_LENGTH;
            dataEntryGrid.Columns[8].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_NORTH;
            dataEntryGrid.Columns[9].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_EAST;
            dataEntryGrid.Columns[10].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_NAME;
            dataEntryGrid.Columns[11].HeaderText = Properties.Resources.AECCCGP_STR_HEADER_DESCRIPTION;

            //
            //-ToolStrip buttons tool tips Text
            ButtonNew.ToolTipText = Properties.Resources.AECCCGP_STR_TT_NEW;
            ButtonOpen.ToolTipText = Properties.Resources.AECCCGP_STR_TT_OPEN;
            ButtonLoadFrom.ToolTipText = Properties.Resources.AECCCGP_STR_TT_LOADFROM;
            ButtonSave.ToolTipText = Properties.Resources.AECCCGP_STR_TT_SAVE;
            ButtonSaveAs.ToolTipText = Properties.Resources.AECCCGP_STR_TT_SAVEAS;
            ButtonLoadBalanceTool.ToolTipText = Properties.Resources.AECCCGP_STR_TT_LOADBALANCETOOL;
            ButtonDraw.ToolTipText = Resources.AECCCGP_STR_TT_DRAW;
            ButtonZoom.ToolTipText = Properties.Resources.AECCCGP_STR_TT_ZOOM;
            ButtonLinesAndArcs.ToolTipText = Properties.Resources.AECCCGP_STR_TT_LINEANDARC;
            toolStripButtonHelp.ToolTipText = Resources.AECCGP_STR_HELP;
            toolStripButtonSpeak.ToolTipText = Resources.AECCCGP_STR_TT_SPEAK;
            toolStripButtonSettings.ToolTipText = Resources.AECCCGP_STR_TT_SETTINGS;

            //
            //-Menu Items Text
            PointsAndLinesMenuItem.Text = Properties.Resources.AECCCGP_STR_BTN_POINTS_AND_LINES;
            PointsMenuItem.Text = Properties.Resources.AECCCGP_STR_BTN_POINTS;
            LinesMenuItem.Text = Properties.Resources.AECCCGP_STR_BTN_LINES;
            //
            zoomExtentsToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_BTN_ZOOM_EXTENTS;
            zoomCurrentRowToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_BTN_ZOOM_CURRENT_ROW;
            noZoomToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_BTN_NO_ZOOM;
            //
            linesAndArcsToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_BTN_INPUT_LINES_AND_ARCS;
            linesToolStripMenuItem11.Text = Properties.Resources.AECCCGP_STR_BTN_INPUT_LINES;

            //
            //-Context Menu Items Text
            insertRowBeforeToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_CONTEXT_INSERT_BEFORE;
            insertRowAfterToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_CONTEXT_INSERT_AFTER;
            deleteRowToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_CONTEXT_DELETE_ROW;
            moveUpToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_CONTEXT_MOVE_UP;
            moveDownToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_CONTEXT_MOVE_DOWN;
            renumberPointsToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_CONTEXT_RENUMBER;
            copyToClipboardToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_CONTEXT_COPY_TO_CLIPBOARD;
            copySelectedToClipboardToolStripMenuItem.Text = Properties.Resources.AECCCGP_STR_CONTEXT_COPY_SELECTED_TO_CLIPBOARD;

            // A combo cell only accepts values that appear in its column's item list, so the
            // strings loaded from files into column 0 must match one of these five names.
            DataGridViewComboBoxColumn sideCol = (DataGridViewComboBoxColumn)dataEntryGrid.Columns[0];
            // An editor left open on the side cell keeps a selection while the side names are
            // added, so re-filling it from the column finds its item.
            if (dataEntryGrid.EditingControl is ComboBox sideEditor && sideEditor.SelectedItem == null)
            {
                sideEditor.Items.Add(SIDE_POINT);
                sideEditor.SelectedIndex = 0;
            }
            sideCol.Items.Add(SIDE_POINT);
            sideCol.Items.Add(SIDE_LINE);
            sideCol.Items.Add(SIDE_CHORD_ARC);
            sideCol.Items.Add(SIDE_RADIAL_ARC);
            sideCol.Items.Add(Resources.AECCCGP_STR_SIDE_SIDE_SHOT);
            // Starts from an empty grid before the first current cell is chosen.
            dataEntryGrid.Rows.Clear();

            FileName.Text = "";
            // Precision and stored options are applied before the theme is set and the first cell
            // is selected.
            Utilities.SetPrecision();
            SettingsFromSettings();
            // The picker buttons start hidden.
            DistancePickerButton.Hide();
            LocationPickerButton.Hide();
            AnglePickerButton.Hide();

            SetPaletteColors();

            // Puts the caret on the location cell (column 1) of the first row instead of on the
            // side combo.
            dataEntryGrid.CurrentCell = dataEntryGrid.Rows[0].Cells[1];
            Focus();
            // Scrolling and resizing both call SetPOBCell, so the POB label follows the grid
            // whenever its visible area changes.
            dataEntryGrid.Scroll += dataEntryGrid_Scroll;
            dataEntryGrid.SizeChanged += dataEntryGrid_SizeChanged;

            // Gives the grid a reference back to this page.
            dataEntryGrid.SetDataGridPage(this);
        }

        /// <summary>
        /// Scales a pixel count designed for 96 DPI to the grid's actual DPI, using DpiY by default
        /// and DpiX when vertical is false. For example, 20 pixels at 144 DPI gives 20 * (144 / 96)
        /// = 30; the cast truncates, so 10 pixels at 120 DPI gives 12 rather than 12.5.
        /// </summary>
        int PixelFix(int pixels, bool vertical = true)
        {
            System.Drawing.Graphics g = dataEntryGrid.CreateGraphics();
            float res = vertical ? g.DpiY : g.DpiX;
            return (int)(pixels * (res / 96));
        }

        private void dataEntryGrid_SizeChanged(object sender, EventArgs e)
        {
            SetPOBCell();
        }

        private void dataEntryGrid_Scroll(object sender, ScrollEventArgs e)
        {
            SetPOBCell();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Responds to palette state changes. When hidden without ForceChangePaletteStatus, the
        /// page may ask to save, then erases graphics and resets the traverse. When shown, it
        /// records visibility on the active document's TraverseInfo. On a theme change it recolors
        /// the toolbar.
        /// </summary>
        internal void PaletteSet_StateChanged(object sender, Autodesk.AutoCAD.Windows.PaletteSetStateEventArgs e)
        {
            TraverseInfo traverseInfo = TraverseDocsMgr.Instance().GetTraverseInfo(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument);
            switch (e.NewState)
            {
                case Autodesk.AutoCAD.Windows.StateEventIndex.Hide:
                    {
                        // A forced status change skips the prompt, the erase and the reset, and
                        // also leaves traverseInfo.Show as it was.
                        if (!TraverseDocsMgr.ForceChangePaletteStatus)
                        {
                            // With one row or fewer, or with no recorded change, the traverse is
                            // dropped without asking.
                            if (dataEntryGrid.Rows.Count > 1 && b_traverseChanged)
                            {
                                // Returning here also skips the erase, the reset and the Show
                                // update, so the grid keeps its data.
                                if (ContainsFocus) // user have to be informed
                                    return;

                                Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

                                string strMessage = Resources.AECCCGP_STR_EXISTING_DATA_LOST + System.Environment.NewLine + Resources.AECCCGP_STR_DO_YOU_CONTINUE;

                                // The result is an index into the option list: 2 ends the handling
                                // with the data kept, 0 saves first, and any other value goes on
                                // to discard without saving.
                                int iResult = Utilities.ShowTaskDialog(Resources.AECCCGP_STR_TITLE_UNSAVED_CHANGES, Resources.AECCCGP_STR_UNSAVED_MAIN_INSTRUCTION, new List<string>() { Resources.AECCCGP_STR_UNSAVED_OPTION4, Resources.AECCCGP_STR_UNSAVED_OPTION3, Resources.AECCCGP_STR_UNSAVED_OPTION5 });
                                if (iResult == 2)
                                    return;

                                if (iResult == 0)
                                {
                                    // A failed validation or a cancelled Save As dialog keeps the
                                    // traverse, as cancelling the hide does.
                                    if (!SaveTraverseFile())
                                        return;
                                }
                            }
                            // Whether the drawn entities are erased follows the erase-on-closing
                            // setting; NewTraverse then empties the grid and lists.
                            erasePreviousTraverseGraphics(Settings.Default.Option_EraseOnClosing);
                            NewTraverse();
                        }
                        // Transient graphics are cleared on every Hide, forced or not.
                        m_TraverseSideMgr.TransientDrawer.Clear();
                        // traverseInfo is null when the active document has no traverse entry, so
                        // the Show flag is then left alone.
                        if (traverseInfo != null && !TraverseDocsMgr.ForceChangePaletteStatus) traverseInfo.Show = false;
                    }
                    break;
                case Autodesk.AutoCAD.Windows.StateEventIndex.Show:
                    {
                        if (traverseInfo != null && !TraverseDocsMgr.ForceChangePaletteStatus) traverseInfo.Show = true;
                    }
                    break;
                case Autodesk.AutoCAD.Windows.StateEventIndex.ThemeChange:
                    {
                        // Re-reads COLORTHEME so the toolbar matches the new AutoCAD theme.
                        SetPaletteColors();
                    }
                    break;
            }
        }

        /// <summary>
        /// COLORTHEME 0 gets a gray (95,95,95) toolbar with white text and the dark icon set, and
        /// any other value gets the system ButtonFace color with black text and the light icons.
        /// g_theme is recorded before SetButtonImagesByTheme runs, and the help and settings icons
        /// are the same in both themes.
        /// </summary>
        private void SetPaletteColors()
        {
            //COLORTHEME==0 --> "dark"  -- seems more like gray
            //COLORTHEME==1 --> "light"
            if ((short)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("COLORTHEME") == 0)
            {
                TraverseToolStrip.BackColor = System.Drawing.Color.FromArgb(95, 95, 95);

                ButtonZoom.ForeColor = System.Drawing.Color.White;
                ButtonDraw.ForeColor = System.Drawing.Color.White;
                ButtonLinesAndArcs.ForeColor = System.Drawing.Color.White;

                ButtonZoom.BackColor = System.Drawing.Color.FromArgb(95, 95, 95);
                ButtonDraw.BackColor = System.Drawing.Color.FromArgb(95, 95, 95);
                ButtonLinesAndArcs.BackColor = System.Drawing.Color.FromArgb(95, 95, 95);
                FileName.ForeColor = System.Drawing.Color.White;

                g_theme = THEME_DARK_OR_LIGHT.THEME_DARK;

                ButtonNew.Image = Resources.dark_new;
                ButtonOpen.Image = Resources.dark_open;
                ButtonLoadFrom.Image = Resources.dark_load_from;
                ButtonSave.Image = Resources.dark_save;
                ButtonSaveAs.Image = Resources.dark_save_as;
                ButtonLoadBalanceTool.Image = Resources.dark_traverse_adjustment;
                toolStripButtonHelp.Image = Resources.CommandHelp;
                toolStripButtonSpeak.Image = Resources.dark_speak;
                toolStripButtonSettings.Image = Resources.CommandSettings;

            }
            else
            {
                TraverseToolStrip.BackColor = System.Drawing.Color.FromName(System.Drawing.KnownColor.ButtonFace.ToString());

                ButtonZoom.ForeColor = System.Drawing.Color.Black;
                ButtonDraw.ForeColor = System.Drawing.Color.Black;
                ButtonLinesAndArcs.ForeColor = System.Drawing.Color.Black;

                ButtonZoom.BackColor = System.Drawing.Color.FromName(System.Drawing.KnownColor.ButtonFace.ToString());
                ButtonDraw.BackColor = System.Drawing.Color.FromName(System.Drawing.KnownColor.ButtonFace.ToString());
                ButtonLinesAndArcs.BackColor = System.Drawing.Color.FromName(System.Drawing.KnownColor.ButtonFace.ToString());
                FileName.ForeColor = System.Drawing.Color.Black;

                g_theme = THEME_DARK_OR_LIGHT.THEME_LIGHT;

                ButtonNew.Image = Resources.light_new;
                ButtonOpen.Image = Resources.light_open;
                ButtonLoadFrom.Image = Resources.light_load_from;
                ButtonSave.Image = Resources.light_save;
                ButtonSaveAs.Image = Resources.light_save_as;
                ButtonLoadBalanceTool.Image = Resources.light_traverse_adjustment;
                toolStripButtonHelp.Image = Resources.CommandHelp;
                toolStripButtonSpeak.Image = Resources.light_speak;
                toolStripButtonSettings.Image = Resources.CommandSettings;
            }
            SetButtonImagesByTheme();
        }

        /// <summary>
        /// Takes focus for the palette unless bLockFocus holds it.
        /// </summary>
        private void PaletteSetFocus(object sender, EventArgs e)
        {
            if (!bLockFocus)
                this.Focus();
        }

        /// <summary>
        /// Sends focus back to the drawing view unless bLockFocus holds it.
        /// </summary>
        private void PaletteReleaseFocus(object sender, EventArgs e)
        {
            if (!bLockFocus)
                Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
        }

        /// <summary>
        /// Used by the New button: it does nothing while the editor pick is quiescent or when
        /// checkAndPromptDataSave returns false, so a cancelled prompt leaves graphics and grid
        /// untouched.
        /// </summary>
        private void ExitAndNewTraverse(bool shouldEraseEntities)
        {
            if (EditorPick.IsQuiescent)
                return;

            if (!checkAndPromptDataSave())
                return;
            erasePreviousTraverseGraphics(shouldEraseEntities);
            NewTraverse();
        }

        private void ButtonNew_Click(object sender, EventArgs e)
        {
            ExitAndNewTraverse(Settings.Default.Option_EraseOnCreating);
        }

        /// <summary>
        /// Resets the page to an empty traverse. The edit is committed and the current cell
        /// released before the rows go. Transient graphics, sides, rows, the current file, the
        /// polyline id and both point lists are cleared, and row adding is turned back on.
        /// </summary>
        private void NewTraverse()
        {
            dataEntryGrid.EndEdit();
            dataEntryGrid.CurrentCell = null;
            m_TraverseSideMgr.TransientDrawer.Clear();
            m_TraverseSideMgr.Clear();
            dataEntryGrid.Rows.Clear();

            setCurrentFile(string.Empty);

            m_PolylineId = ObjectId.Null;
            // Runs before the Clear below so it still sees the referenced ids.
            CleanReferencedPointsList();
            m_ReferencedPoints.Clear();
            m_AddedPoints.Clear();

            dataEntryGrid.AllowUserToAddRows = true;
        }

        /// <summary>
        /// Drops the traverse data like NewTraverse, but leaves the current cell and transient
        /// graphics alone and does not pass referenced points through CleanReferencedPointsList.
        /// </summary>
        public void DumpInfo()
        {
            dataEntryGrid.EndEdit();
            m_TraverseSideMgr.Clear();
            dataEntryGrid.Rows.Clear();

            setCurrentFile(string.Empty);

            m_PolylineId = ObjectId.Null;
            m_ReferencedPoints.Clear();
            m_AddedPoints.Clear();

            dataEntryGrid.AllowUserToAddRows = true;
        }

        /// <summary>
        /// Replaces the grid with the contents of a traverse file. The lower-cased extension picks
        /// the importer: FILE_EXT_TRVX uses the TrvX importer, and any other extension falls to the
        /// Trv2 importer. Each returned string array fills one grid row.
        /// </summary>
        public void LoadTraverseFile(string sfileFullPath)
        {
            // The reset comes first, so the current file stays empty if an importer throws before
            // setCurrentFile is reached.
            NewTraverse();

            string strFileExt = new FileInfo(sfileFullPath).Extension.ToString().ToLower();

            List<string[]> ImportData = new List<string[]>();
            if (strFileExt == FILE_EXT_TRVX)
            {
                TrvXFileImporter trvxImporter = new TrvXFileImporter();
                ImportData = trvxImporter.Import(sfileFullPath);
            }
            else
            {
                Trv2FileImporter trv2Importer = new Trv2FileImporter();
                ImportData = trv2Importer.Import(sfileFullPath);
            }
            foreach (string[] row in ImportData)
            {
                int rowIdx = 0;
                // When the grid already holds rows, a new one is appended and filled; index 0 is
                // used only when the grid is empty.
                if (dataEntryGrid.Rows.Count > 0)
                {
                    rowIdx = dataEntryGrid.Rows.Add();
                }
                DataGridViewRow gridRow = dataEntryGrid.Rows[rowIdx];
                setRowData(gridRow, row);
                enableRowCells(gridRow);
            }

            // The side type of the last row is fixed only after all rows are in, and processing
            // from row 0 recomputes every row.
            FixLastSideType();
            ProcessTraverse(0);

            // The .trv2 point fix runs after processing because it reads the computed sides.
            if (strFileExt == FILE_EXT_TRV2)
            {
                FixOldTrv2PointData();
            }

            setCurrentFile(sfileFullPath);
        }

        /// <summary>
        /// For rows from index 1 onward, a valid point side with an empty distance cell (column 3)
        /// gets the distance computed for that side. Row 0 is never touched, and rows that already
        /// have a distance keep it.
        /// </summary>
        private void FixOldTrv2PointData()
        {
            for (int i = 1; i < dataEntryGrid.Rows.Count; i++)
            {
                DataGridViewRow row = dataEntryGrid.Rows[i];
                if (IsValidRow(row))
                {
                    TraverseSide ts = GetTraverseSideByRow(row);
                    if (ts.Side == SideType.ePoint)
                    {
                        if(row.Cells[3].Value == null)
                        {
                            row.Cells[3].Value = ts.Distance;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The save prompt comes before the file dialog, and graphics are erased only once a file
        /// is chosen, so cancelling either step changes nothing.
        /// </summary>
        private void ButtonOpen_Click(object sender, EventArgs e)
        {
            if (EditorPick.IsQuiescent)
                return;

            if (!checkAndPromptDataSave())
                return;

            OpenFileDialog fileDiag = new OpenFileDialog();
            fileDiag.AddExtension = true;
            fileDiag.Filter = allTrvFilter;

            if (fileDiag.ShowDialog() != DialogResult.OK)
                return;
            erasePreviousTraverseGraphics(Settings.Default.Option_EraseOnOpening);
            LoadTraverseFile(fileDiag.FileName);
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            if (EditorPick.IsQuiescent)
                return;

            SaveTraverseFile();
        }

        /// <summary>
        /// Returns false when validation fails, and otherwise the Save As result when that path is
        /// taken. The path is lower-cased before the check, so "A.TRV2" is written in place, while
        /// an empty path or a loaded .trvx file goes to Save As, which offers only .trv2.
        /// </summary>
        private bool SaveTraverseFile()
        {
            if (!CheckAllRowsIsValid())
                return false;
            else
            {
                if (strCurrentFile.ToLower().EndsWith(FILE_EXT_TRV2, StringComparison.Ordinal))
                {
                    doSaveData(strCurrentFile);
                }
                else
                {
                    return SaveAsTraverseFile();
                }
            }
            // True means validation passed and the data was written in place.
            return true;
        }

        private void ButtonSaveAs_Click(object sender, EventArgs e)
        {
            if (EditorPick.IsQuiescent)
                return;

            SaveAsTraverseFile();
        }


        /// <summary>
        /// Open-dialog filter: {1} appears twice, so the same pattern list (star plus the trvx
        /// extension, a semicolon, then star plus the trv2 extension) is both shown in the label
        /// and used as the filter.
        /// </summary>
        string allTrvFilter
        {
            get
            {
                return string.Format("{0} ({1})|{1}", Resources.AECCCGP_STR_FILE_DLG_FILTER_OPEN, FILE_FILTER_STAR + FILE_EXT_TRVX + FILE_FILTER_SEMICOLON + FILE_FILTER_STAR + FILE_EXT_TRV2);
            }
        }

        /// <summary>
        /// Save-dialog filter that offers only the .trv2 pattern.
        /// </summary>
        string trv2Filter
        {
            get
            {
                return string.Format("{0} ({1})|{1}", Resources.AECCCGP_STR_FILE_DLG_FILTER_SAVE, FILE_FILTER_STAR + FILE_EXT_TRV2);
            }
        }

        /// <summary>
        /// Returns false when validation fails or the dialog is cancelled; nothing is then written
        /// and the current file is unchanged.
        /// </summary>
        private bool SaveAsTraverseFile()
        {
            // Validation runs before the dialog opens, so invalid rows never show it.
            if (!CheckAllRowsIsValid())
                return false;
            else
            {
                SaveFileDialog fileDiag = new SaveFileDialog();
                fileDiag.AddExtension = true;
                // With AddExtension set, a name typed without an extension gets this default.
                fileDiag.DefaultExt = FILE_DLG_DEFAULT_EXT;
                fileDiag.Filter = trv2Filter;
                fileDiag.FilterIndex = 1;

                if (fileDiag.ShowDialog() == DialogResult.OK)
                {
                    string strFilePath = fileDiag.FileName;

                    doSaveData(strFilePath);

                    // The current file changes only after the data is written, so a later Save
                    // writes in place to this path.
                    setCurrentFile(strFilePath);
                }
                else
                    return false;
            }
            return true;
        }
        #endregion
    }
}
