/*
 * Holds the state of a Windows Forms user control: menu, button, grid, scroll-bar, picture, panel,
 * timer, file-watcher and dialog controls, numeric drawing, scale and zoom values kept between
 * calls, and native Win32 entry points for drawing rectangles, setting pen color, autodialing and
 * launching files. Most controls sit in private backing fields tagged with
 * AccessedThroughProperty, so members of the partial class reach them through the property named
 * in each tag. ToolTip1 and the two file dialogs are public fields used directly. Every field
 * starts at its type default (null, 0 or false) except Pic2, so controls, arrays and images must
 * be assigned before use.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

namespace Express
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class MainMenu : System.Windows.Forms.UserControl
    {
        //Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public field with no wrapping property, so other code can replace it directly; a ToolTip
        /// shows text only for controls registered through its SetToolTip method.
        /// </summary>
        public System.Windows.Forms.ToolTip ToolTip1;
        /// <summary>
        /// A VScrollBar's user-reachable Value stops at Maximum minus LargeChange plus one: with
        /// Minimum 0, Maximum 100 and LargeChange 10 the thumb stops at 91. Setting Value outside
        /// Minimum..Maximum in code throws ArgumentOutOfRangeException.
        /// </summary>
        [AccessedThroughProperty("SCROLLY")]
        private System.Windows.Forms.VScrollBar _SCROLLY;

        /// <summary>
        /// Same range rule as the vertical bar: dragging reaches at most Maximum - LargeChange + 1,
        /// not Maximum.
        /// </summary>
        [AccessedThroughProperty("SCROLLX")]
        private System.Windows.Forms.HScrollBar _SCROLLX;

        /// <summary>
        /// A Button raises Click once per completed press, and a disabled button raises none.
        /// </summary>
        [AccessedThroughProperty("RunBut")]
        private System.Windows.Forms.Button _RunBut;

        [AccessedThroughProperty("ClearBut")]
        private System.Windows.Forms.Button _ClearBut;

        /// <summary>
        /// ShowDialog returns DialogResult.OK only when the user confirms, and FileName keeps its
        /// last value between calls.
        /// </summary>
        public System.Windows.Forms.OpenFileDialog CMDialog1Open;
        public System.Windows.Forms.SaveFileDialog CMDialog1Save;
        [AccessedThroughProperty("TopPanel")]
        private System.Windows.Forms.Panel _TopPanel;

        [AccessedThroughProperty("ScenarioName")]
        private System.Windows.Forms.TextBox _ScenarioName;

        [AccessedThroughProperty("Panel")]
        private System.Windows.Forms.Panel _Panel;

        /// <summary>
        /// Twenty-eight PictureBox fields numbered 0 through 27 follow, declared out of numeric
        /// order (12 comes before 14, 15 and 13); declaration order neither places them in Pic2 nor
        /// affects layout.
        /// </summary>
        [AccessedThroughProperty("_Pic2_27")]
        private System.Windows.Forms.PictureBox __Pic2_27;

        [AccessedThroughProperty("_Pic2_26")]
        private System.Windows.Forms.PictureBox __Pic2_26;

        [AccessedThroughProperty("_Pic2_25")]
        private System.Windows.Forms.PictureBox __Pic2_25;

        [AccessedThroughProperty("_Pic2_24")]
        private System.Windows.Forms.PictureBox __Pic2_24;

        [AccessedThroughProperty("_Pic2_23")]
        private System.Windows.Forms.PictureBox __Pic2_23;

        [AccessedThroughProperty("_Pic2_22")]
        private System.Windows.Forms.PictureBox __Pic2_22;

        [AccessedThroughProperty("_Pic2_21")]
        private System.Windows.Forms.PictureBox __Pic2_21;

        [AccessedThroughProperty("_Pic2_20")]
        private System.Windows.Forms.PictureBox __Pic2_20;

        [AccessedThroughProperty("_Pic2_19")]
        private System.Windows.Forms.PictureBox __Pic2_19;

        [AccessedThroughProperty("_Pic2_18")]
        private System.Windows.Forms.PictureBox __Pic2_18;

        [AccessedThroughProperty("_Pic2_17")]
        private System.Windows.Forms.PictureBox __Pic2_17;

        [AccessedThroughProperty("_Pic2_16")]
        private System.Windows.Forms.PictureBox __Pic2_16;

        [AccessedThroughProperty("_Pic2_12")]
        private System.Windows.Forms.PictureBox __Pic2_12;

        [AccessedThroughProperty("_Pic2_14")]
        private System.Windows.Forms.PictureBox __Pic2_14;

        [AccessedThroughProperty("_Pic2_15")]
        private System.Windows.Forms.PictureBox __Pic2_15;

        [AccessedThroughProperty("_Pic2_13")]
        private System.Windows.Forms.PictureBox __Pic2_13;

        [AccessedThroughProperty("_Pic2_11")]
        private System.Windows.Forms.PictureBox __Pic2_11;

        [AccessedThroughProperty("_Pic2_10")]
        private System.Windows.Forms.PictureBox __Pic2_10;

        [AccessedThroughProperty("_Pic2_9")]
        private System.Windows.Forms.PictureBox __Pic2_9;

        [AccessedThroughProperty("_Pic2_4")]
        private System.Windows.Forms.PictureBox __Pic2_4;

        [AccessedThroughProperty("_Pic2_6")]
        private System.Windows.Forms.PictureBox __Pic2_6;

        [AccessedThroughProperty("_Pic2_8")]
        private System.Windows.Forms.PictureBox __Pic2_8;

        [AccessedThroughProperty("_Pic2_7")]
        private System.Windows.Forms.PictureBox __Pic2_7;

        [AccessedThroughProperty("_Pic2_5")]
        private System.Windows.Forms.PictureBox __Pic2_5;

        [AccessedThroughProperty("_Pic2_3")]
        private System.Windows.Forms.PictureBox __Pic2_3;

        [AccessedThroughProperty("_Pic2_2")]
        private System.Windows.Forms.PictureBox __Pic2_2;

        [AccessedThroughProperty("_Pic2_1")]
        private System.Windows.Forms.PictureBox __Pic2_1;

        [AccessedThroughProperty("_Pic2_0")]
        private System.Windows.Forms.PictureBox __Pic2_0;

        /// <summary>
        /// Typed as HydroPictureBox rather than PictureBox, unlike every _Pic2_ field, so members
        /// of that type are reachable only through this field's property.
        /// </summary>
        [AccessedThroughProperty("Pic1")]
        private HydroPictureBox _Pic1;

        [AccessedThroughProperty("Tips")]
        private System.Windows.Forms.Label _Tips;

        [AccessedThroughProperty("MNUNew")]
        private System.Windows.Forms.ToolStripMenuItem _MNUNew;

        [AccessedThroughProperty("MNUOpen")]
        private System.Windows.Forms.ToolStripMenuItem _MNUOpen;

        [AccessedThroughProperty("MNUSave")]
        private System.Windows.Forms.ToolStripMenuItem _MNUSave;

        [AccessedThroughProperty("MNUSaveAs")]
        private System.Windows.Forms.ToolStripMenuItem _MNUSaveAs;

        /// <summary>
        /// A ToolStripSeparator only draws a dividing line between neighboring items and raises no
        /// Click.
        /// </summary>
        [AccessedThroughProperty("Bar2")]
        private ToolStripSeparator _Bar2;

        [AccessedThroughProperty("MNUPrintReport")]
        private System.Windows.Forms.ToolStripMenuItem _MNUPrintReport;

        [AccessedThroughProperty("MNUPrintTable")]
        private System.Windows.Forms.ToolStripMenuItem _MNUPrintTable;

        [AccessedThroughProperty("MNUPrint")]
        private System.Windows.Forms.ToolStripMenuItem _MNUPrint;

        [AccessedThroughProperty("Bar3")]
        private ToolStripSeparator _Bar3;

        [AccessedThroughProperty("MNUExportBMP")]
        private System.Windows.Forms.ToolStripMenuItem _MNUExportBMP;

        [AccessedThroughProperty("MNUExportCom")]
        private System.Windows.Forms.ToolStripMenuItem _MNUExportCom;

        [AccessedThroughProperty("MNUExportTab")]
        private System.Windows.Forms.ToolStripMenuItem _MNUExportTab;

        [AccessedThroughProperty("MNUExportResults")]
        private System.Windows.Forms.ToolStripMenuItem _MNUExportResults;

        [AccessedThroughProperty("MNUExport")]
        private System.Windows.Forms.ToolStripMenuItem _MNUExport;

        [AccessedThroughProperty("Bar")]
        private ToolStripSeparator _Bar;

        [AccessedThroughProperty("MNUExit")]
        private System.Windows.Forms.ToolStripMenuItem _MNUExit;

        /// <summary>
        /// The items shown under this entry come from its DropDownItems collection; field
        /// declaration order plays no part.
        /// </summary>
        [AccessedThroughProperty("MNUFile")]
        private System.Windows.Forms.ToolStripMenuItem _MNUFile;

        [AccessedThroughProperty("MNUIDFView")]
        private System.Windows.Forms.ToolStripMenuItem _MNUIDFView;

        [AccessedThroughProperty("MNUIDFEastern")]
        private System.Windows.Forms.ToolStripMenuItem _MNUIDFEastern;

        [AccessedThroughProperty("MNUIDFWestern")]
        private System.Windows.Forms.ToolStripMenuItem _MNUIDFWestern;

        [AccessedThroughProperty("MNUIDFNew")]
        private System.Windows.Forms.ToolStripMenuItem _MNUIDFNew;

        [AccessedThroughProperty("MNUIDF")]
        private System.Windows.Forms.ToolStripMenuItem _MNUIDF;

        [AccessedThroughProperty("MNUSCSPrecip")]
        private System.Windows.Forms.ToolStripMenuItem _MNUSCSPrecip;

        [AccessedThroughProperty("MNUEdit")]
        private System.Windows.Forms.ToolStripMenuItem _MNUEdit;

        [AccessedThroughProperty("MNUhydroWEB")]
        private System.Windows.Forms.ToolStripMenuItem _MNUhydroWEB;

        [AccessedThroughProperty("MNUWebHomePage")]
        private System.Windows.Forms.ToolStripMenuItem _MNUWebHomePage;

        [AccessedThroughProperty("MNUWebTechSupport")]
        private System.Windows.Forms.ToolStripMenuItem _MNUWebTechSupport;

        [AccessedThroughProperty("MNUWebUpdateCheck")]
        private System.Windows.Forms.ToolStripMenuItem _MNUWebUpdateCheck;

        [AccessedThroughProperty("MNUGoOnline")]
        private System.Windows.Forms.ToolStripMenuItem _MNUGoOnline;

        [AccessedThroughProperty("MNUHELP")]
        private System.Windows.Forms.ToolStripMenuItem _MNUHELP;

        [AccessedThroughProperty("MainMenu1")]
        private MenuStrip _MainMenu1;

        [AccessedThroughProperty("_Bar1_0")]
        private System.Windows.Forms.ToolStripSeparator __Bar1_0;

        /// <summary>
        /// A ContextMenuStrip appears only when attached to a control's ContextMenuStrip property
        /// or shown explicitly with Show.
        /// </summary>
        [AccessedThroughProperty("ContextMenuPrint")]
        private ContextMenuStrip _ContextMenuPrint;

        [AccessedThroughProperty("ReportToolStripMenuItem")]
        private ToolStripMenuItem _ReportToolStripMenuItem;

        [AccessedThroughProperty("ResultsGridToolStripMenuItem")]
        private ToolStripMenuItem _ResultsGridToolStripMenuItem;

        /// <summary>
        /// Value must stay within Minimum..Maximum (0..100 by default) or the setter throws
        /// ArgumentOutOfRangeException, so computed progress needs clamping before assignment.
        /// </summary>
        [AccessedThroughProperty("ProgressBar")]
        private System.Windows.Forms.ProgressBar _ProgressBar;

        [AccessedThroughProperty("ScrollPanel")]
        private System.Windows.Forms.Panel _ScrollPanel;

        [AccessedThroughProperty("ChPanelGrid")]
        private System.Windows.Forms.Panel _ChPanelGrid;

        /// <summary>
        /// Radio buttons uncheck one another automatically only when they share a parent container
        /// and AutoCheck is true; buttons placed in different panels form separate groups.
        /// </summary>
        [AccessedThroughProperty("RadioButton0")]
        private System.Windows.Forms.RadioButton _RadioButton0;

        /// <summary>
        /// All images in one ImageList share a single ImageSize and ColorDepth; added images are
        /// scaled to that size.
        /// </summary>
        [AccessedThroughProperty("ImageList0")]
        private ImageList _ImageList0;

        [AccessedThroughProperty("RadioButton5")]
        private System.Windows.Forms.RadioButton _RadioButton5;

        [AccessedThroughProperty("RadioButton4")]
        private System.Windows.Forms.RadioButton _RadioButton4;

        [AccessedThroughProperty("RadioButton3")]
        private System.Windows.Forms.RadioButton _RadioButton3;

        [AccessedThroughProperty("RadioButton2")]
        private System.Windows.Forms.RadioButton _RadioButton2;

        [AccessedThroughProperty("ImageList2")]
        private ImageList _ImageList2;

        [AccessedThroughProperty("RadioButton1")]
        private System.Windows.Forms.RadioButton _RadioButton1;

        [AccessedThroughProperty("ImageList3")]
        private ImageList _ImageList3;

        [AccessedThroughProperty("ImageList4")]
        private ImageList _ImageList4;

        [AccessedThroughProperty("InlPanelGrid")]
        private System.Windows.Forms.Panel _InlPanelGrid;

        [AccessedThroughProperty("RadioButton11")]
        private System.Windows.Forms.RadioButton _RadioButton11;

        [AccessedThroughProperty("RadioButton6")]
        private System.Windows.Forms.RadioButton _RadioButton6;

        [AccessedThroughProperty("RadioButton10")]
        private System.Windows.Forms.RadioButton _RadioButton10;

        [AccessedThroughProperty("RadioButton7")]
        private System.Windows.Forms.RadioButton _RadioButton7;

        [AccessedThroughProperty("RadioButton9")]
        private System.Windows.Forms.RadioButton _RadioButton9;

        [AccessedThroughProperty("RadioButton8")]
        private System.Windows.Forms.RadioButton _RadioButton8;

        [AccessedThroughProperty("HydPanelGrid")]
        private System.Windows.Forms.Panel _HydPanelGrid;

        [AccessedThroughProperty("RadioButton13")]
        private System.Windows.Forms.RadioButton _RadioButton13;

        [AccessedThroughProperty("RadioButton12")]
        private System.Windows.Forms.RadioButton _RadioButton12;

        [AccessedThroughProperty("WeirPanelGrid")]
        private System.Windows.Forms.Panel _WeirPanelGrid;

        [AccessedThroughProperty("RadioButton19")]
        private System.Windows.Forms.RadioButton _RadioButton19;

        [AccessedThroughProperty("RadioButton18")]
        private System.Windows.Forms.RadioButton _RadioButton18;

        [AccessedThroughProperty("RadioButton17")]
        private System.Windows.Forms.RadioButton _RadioButton17;

        [AccessedThroughProperty("RadioButton16")]
        private System.Windows.Forms.RadioButton _RadioButton16;

        [AccessedThroughProperty("RadioButton15")]
        private System.Windows.Forms.RadioButton _RadioButton15;

        [AccessedThroughProperty("RadioButton14")]
        private System.Windows.Forms.RadioButton _RadioButton14;

        [AccessedThroughProperty("RadioButton20")]
        private System.Windows.Forms.RadioButton _RadioButton20;

        [AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;

        [AccessedThroughProperty("Button3")]
        private System.Windows.Forms.Button _Button3;

        [AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;

        [AccessedThroughProperty("Button5")]
        private System.Windows.Forms.Button _Button5;

        [AccessedThroughProperty("Button4")]
        private System.Windows.Forms.Button _Button4;

        [AccessedThroughProperty("ImageListTaskBut")]
        private ImageList _ImageListTaskBut;

        [AccessedThroughProperty("TaskBut0")]
        private System.Windows.Forms.RadioButton _TaskBut0;

        [AccessedThroughProperty("TaskBut1")]
        private System.Windows.Forms.RadioButton _TaskBut1;

        [AccessedThroughProperty("TaskBut2")]
        private System.Windows.Forms.RadioButton _TaskBut2;

        [AccessedThroughProperty("TaskBut3")]
        private System.Windows.Forms.RadioButton _TaskBut3;

        [AccessedThroughProperty("TaskBut4")]
        private System.Windows.Forms.RadioButton _TaskBut4;

        /// <summary>
        /// Unlike TaskBut0 to TaskBut4, which are RadioButtons, this field is a TableLayoutPanel;
        /// the TaskBut array's element type Control can hold either.
        /// </summary>
        [AccessedThroughProperty("TaskBut5")]
        private TableLayoutPanel _TaskBut5;

        [AccessedThroughProperty("PCBut")]
        private RadioButton _PCBut;

        [AccessedThroughProperty("ProfBut")]
        private RadioButton _ProfBut;

        /// <summary>
        /// DiagBut, ThreeDBut, OutlineBut, VolBut and EGLBUT are CheckBoxes, so they toggle
        /// independently and raise CheckedChanged on every change, including changes made in code.
        /// </summary>
        [AccessedThroughProperty("DiagBut")]
        private CheckBox _DiagBut;

        [AccessedThroughProperty("ThreeDBut")]
        private CheckBox _ThreeDBut;

        [AccessedThroughProperty("ImageList22")]
        private ImageList _ImageList22;

        [AccessedThroughProperty("REDO")]
        private System.Windows.Forms.Button _REDO;

        [AccessedThroughProperty("OutlineBut")]
        private System.Windows.Forms.CheckBox _OutlineBut;

        [AccessedThroughProperty("VolBut")]
        private System.Windows.Forms.CheckBox _VolBut;

        [AccessedThroughProperty("EGLBUT")]
        private System.Windows.Forms.CheckBox _EGLBUT;

        [AccessedThroughProperty("ImageList23")]
        private ImageList _ImageList23;

        [AccessedThroughProperty("REDRAW")]
        private System.Windows.Forms.Button _REDRAW;

        [AccessedThroughProperty("ZOOMOUTBUT")]
        private System.Windows.Forms.Button _ZOOMOUTBUT;

        [AccessedThroughProperty("ZOOMBUT")]
        private System.Windows.Forms.Button _ZOOMBUT;

        [AccessedThroughProperty("ImgList16")]
        private ImageList _ImgList16;

        [AccessedThroughProperty("ImgList32")]
        private ImageList _ImgList32;

        /// <summary>
        /// Four separate buttons; holding one down raises Click only once, on release, not
        /// repeatedly.
        /// </summary>
        [AccessedThroughProperty("SPINSCALEDOWN")]
        private System.Windows.Forms.Button _SPINSCALEDOWN;

        [AccessedThroughProperty("SPINSCALEUP")]
        private System.Windows.Forms.Button _SPINSCALEUP;

        [AccessedThroughProperty("SPINXRIGHT")]
        private System.Windows.Forms.Button _SPINXRIGHT;

        [AccessedThroughProperty("SPINXLEFT")]
        private System.Windows.Forms.Button _SPINXLEFT;

        /// <summary>
        /// Grid and GridCR are separate C1FlexGridClassic instances, each keeping its own rows,
        /// columns and cell styles.
        /// </summary>
        [AccessedThroughProperty("Grid")]
        private C1FlexGridClassic _Grid;

        [AccessedThroughProperty("GridCR")]
        private C1FlexGridClassic _GridCR;

        [AccessedThroughProperty("ButtonUnits")]
        private System.Windows.Forms.Button _ButtonUnits;

        [AccessedThroughProperty("ContextMenuUnits")]
        private System.Windows.Forms.ContextMenuStrip _ContextMenuUnits;

        /// <summary>
        /// Ordinary menu items: Checked does not flip on click unless CheckOnClick is true, and
        /// nothing in the items themselves keeps the two mutually exclusive.
        /// </summary>
        [AccessedThroughProperty("USCustomaryToolStripMenuItem")]
        private System.Windows.Forms.ToolStripMenuItem _USCustomaryToolStripMenuItem;

        [AccessedThroughProperty("SIToolStripMenuItem")]
        private System.Windows.Forms.ToolStripMenuItem _SIToolStripMenuItem;

        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread through the message loop and only
        /// while Enabled is true, so a slow Tick handler stalls the interface.
        /// </summary>
        [AccessedThroughProperty("Timer1")]
        private System.Windows.Forms.Timer _Timer1;

        /// <summary>
        /// FileSystemWatcher raises events on a thread-pool thread unless SynchronizingObject is
        /// set to a control, and only while EnableRaisingEvents is true; a single file save can
        /// raise several Changed events.
        /// </summary>
        [AccessedThroughProperty("FileSystemWatcher1")]
        private System.IO.FileSystemWatcher _FileSystemWatcher1;

        [AccessedThroughProperty("MNUHELPContents")]
        private System.Windows.Forms.ToolStripMenuItem _MNUHELPContents;

        /// <summary>
        /// The only field created at construction; it starts empty, so Pic2[i] throws
        /// ArgumentOutOfRangeException until at least i + 1 boxes have been added.
        /// </summary>
        public System.Collections.Generic.List<PictureBox> Pic2 = new System.Collections.Generic.List<PictureBox>();

        /// <summary>
        /// Registers the standard common-control window classes from comctl32; takes no arguments.
        /// </summary>
        [DllImport("comctl32.dll", EntryPoint = "InitCommonControls", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int InitCommonControls();
        /// <summary>
        /// Draws with the device context's current pen for the outline and current brush for the
        /// interior; right and bottom are exclusive, so (10,10,20,20) covers pixels 10 through 19.
        /// Returns false on failure, and SetLastError lets Marshal.GetLastWin32Error read the
        /// cause.
        /// </summary>
        [DllImport("gdi32", EntryPoint = "Rectangle", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool Rectangle(int hDC, int nRectLeft, int nRectTop, int nRectRight, int nRectBottom);
        /// <summary>
        /// Sets the color of the stock DC_PEN and returns the previous color; the change shows only
        /// while DC_PEN is selected. crColor is a COLORREF laid out 0x00BBGGRR, so pure red is
        /// 0x000000FF.
        /// </summary>
        [DllImport("gdi32", EntryPoint = "SetDCPenColor", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int SetDCPenColor(int hDC, int crColor);
        private string Task;
        private bool Activate_Renamed;
        private string GridText;
        /// <summary>
        /// Colors are kept as int rather than Color, the type SetDCPenColor takes;
        /// ColorTranslator.ToWin32 turns a Color into that 0x00BBGGRR value.
        /// </summary>
        private int EmbankColor;
        private int EmbankFill;
        private int PipeOutline;
        private int PCurveIcColor;
        private int PCurveOcColor;
        private int Concrete;
        private int WaterFill;
        private int WaterColor;
        private int GutterColor;
        private int InletColor;
        private int HydColorIn;
        private int HydColorOut;
        private int HydReqStorColor;
        private int HydVolColor;
        private int WeirColor;
        /// <summary>
        /// No initializer, so null until an array is assigned, and its length is fixed once
        /// created.
        /// </summary>
        private bool[] NoHGL;
        private bool ImPrinting;
        /// <summary>
        /// Arithmetic on short promotes to int in C#, so results need an explicit (short) cast, and
        /// unchecked casts wrap: (short)40000 gives -25536.
        /// </summary>
        private short GridLineWidth;
        private short IntGridLineWidth;
        private short LineWidth;
        private float Pic1Ht;
        private float GridRowHt;
        private short PicIndex;
        private short PictureIndex;
        /// <summary>
        /// Fixed float values 0.06 and 0.075; as const they cannot change at run time.
        /// </summary>
        private const float WMDFfactor = 0.06f;
        private const float HMDFfactor = 0.075F;
        /// <summary>
        /// A short count tops out at 32767; a larger count wraps negative when cast back.
        /// </summary>
        private short NPoints;
        private bool ZoomOn;
        private bool ImZoomed;
        /// <summary>
        /// These floats start at 0, so a ratio over a difference such as SX2 - SX1 divides by zero
        /// until they are set; float division by zero yields Infinity or NaN instead of throwing.
        /// </summary>
        private float SX1;
        private float SY1;
        private float SX2;
        private float SY2;
        private float H;
        private float K;
        private short Change;
        private float ZX1;
        private float ZX2;
        private float ZY1;
        private float ZY2;
        /// <summary>
        /// Double, unlike the float SX1..SY2 fields; storing into a float needs an explicit cast
        /// and keeps only about seven significant digits.
        /// </summary>
        private double InitialScrollSX2;
        private double InitialScrollSY1;
        /// <summary>
        /// Nothing in these declarations keeps YMAXV above YMINV or XMAXV above XMINV; all four
        /// start at 0.
        /// </summary>
        private float YMAXV;
        private float YMINV;
        private float XMAXV;
        private float XMINV;
        private float SCX;
        private float YSCALE;
        private float MHCenter;
        private bool ErrorHGL;
        private float InterYScale;
        private float PADX;
        private short YScaleTicks;
        private float Bottom_Renamed;
        private float DATUM;
        private float HT;
        private float IncV;
        private float SideSlopeD;
        private float SideSlopeU;
        private short LIMIT;
        private float StartY;
        private float PipeLen;
        private float Flow;
        private short ChNPoints;
        private bool GetChannelData;
        private short SaveRow;
        private short InlNPoints;
        private float YScaleFactor;
        private float XScaleFactor;
        private float XRed;
        private float TopCurbWidth;
        private float SFactor;
        private float ISpreadWidth;
        private float IGutterWidth;
        private float ScaleYY;
        private float ScaleXX;
        private float WedgeX;
        private float Yu;
        private float Xu;
        private float Zu;
        private float Yt;
        private float Xt;
        private float Zt;
        /// <summary>
        /// Rectangular two-dimensional arrays, null until assigned; GetLength(0) and GetLength(1)
        /// give each dimension, while Length gives the total, so a 3 by 4 array has Length 12.
        /// </summary>
        private float[,] Gut;
        private float[,] Inlet;
        private float[,] Depr;
        private float[,] Water;
        private float Yn;
        private float Xn;
        private float Zn;
        private float ZMin;
        private float ZMax;
        private float PFactorY;
        private float PFactorX;
        private float[,] Grate;
        private bool VolumeOn;
        private float QMx;
        private short TimeUnit;
        private bool FindMax;
        private short WeirNPoints;
        /// <summary>
        /// An Image holds unmanaged GDI+ resources; dropping a reference without Dispose leaves
        /// release to the finalizer. All three start null.
        /// </summary>
        private System.Drawing.Image oldImage;
        private System.Drawing.Image ImaBuf1;
        private System.Drawing.Image ImaBuf2;
        /// <summary>
        /// Control arrays start null; an element's index comes from its place in the array, not
        /// from field order or the number in its name.
        /// </summary>
        private System.Windows.Forms.RadioButton[] SectionBut;
        private System.Windows.Forms.Button[] BUTTON;
        private System.Windows.Forms.Control[] TaskBut;

        private double XLeftLabel;
        private double XLeftValue;
        private double XRightLabel;
        private double XRightValue;

        /// <summary>
        /// Flags for InternetAutodial's dwFlags: 1 forces an online connection, 2 dials without
        /// user interaction if possible; OR-ing them gives 3.
        /// </summary>
        private const short INTERNET_AUTODIAL_FORCE_ONLINE = 1;
        private const short INTERNET_AUTODIAL_FORCE_UNATTENDED = 2;
        /// <summary>
        /// nShowCmd value that activates and shows the window at its normal size and position.
        /// </summary>
        private const short SW_SHOWNORMAL = 1;

        /// <summary>
        /// Returns nonzero on success and 0 on failure; dwReserved must be 0.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetAutodial", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int InternetAutodial(int dwFlags, int dwReserved);
        /// <summary>
        /// dwReserved must be 0; returns nonzero once the autodial connection is closed.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetAutodialHangup", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int InternetAutodialHangup(int dwReserved);
        /// <summary>
        /// ANSI ShellExecuteA: a return above 32 means success, 32 or below is an error code.
        /// VBByRefStr passes each string by reference, so arguments must be variables, and the
        /// callee may change them.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecuteA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ShellExecute(int hWnd, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpOperation, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFile, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpParameters, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDirectory, int nShowCmd);

        /// <summary>
        /// Starts false; SpecialName only flags the name as special to tools and compilers and does
        /// not change how the field behaves.
        /// </summary>
        [SpecialName]
        private bool zoomUsesSecondBuffer;
        /// <summary>
        /// A Pen wraps a GDI+ handle; null until assigned, and a replaced pen needs Dispose to
        /// release its handle promptly.
        /// </summary>
        [SpecialName]
        private Pen zoomPen;
        [SpecialName]
        private Microsoft.VisualBasic.CompilerServices.StaticLocalInitFlag n;
        /// <summary>
        /// Static, so one VB6-compatibility Printer is shared by every instance and outlives any of
        /// them; null until assigned, and output reaches the printer once EndDoc is called.
        /// </summary>
        private static Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6.Printer ExpressPrinter;
    }
}
