/*
 * Holds the fields, control references and constructor of a Windows Forms dialog that edits a
 * LayoutStyle. The constructor takes a Clone of the incoming style as layoutStyle and a second
 * Clone as initialStyle. It then stores the caller's tab name, highlight color, category label
 * flag, style file, save reminder flag, last used path, last clicked content type and new style
 * name in fields, and only after that calls InitializeComponent. Two arrays of localized captions
 * give the alignment column layouts, once in a combined form and once split by alignment type.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Autodesk.AutoCAD.ApplicationServices;
using System.IO;
using ObreRel.C3D.ProjectExplorer.Resources;
using Path = System.IO.Path;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class LayoutStyleForm : Form
    {
        #region  Local Fields

        /// <summary>
        /// Starts as a freshly constructed LayoutStyle, and the constructor below never assigns it,
        /// so it keeps whatever a parameterless LayoutStyle holds.
        /// </summary>
        private LayoutStyle defaultOptions = new LayoutStyle();
        /// <summary>
        /// Field initializers run before the constructor body, so this localized name only stands
        /// until the constructor overwrites defaultStyleName with strNameForNewStyle.
        /// </summary>
        private string defaultStyleName = Localizer.GetString("UIStyle_DefaultFileName_LayoutStyle");
        /// <summary>
        /// Starts empty and is replaced by incomingTabPageName in the constructor, so it holds
        /// whatever tab name the caller passed, including an empty or null string.
        /// </summary>
        private string initialTabToOpen = string.Empty;
        /// <summary>
        /// Defaults to false, and the constructor here leaves it at that.
        /// </summary>
        private bool isItemCheckEventSuppressed;
        /// <summary>
        /// Color.Red and the true below are only initial values, because the constructor replaces
        /// both with the caller's incomingEditableValueHighlightColor and
        /// incomingShowCategoryLabels.
        /// </summary>
        private Color editableValueHighlightColor = Color.Red;
        private bool showCategoryLabels = true;
        /// <summary>
        /// Internal, so code in the same assembly that holds the form can read this style and the
        /// original below. The new LayoutStyle set here is built and then replaced by a Clone
        /// result in the constructor, so each form construction creates these instances only to
        /// discard them.
        /// </summary>
        internal LayoutStyle layoutStyle = new LayoutStyle();
        /// <summary>
        /// Replaced in the constructor by a Clone of layoutStyle taken before InitializeComponent
        /// runs. It therefore holds a separate object representing the style as the form received
        /// it.
        /// </summary>
        internal LayoutStyle initialStyle = new LayoutStyle();
        /// <summary>
        /// Internal like savedLayoutStylePath below. Both start empty and are replaced by
        /// incomingLayoutStyleFile and lastUsedLayoutStylePath in the constructor.
        /// </summary>
        internal string layoutStyleFile = string.Empty;
        /// <summary>
        /// Takes the caller's saveReminderRequired value in the constructor.
        /// </summary>
        private bool promptToSaveStyle;
        internal string savedLayoutStylePath = string.Empty;
        /// <summary>
        /// One selected index per category list content combo. These ints default to 0, and the
        /// constructor here does not set them, so each starts at the first entry. Alignments are
        /// kept as text in cbAlignmentListContentSelectedText instead of as an index.
        /// </summary>
        private int cbSurfaceListContentSelectedIndex;
        private int cbCorridorListContentSelectedIndex;
        private int cbPointGroupListContentSelectedIndex;
        private int cbNetworkListContentSelectedIndex;
        private int cbPressureListContentSelectedIndex;
        private int cbFeatureLineListContentSelectedIndex;
        private int cbCatchmentListContentSelectedIndex;
        private int cbParcelListContentSelectedIndex;
        private int cbSampleLineGroupListContentSelectedIndex;
        private int cbPropSetDefListContentSelectedIndex;
        private int cbAssemblyListContentSelectedIndex;
        private int cbBaseSubassemblyListContentSelectedIndex;
        private int cbBlockListContentSelectedIndex;
        /// <summary>
        /// Set from lastClickedLvContentType in the constructor.
        /// </summary>
        private CvxListViewContentType lastClickedContentType;
        /// <summary>
        /// The constructor sets this to alignmentColumnsCombined[0], the first localized caption of
        /// the combined array.
        /// </summary>
        private string cbAlignmentListContentSelectedText;

        /// <summary>
        /// Eight localized captions in which calculated stations appear as a single entry. The
        /// Localizer.GetString calls run as field initializers, so every new form resolves these
        /// strings before its constructor body executes.
        /// </summary>
        private readonly string[] alignmentColumnsCombined = new string[]
        {
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignments_Profiles"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_Profile_Calculated_Stations"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_Entities"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_PIs"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Layout_Profile_Entities"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Layout_Profile_PVIs"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Superelevation_Critical_Curves"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Cant_Curves")
        };

        /// <summary>
        /// Twelve localized captions. This array has the same first entry and the same last six
        /// entries as the combined array, but its single calculated stations entry is replaced by
        /// five typed ones: centerline, offset, curb return, utility and rail. Worked count: 8 − 1
        /// + 5 = 12.
        /// </summary>
        private readonly string[] alignmentColumnsByType = new string[]
        {
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignments_Profiles"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_Profile_Calculated_Stations_Centerline"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_Profile_Calculated_Stations_Offset"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_Profile_Calculated_Stations_CurbReturn"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_Profile_Calculated_Stations_Utility"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_Profile_Calculated_Stations_Rail"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_Entities"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_PIs"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Layout_Profile_Entities"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Layout_Profile_PVIs"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Superelevation_Critical_Curves"),
            Localizer.GetString("LSUI_Set_Column_Layout_for_Cant_Curves")
        };
        #endregion

        #region Controls

        /// <summary>
        /// Standard Windows Forms container for components that the form owns and disposes along
        /// with itself.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tCtrlLayoutOptions;
        private TabPage tPageUnits;
        private TabPage tPageAlignments;
        private TabPage tPageCorridors;
        private TabPage tPagePointGroups;
        private TabPage tPageSurfaces;
        private TabPage tPageFeatureLines;
        private TabPage tPagePipeNetworks;
        private Button btnOK;
        private Button btnCancel;
        private Button btnHelp;
        private GroupBox gbGeneralOptions;
        private CheckBox cbShowProfileTangentPoints;
        private CheckBox cbShowAlignmentTangentPoints;
        private NumericUpDown nmIntervalSpirals;
        private NumericUpDown nmIntervalCurves;
        private NumericUpDown nmIntervalTangents;
        private Label lbIntervalSpirals;
        private Label lbIntervalCurves;
        private Label lbIntervalTangents;
        private ImageList imageList16;
        private GroupBox gbPointGroups;
        private GroupBox gbNetworks;
        /// <summary>
        /// btnResetLayoutStyle sits with the general option controls. The following groups repeat a
        /// per-category set for surfaces, point groups, sample line groups, networks, feature
        /// lines, alignments, corridors, assemblies, parcels, pressure networks, catchments,
        /// property set definitions, base subassemblies and blocks. Each set has a column order
        /// ListView, move and check-all/clear-all buttons, and, declared further down, a list
        /// content ComboBox and a ContextMenuStrip.
        /// </summary>
        private Button btnResetLayoutStyle;
        private TabPage tPageSampleLineGroups;
        private Label lbDecimalPlaces;
        private NumericUpDown nmDecimalPlaces;
        private GroupBox gbSurfaces;
        private Button btnSurfaceColumnMoveDown;
        private ListView lvSurfaceColumnOrder;
        private ColumnHeader columnHeader7;
        private Button btnSurfaceColumnMoveUp;
        private GroupBox gbSampleLineGroups;
        private GroupBox gbSiteFeaturelines;
        private Button btnPointGroupColumnMoveUp;
        private Button btnPointGroupColumnMoveDown;
        private ListView lvPointGroupColumnOrder;
        private ColumnHeader columnHeader11;
        private Button btnSampleLineGroupColumnMoveDown;
        private ListView lvSampleLineGroupColumnOrder;
        private ColumnHeader columnHeader12;
        private Button btnSampleLineGroupColumnMoveUp;
        private ListView lvNetworkColumnOrder;
        private ColumnHeader columnHeader13;
        private Button btnNetworkColumnMoveDown;
        private Button btnNetworkColumnMoveUp;
        private Button btnFeatureLineColumnMoveDown;
        private Button btnFeatureLineColumnMoveUp;
        private ListView lvFeatureLinesColumnOrder;
        private ColumnHeader columnHeader16;
        private GroupBox gbAlignments;
        private ListView lvAlignmentColumnOrder;
        private ColumnHeader columnHeader17;
        private Button btnAlignmentColumnMoveDown;
        private Button btnAlignmentColumnMoveUp;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private Label lbPercentPlaces;
        private NumericUpDown nmPercentPlaces;
        private GroupBox gbCorridors;
        private Button btnCorridorColumnMoveDown;
        private Button btnCorridorColumnMoveUp;
        private ListView lvCorridorColumnOrder;
        private ColumnHeader columnHeader39;
        private Button btnPointGroupColumnClearAll;
        private Button btnPointGroupColumnCheckAll;
        private Button btnAlignmentColumnClearAll;
        private Button btnAlignmentColumnCheckAll;
        private Button btnCorridorColumnClearAll;
        private Button btnCorridorColumnCheckAll;
        private Button btnSurfaceColumnClearAll;
        private Button btnSurfaceColumnCheckAll;
        private Button btnFeatureLineColumnClearAll;
        private Button btnFeatureLineColumnCheckAll;
        private Button btnNetworkColumnClearAll;
        private Button btnNetworkColumnCheckAll;
        private Button btnSampleLineGroupColumnClearAll;
        private Button btnSampleLineGroupColumnCheckAll;
        private TabPage tPageAssemblies;
        private ColumnHeader columnHeader43;
        private ColumnHeader columnHeader45;
        private ColumnHeader columnHeader49;
        private ColumnHeader columnHeader51;
        private ColumnHeader columnHeader54;
        private ColumnHeader columnHeader58;
        private ColumnHeader columnHeader61;
        private GroupBox gbAssemblies;
        private Button btnAssemblyColumnClearAll;
        private Button btnAssemblyColumnCheckAll;
        private ListView lvAssemblyColumnOrder;
        private ColumnHeader columnHeader64;
        private ColumnHeader columnHeader66;
        private Button btnAssemblyColumnMoveDown;
        private Button btnAssemblyColumnMoveUp;
        private ContextMenuStrip myAlignmentsMenu;
        private ContextMenuStrip myCorridorsMenu;
        private ContextMenuStrip myPointGroupsMenu;
        private ContextMenuStrip mySurfacesMenu;
        private ContextMenuStrip myFeatureLineMenu;
        private ContextMenuStrip myPipeNetworksMenu;
        private ContextMenuStrip mySampleLineGroupMenu;
        private ContextMenuStrip myPropSetDefMenu;
        private ContextMenuStrip myAssembliesMenu;
        private ContextMenuStrip myDataGridViewsMenu;
        private CheckBox cbShowProfileHighLowPoints;
        private NumericUpDown nmElevationPlaces;
        private Label lbElevationPlaces;
        private Label lbVolumeDecimalPlaces;
        private Label lbAreaDecimalPlaces;
        private NumericUpDown nmVolumeDecimalPlaces;
        private NumericUpDown nmAreaDecimalPlaces;
        private TabPage tPageBlocks;
        private GroupBox groupBox1;
        private Button btnBlockTableColumnClearAll;
        private Button btnBlockTableColumnCheckAll;
        private Button btnBlockTableColumnMoveDown;
        private ListView lvBlockTableColumnChooser;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ContextMenuStrip myBlockTableMenu;
        private CheckBox cbUseSpiralInterval;
        private CheckBox cbUseCurveInterval;
        private CheckBox cbUseLineInterval;
        private GroupBox groupBox10;
        private RadioButton rbRawStations;
        private RadioButton rbFormattedStations;
        private NumericUpDown nmStationPlaces;
        private Label lbStationPlaces;
        private ColumnHeader columnHeader25;
        private ColumnHeader columnHeader27;
        private ColumnHeader columnHeader29;
        private ColumnHeader columnHeader33;
        private ColumnHeader columnHeader35;
        private ColumnHeader columnHeader40;
        private GroupBox groupBox12;
        private ComboBox cbAzimuthType;
        private RadioButton rbDecDegrees;
        private RadioButton rbDegMinSecs;
        private NumericUpDown nmBearingPlaces;
        private Label lbBearingPlaces;
        private CheckBox cbUseProfileCurveInterval;
        private Label lbProfileIntervalCurves;
        private NumericUpDown nmProfileIntervalCurves;
        private ComboBox cbAlignmentListContent;
        private ComboBox cbAssemblyListContent;
        private ComboBox cbPointGroupListContent;
        private ComboBox cbCorridorListContent;
        private ComboBox cbNetworkListContent;
        private ComboBox cbSurfaceListContent;
        private ComboBox cbSampleLineGroupListContent;
        private ComboBox cbBlockListContent;
        private ComboBox cbFeatureLineListContent;
        private CheckBox cbUseAlignmentIntervalLock;
        private ToolTip ttOptions;
        private GroupBox gbPipeRunInterval;
        private NumericUpDown nmPipeRunInterval;
        private Label lbPipeRunInterval;
        private ToolStrip toolStrip1;
        private ToolStripButton btnNewLayoutStyle;
        private ToolStripButton btnOpenLayoutStyle;
        private ToolStripButton btnSaveLayoutStyle;
        private ToolStripSeparator toolStripSeparator1;
        private TabPage tPageParcels;
        private GroupBox gbParcels;
        private ComboBox cbParcelListContent;
        private Button btnParcelColumnClearAll;
        private Button btnParcelColumnCheckAll;
        private Button btnParcelColumnMoveDown;
        private Button btnParcelColumnMoveUp;
        private ListView lvParcelsColumnOrder;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ContextMenuStrip myParcelMenu;
        private ContextMenuStrip myCatchmentMenu;
        private Button btnAlignmentColumnMoveTop;
        private Button btnAlignmentColumnMoveBottom;
        private Button btnAssemblyColumnMoveBottom;
        private Button btnAssemblyColumnMoveTop;
        private Button btnCorridorColumnMoveBottom;
        private Button btnCorridorColumnMoveTop;
        private Button btnPointGroupColumnMoveBottom;
        private Button btnPointGroupColumnMoveTop;
        private Button btnSurfaceColumnMoveBottom;
        private Button btnSurfaceColumnMoveTop;
        private Button btnFeatureLineColumnMoveBottom;
        private Button btnFeatureLineColumnMoveTop;
        private Button btnParcelColumnMoveBottom;
        private Button btnParcelColumnMoveTop;
        private Button btnNetworkColumnMoveBottom;
        private Button btnNetworkColumnMoveTop;
        private Button btnSampleLineGroupColumnMoveBottom;
        private Button btnSampleLineGroupColumnMoveTop;
        private Button btnBlockTableColumnMoveBottom;
        private Button btnBlockTableColumnMoveTop;
        private Button btnBlockTableColumnMoveUp;
        private GroupBox gbContentOptions;
        private NumericUpDown nmTruncateDesc;
        private Label lbTruncateDesc;
        /// <summary>
        /// Nested tab control holding the interval, alignment codes and profile codes pages. These
        /// pages are separate from the top-level category pages in tCtrlLayoutOptions.
        /// </summary>
        private TabControl tCtrlAlignmentOptions;
        private TabPage tPageInterval;
        private TabPage tPageAlignmentCodes;
        private TabPage tPageProfileCodes;
        private ListView lvProfileCodes;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader6;
        private ContextMenuStrip myProfileCodesMenu;
        private ListView lvAlignmentCodes;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader8;
        private ContextMenuStrip myAlignmentCodesMenu;
        private ContextMenuStrip lvCantCodesMenu;
        private ContextMenuStrip myGenericCodesMenu;
        private ListView lvGenericCodes;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private TabControl tCtrlGeneralOptions;
        private TabPage tPageGeneralLabels;
        private RadioButton rbGrads;
        private ComboBox cbSlopeType;
        private GroupBox gbGeneralSlopeOptions;
        private Label lbSlopeUnits;
        private TabPage tPagePressureNetworks;
        private GroupBox gbPressurePipeRunInterval;
        private NumericUpDown nmPressurePipeRunInterval;
        private Label lbPressurePipeRunInterval;
        private GroupBox gbPressureNetworks;
        private Button btnPressureColumnMoveBottom;
        private Button btnPressureColumnMoveTop;
        private ComboBox cbPressureListContent;
        private Button btnPressureColumnClearAll;
        private Button btnPressureColumnCheckAll;
        private ListView lvPressureColumnOrder;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private Button btnPressureColumnMoveDown;
        private Button btnPressureColumnMoveUp;
        private ContextMenuStrip myPressureNetworksMenu;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel pnAlignmentIntRight;
        private Panel pnAlignmentIntCenter;
        private Panel pnAlignmentIntLeft;
        /// <summary>
        /// Rail options page. Its cant codes list and cant gradient and decimal place controls are
        /// declared next.
        /// </summary>
        private TabPage tPageRailOptions;
        private TableLayoutPanel tableLayoutPanel3;
        private ListView lvCantCodes;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader21;
        private GroupBox gbCantOptions;
        private Label lbCantGradientDecimalPlaces;
        private Label lbCantGradient;
        private ComboBox cbCantGradient;
        private NumericUpDown nmCantGradientDecimalPlaces;
        private NumericUpDown nmCantPlaces;
        private Label lbCantPlaces;
        private TabPage tPageCatchments;
        private GroupBox gbCatchments;
        private Button btnCatchmentColumnMoveBottom;
        private Button btnCatchmentColumnMoveTop;
        private ComboBox cbCatchmentListContent;
        private Button btnCatchmentColumnClearAll;
        private Button btnCatchmentColumnCheckAll;
        private Button btnCatchmentColumnMoveDown;
        private Button btnCatchmentColumnMoveUp;
        private ListView lvCatchmentsColumnOrder;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader26;
        private ColumnHeader columnHeader28;
        private GroupBox gbSpeedOptions;
        private Label lbSpeedDecimalPlaces;
        private ComboBox cbSpeedType;
        private NumericUpDown nmSpeedDecimalPlaces;
        private Label lbSpeedOptions;
        private TabPage tPagePropertySetDefs;
        private GroupBox gbPropSetDefs;
        private Button btnPropSetDefColumnMoveBottom;
        private Button btnPropSetDefColumnMoveTop;
        private ComboBox cbPropSetDefListContent;
        private Button btnPropSetDefColumnClearAll;
        private Button btnPropSetDefColumnCheckAll;
        private Button btnPropSetDefColumnMoveDown;
        private ListView lvPropSetDefColumnOrder;
        private ColumnHeader columnHeader30;
        private ColumnHeader columnHeader31;
        private Button btnPropSetDefColumnMoveUp;
        private TabPage tPageBaseSubassemblies;
        private ContextMenuStrip baseSubassembliesMenu;
        private GroupBox gbSubassemblies;
        private Button btnBaseSubassemblyColumnMoveBottom;
        private Button btnBaseSubassemblyColumnMoveTop;
        private ComboBox cbBaseSubassemblyListContent;
        private Button btnBaseSubassemblyColumnClearAll;
        private Button btnBaseSubassemblyColumnCheckAll;
        private ListView lvBaseSubassemblyColumnOrder;
        private ColumnHeader columnHeader22;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader32;
        private Button btnBaseSubassemblyColumnMoveDown;
        private Button btnBaseSubassemblyColumnMoveUp;
        private RadioButton rbShowSampleLineStationsOnly;
        private RadioButton rbAddSampleLineStations;
        private GroupBox gbSampleLineFilterOptions;
        private CheckBox cbStationsMode;

        #endregion

        #region Constructor

        /// <summary>
        /// Nine parameters, each stored in one field. strNameForNewStyle goes into defaultStyleName
        /// and overrides its localized default. lastClickedLvContentType goes into
        /// lastClickedContentType.
        /// </summary>
        internal LayoutStyleForm(LayoutStyle incomingLayoutStyle,
                                 string incomingTabPageName,
                                 Color incomingEditableValueHighlightColor,
                                 bool incomingShowCategoryLabels,
                                 string incomingLayoutStyleFile,
                                 bool saveReminderRequired,
                                 string lastUsedLayoutStylePath,
                                 CvxListViewContentType lastClickedLvContentType,
                                 string strNameForNewStyle)
        {
            // layoutStyle is assigned the result of incomingLayoutStyle.Clone() rather than the
            // incoming reference itself. The call dereferences incomingLayoutStyle, so a null
            // argument fails here before any control is created.
            layoutStyle = incomingLayoutStyle.Clone();
            // Cloned from the just-assigned layoutStyle rather than from incomingLayoutStyle,
            // giving a second Clone result held apart from layoutStyle.
            initialStyle = layoutStyle.Clone();
            initialTabToOpen = incomingTabPageName;
            editableValueHighlightColor = incomingEditableValueHighlightColor;
            showCategoryLabels = incomingShowCategoryLabels;
            layoutStyleFile = incomingLayoutStyleFile;
            promptToSaveStyle = saveReminderRequired;
            savedLayoutStylePath = lastUsedLayoutStylePath;
            defaultStyleName = strNameForNewStyle;
            lastClickedContentType = lastClickedLvContentType;
            // Index 0 selects the first combined caption. This happens while the ComboBox controls
            // are still unbuilt, because InitializeComponent runs after it.
            cbAlignmentListContentSelectedText = alignmentColumnsCombined[0];

            // Called only after every constructor assignment above, so the incoming style, tab
            // name, highlight color and paths are all already in their fields when the controls
            // are built.
            InitializeComponent();
            return;
        }

        #endregion
    }
}
