using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using _Application = Autodesk.AutoCAD.ApplicationServices.Application;
using DbApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using AeccApplication = Autodesk.AECC.Interop.UiLand.AeccApplication;
using AcadApplication = Autodesk.AutoCAD.Interop.AcadApplication;
using LandFeatureLine = Autodesk.AECC.Interop.Land.AeccLandFeatureLine;
using LandParcel = Autodesk.AECC.Interop.Land.AeccParcel;
using LandParcelSegmentCurve= Autodesk.AECC.Interop.Land.AeccParcelSegmentCurve;
using LandParcelSegmentElement = Autodesk.AECC.Interop.Land.AeccParcelSegmentElement;

using Point3d = Autodesk.AutoCAD.Geometry.Point3d;

using AeccParcelLoops = Autodesk.AECC.Interop.Land.AeccParcelLoops;

using Telerik.WinControls.UI;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static class ComApi
    {
        #region Application Properties

        internal static AcadApplication AppAcad;
        internal static AeccApplication AppLand;
        #endregion

        #region Intialization

        internal static bool Initialize()
        {
            try
            {
                // The managed application exposes its COM object as object; the 'as' cast yields
                // null rather than throwing when the type does not match.
                AppAcad = _Application.AcadApplication as AcadApplication;
                if (AppAcad == null)
                {
                    // No message is written when no document is open, because the editor is
                    // reached only through the active document.
                    if (DbApplication.DocumentManager.MdiActiveDocument != null)
                        DbApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage("{0}\n", Localizer.GetString("COMA_Failed_to_Initialize_Acad_AcadApplication"));
                    return false;
                }
                // Gets the land automation object through the AutoCAD COM host by its versioned
                // ProgID. A ProgID that is not registered gives null or an exception, and both
                // paths end in returning false.
                AppLand = AppAcad.GetInterfaceObject("AeccXUiLand.AeccApplication.13.8") as AeccApplication;
                if (AppLand == null)
                {
                    if (DbApplication.DocumentManager.MdiActiveDocument != null)
                        DbApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage("{0}\n", Localizer.GetString("COMA_Failed_to_Initialize_AeccXUiLand_AeccApplication"));
                    return false;
                }
                return true;
            }
            catch
            {
                // Any COM or cast failure is reported as false, so callers must check the return
                // value before using AppAcad or AppLand.
                return false;
            }
        }
        #endregion

        #region FeatureLine

        // Raises or lowers a feature line elevation
        internal static bool RaiseFeatureLine(FeatureLine FeatureLineFromNetApi, double myValue)
        {
            bool success = false;
            // The direct cast throws outside the try block if AcadObject is not a feature line, so
            // only the raise call itself is protected.
            LandFeatureLine featureLine = (LandFeatureLine)FeatureLineFromNetApi.AcadObject;

            if (featureLine != null)
            {
                try
                {
                    // myValue is passed as is; a negative value lowers the elevation.
                    featureLine.RaiseFeatureLine(myValue);
                    success = true;
                }
                catch
                {
                    success = false;
                }
                return success;
            }
            else
            {
                return success;
            }
        }
        #endregion

        #region Parcels

        // Retrieves a parcel's site name
        internal static string GetParcelSiteName(Parcel ParcelFromNetApi)
        {
            string retVal = string.Empty;
            try
            {
                // Parent is the parcel's owning site. An exception, such as a failed cast, gives
                // an empty string, so an empty return can mean either a failure or an empty name.
                retVal = ((LandParcel)ParcelFromNetApi.AcadObject).Parent.Name.ToString();
            }
            catch 
            {
                retVal = string.Empty;
            }
            return retVal;
        }

        // Retrieves the parcel loop count
        internal static int GetParcelLoopCount(Parcel ParcelFromNetApi)
        {
            int retVal;
            try
            {
                retVal = ((LandParcel)ParcelFromNetApi.AcadObject).ParcelLoops.Count;
            }
            catch
            {
                // -1 marks a failure, because a valid loop count is never negative.
                retVal = -1;
            }
            return retVal;
        }

        // Retrieves the parcel area
        internal static double GetParcelArea(Parcel ParcelFromNetApi)
        {
            double retVal;
            try
            {
                retVal = ((LandParcel)ParcelFromNetApi.AcadObject).Statistics.Area;
            }
            catch
            {
                // A failure returns 0, which cannot be told apart from a parcel with zero area.
                retVal = 0;
            }
            return retVal;
        }

        // Retrieves the parcel perimeter
        internal static double GetParcelPerimeter(Parcel ParcelFromNetApi)
        {
            double retVal;
            try
            {
                retVal = ((LandParcel)ParcelFromNetApi.AcadObject).Statistics.Perimeter;
            }
            catch
            {
                retVal = 0;
            }
            return retVal;
        }

        // Retrieves a list of parcel segments from a parcel loop collection
        internal static List<CvxSiteParcelSegment> GetSegmentDetailsFromParcelLoopCollection(Parcel ParcelFromNetApi)
        {
            List<CvxSiteParcelSegment> cvxSiteParcelSegments = new List<CvxSiteParcelSegment>();
            // Not wrapped in try: a failed cast or COM error propagates to the caller, and no
            // partial list is returned.
            AeccParcelLoops parcelLoops = ((LandParcel)ParcelFromNetApi.AcadObject).ParcelLoops;

            for (uint loopIndex = 0; loopIndex < parcelLoops.Count; loopIndex++)
            {
                // The count is read once per loop, so each inner loop is bounded by that loop's
                // count at this point.
                int segmentCount = parcelLoops[(int)loopIndex].Count;
                for (uint segmentIndex = 0; segmentIndex < segmentCount; segmentIndex++)
                {
                    LandParcelSegmentElement parcelSegmentElement = parcelLoops[(int)loopIndex][(int)segmentIndex];

                    // segmentIndex restarts at 0 for every loop, so a segment is identified only
                    // by the pair of LoopIndex and its index.
                    CvxSiteParcelSegment cvxSiteParcelSegment = new CvxSiteParcelSegment(segmentIndex)
                    {
                        LoopIndex = loopIndex,
                        StartCoordinate = new Point3d(parcelSegmentElement.StartX, parcelSegmentElement.StartY, parcelSegmentElement.StartZ),
                        EndCoordinate = new Point3d(parcelSegmentElement.EndX, parcelSegmentElement.EndY, parcelSegmentElement.EndZ),
                        Length = parcelSegmentElement.Length
                    };

                    // Only curve segments carry bulge, radius, tangent and delta. For straight
                    // segments those fields keep their defaults and IsCurve is not set here.
                    LandParcelSegmentCurve parcelSegmentCurve = parcelSegmentElement as LandParcelSegmentCurve;
                    if (parcelSegmentCurve != null)
                    {
                        cvxSiteParcelSegment.Bulge = parcelSegmentCurve.Bulge;
                        cvxSiteParcelSegment.Radius = parcelSegmentCurve.Radius;
                        cvxSiteParcelSegment.Tangent = parcelSegmentCurve.Tangent;
                        cvxSiteParcelSegment.Delta = parcelSegmentCurve.Delta;
                        cvxSiteParcelSegment.IsCurve = true;
                    }
                    cvxSiteParcelSegments.Add(cvxSiteParcelSegment);
                }
            }
            return cvxSiteParcelSegments;
        }

        // Retrieves a string array with the Ids of parcel segment labels from a parcel loop collection
        internal static string[] GetSegmentLabelIdsFromParcelLoopCollectionForDwg(Parcel ParcelFromNetApi)
        {
            List<string> retVal = new List<string>();
            AeccParcelLoops parcelLoops = ((LandParcel)ParcelFromNetApi.AcadObject).ParcelLoops;

            for (int loopIndex = 0; loopIndex < parcelLoops.Count; loopIndex++)
            {
                var parcelLoop = parcelLoops[loopIndex];
                int segmentCount = parcelLoop.Count;
                for (int segmentIndex = 0; segmentIndex < segmentCount; segmentIndex++)
                {
                    // Collects the handles of every label on every segment of every loop, in loop
                    // then segment order. A segment with no labels adds nothing.
                    var labelCollection = parcelLoop[segmentIndex].ParcelSegment.SegmentLabels;
                    foreach (Autodesk.AECC.Interop.Land.AeccParcelSegmentLabel segmentLabel in labelCollection)
                    {
                        retVal.Add(segmentLabel.Handle);
                    }
                }
            }
            return retVal.ToArray();
        }

        // Retrieves a list of parcel segments
        internal static List<ExportPolyline> GetSegmentsFromParcelLoopCollectionForDwg(ExportDisplayStyle xStyle, Parcel ParcelFromNetApi)
        {
            List<ExportPolyline> retVal = new List<ExportPolyline>();
            AeccParcelLoops parcelLoops = ((LandParcel)ParcelFromNetApi.AcadObject).ParcelLoops;

            for (int loopIndex = 0; loopIndex < parcelLoops.Count; loopIndex++)
            {
                var parcelLoop = parcelLoops[loopIndex];
                int segmentCount = parcelLoop.Count;
                for (int segmentIndex = 0; segmentIndex < segmentCount; segmentIndex++)
                {
                    LandParcelSegmentElement parcelSegmentElement = parcelLoop[segmentIndex];

                    //Create the polyline segment
                    var s00 = new Point3d(parcelSegmentElement.StartX, parcelSegmentElement.StartY, parcelSegmentElement.StartZ);
                    var s00End = new Point3d(parcelSegmentElement.EndX, parcelSegmentElement.EndY, parcelSegmentElement.EndZ);
                    ExportPolyline newPline = new ExportPolyline(xStyle, false);
                    newPline.ConstantWidth = 0.0;
                    newPline.Points.Add(s00);
                    newPline.Points.Add(s00End);
                    LandParcelSegmentCurve parcelSegmentCurve = parcelSegmentElement as LandParcelSegmentCurve;
                    if (parcelSegmentCurve != null)
                    {
                        // The bulge belongs to the single start-to-end vertex pair, so there is
                        // always exactly one bulge per polyline.
                        newPline.Bulges.Add(parcelSegmentCurve.Bulge);
                    }
                    else
                        newPline.Bulges.Add(0.0);

                    retVal.Add(newPline);
                }
            }
            return retVal;
        }

        // Sets Parcel Name
        internal static bool SetParcelName(Parcel ParcelFromNetApi, string myValue)
        {
            bool success = false;
            LandParcel parcel = (LandParcel)ParcelFromNetApi.AcadObject;

            if (parcel != null)
            {
                try
                {
                    // The name is read back after assigning, and success is reported only if it
                    // matches exactly. A value that is altered or not applied gives false without
                    // an exception.
                    parcel.Name = myValue;
                    if (parcel.Name == myValue)
                    {
                        success = true;
                    }
                    else
                    {
                        success = false;
                    }
                }
                catch (ArgumentException)
                {
                }
                return success;
            }
            else
            {
                return success;
            }
        }

        // Sets Parcel Style
        internal static bool SetParcelStyleId(Parcel ParcelFromNetApi, ParcelStyle parcelStyleFromNetApi)
        {
            bool success = false;
            LandParcel parcel = (LandParcel)ParcelFromNetApi.AcadObject;

            if (parcel != null)
            {
                try
                {
                    // The .NET style is converted through its COM object; any failure is shown to
                    // the user as a non-editable style warning, and the method returns false.
                    parcel.Style = (Autodesk.AECC.Interop.Land.AeccParcelStyle)parcelStyleFromNetApi.AcadObject;
                    success = true;
                }
                catch
                {
                    MessageBox.Show(
                        Localizer.GetString("ERR_ParcelObjectStyleNotEditable"),
                        Localizer.GetString("AAA_ProductName"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1
                        );
                }
                return success;
            }
            else
            {
                return success;
            }
        }
        #endregion

        #region Volumes

        // Retrieves the number of cells from a grid volume surface
        internal static int GetCellCountFromGridVolumeSurface(GridVolumeSurface GridVolumeSurfaceFromNetApi)
        {
            int retVal = 0;
            try
            {
                var myGrdVol3Sur = (Autodesk.AECC.Interop.Land.AeccGridVolumeSurface)GridVolumeSurfaceFromNetApi.AcadObject;
                // OutputCells is a flat array with 12 doubles per cell, and flooring drops any
                // trailing partial cell instead of throwing. For example, 25 doubles give 2 cells.
                // Any failure, including a failed cast, is reported as 0 cells, so 0 cannot be
                // told apart from an error.
                retVal = Convert.ToInt32(Math.Floor(((double[])myGrdVol3Sur.OutputCells).Length / 12.0));
            }
            catch
            {
                retVal = 0;
            }
            return retVal;
        }

        // Retrieves a collection of cells from a grid volume surface
        internal static CvxCellCollection GetCellCollectionFromGridVolumeSurface(GridVolumeSurface GridVolumeSurfaceFromNetApi)
        {
            var myGrdVol3Sur = (Autodesk.AECC.Interop.Land.AeccGridVolumeSurface)GridVolumeSurfaceFromNetApi.AcadObject;
            // Unlike the count method, this does not catch errors: a length that is not a multiple
            // of 12 makes the collection constructor throw ArgumentException to the caller.
            return new CvxCellCollection((double[])myGrdVol3Sur.OutputCells);
        }

        // Retrieves a collection of triangles from a Tin volume surface
        internal static CvxTriangleCollection GetTriangleCollectionFromTinVolumeSurface(TinVolumeSurface TinVolumeSurfaceFromNetApi)
        {
            var myTinVolSurEx = (Autodesk.AECC.Interop.Land.AeccTinVolumeSurface)TinVolumeSurfaceFromNetApi.AcadObject;
            // Not guarded: a triangle array whose length is not a multiple of 9 throws
            // ArgumentException from the collection constructor.
            return new CvxTriangleCollection((double[])myTinVolSurEx.OutputTriangles);
        }
        #endregion
    }

    #region Internal Support Classes
    /// <summary>
    /// Type to hold the information about Cell.
    /// BottomLeftVertex, BottomRightVertex, TopLeftVertex, TopRightVertex
    /// </summary>
    internal struct CvxCell
    {
        #region Private Fields

        private Point3d[] cellPoints;

        #endregion

        #region Properties

        /// <summary>
        /// Specifies the bottom left vertex of the cell.
        /// </summary>
        internal Point3d BottomLeftVertex { get { return cellPoints[0]; } }

        /// <summary>
        /// Specifies the bottom right vertex of the cell.
        /// </summary>
        internal Point3d BottomRightVertex { get { return cellPoints[1]; } }

        /// <summary>
        /// Specifies the top left vertex of the cell.
        /// </summary>
        internal Point3d TopLeftVertex { get { return cellPoints[2]; } }

        /// <summary>
        /// Specifies the top right vertex of the cell.
        /// </summary>
        internal Point3d TopRightVertex { get { return cellPoints[3]; } }

        #endregion

        #region Constructors

        internal CvxCell(double[] values)
        {
            // A cell needs exactly 4 XYZ vertices; any other length is rejected before the vertex
            // array is built.
            if (values.Length != 12)
            {
                throw new ArgumentException(Localizer.GetString("COMA_Double_array_must_have_12_values"));
            }

            this.cellPoints = new Point3d[4];
            for (int i = 0; i < 4; i++)
            {
                // Values are read as consecutive X, Y, Z triples, and the triple order sets which
                // vertex each property returns: triple 0 is bottom left, 1 bottom right, 2 top
                // left, 3 top right.
                this.cellPoints[i] = new Point3d(values[(i * 3) + 0], values[(i * 3) + 1], values[(i * 3) + 2]);
            }
        }
        #endregion
    }

    internal class CvxCellCollection : List<CvxCell>
    {
        #region Constructors

        internal CvxCellCollection(double[] arrayDoubles)
        {
            // Validates the length before any cells are added, so an invalid array never yields a
            // partly filled collection.
            if (arrayDoubles.Length % 12 != 0)
            {
                throw new ArgumentException(Localizer.GetString("COMA_Double_array_must_have_multiple_of_12_values"));
            }

            // Each cell is 4 vertices of 3 coordinates, so 12 doubles per cell; the divide by 4
            // then 3 equals Length / 12. For example, 36 doubles give 3 cells. The multiple-of-12
            // check above guarantees no values are left over.
            int cellCount = (arrayDoubles.Length / 4) / 3;
            for (int i = 0; i < cellCount; i++)
            {
                double[] d = new double[12];
                for (int j = 0; j < 12; j++)
                {
                    d[j] = arrayDoubles[(i * 12) + j];
                }
                this.Add(new CvxCell(d));
            }
        }
        #endregion
    }

    /// <summary>
    /// Type to hold the information about Triangle.
    /// Vertex1, Vertex2, Vertex3.
    /// </summary>
    internal struct CvxTriangle
    {
        #region Private Fields

        private Point3d[] trianglePoints;

        #endregion

        #region Properties

        /// <summary>
        /// Specifies the first vertex of the triangle.
        /// </summary>
        internal Point3d Vertex1 { get { return trianglePoints[0]; } }

        /// <summary>
        /// Specifies the second vertex of the triangle.
        /// </summary>
        internal Point3d Vertex2 { get { return trianglePoints[1]; } }

        /// <summary>
        /// Specifies the third vertex of the triangle.
        /// </summary>
        internal Point3d Vertex3 { get { return trianglePoints[2]; } }

        #endregion

        #region "Constructors"

        internal CvxTriangle(double[] values)
        {
            // A triangle needs exactly 3 XYZ vertices.
            if (values.Length != 9)
            {
                throw new ArgumentException(Localizer.GetString("COMA_Double_array_must_have_9_values"));
            }

            this.trianglePoints = new Point3d[3];
            for (int i = 0; i < 3; i++)
            {
                // Triple i becomes Vertex(i+1).
                this.trianglePoints[i] = new Point3d(values[i * 3 + 0], values[i * 3 + 1], values[i * 3 + 2]);
            }
        }
        #endregion
    }

    /// <summary>
    /// Collection class to hold Cvxcad triangles
    /// </summary>
    internal class CvxTriangleCollection : List<CvxTriangle>
    {
        #region Constructors

        internal CvxTriangleCollection(double[] arrayDoubles)
        {
            #region Pre Checks

            // Validates the length before any triangles are added; an empty array passes and gives
            // an empty collection.
            if (arrayDoubles.Length % 9 != 0)
            {
                throw new ArgumentException(Localizer.GetString("COMA_Double_array_must_have_multiple_of_9_values"));
            }

            #endregion

            // Each triangle is 3 vertices of 3 coordinates, so 9 doubles per triangle; for
            // example, 27 doubles give 3 triangles. The multiple-of-9 check above guarantees the
            // division is exact.
            int cellCount = (arrayDoubles.Length / 3) / 3;
            for (int i = 0; i < cellCount; i++)
            {
                double[] d = new double[9];
                for (int j = 0; j < 9; j++)
                {
                    d[j] = arrayDoubles[(i * 9) + j];
                }
                this.Add(new CvxTriangle(d));
            }
        }
        #endregion
    }

    #endregion

    #region Internal Support Controls

    #region NumericUpDownWithUnits Class

    internal class CvxNumericUpDownWithUnits : NumericUpDown
    {
        internal CvxNumericUpDownWithUnits() : base()
        {
        }

        protected override void UpdateEditText()
        {
            // Appends the units abbreviation to the end of the NumericUpDown.
            this.Text = Value.ToString("N" + this.DecimalPlaces.ToString() + "") + " %";
        }
    }

    #endregion

    #region CvxTsNumericUpDown
    /// <summary>
    /// CvxTsNumericUpDown is a wrapper to host the System.Windows.Forms.NumericUpDown control
    /// in a System.Windows.Forms.ToolStrip.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class CvxTsNumericUpDown : ToolStripControlHost
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Event handler to host the ValueChanged event of NumericUpDown.
        /// Used to raise TsNumericUpDown.ValueChanged event.
        /// </summary>
        public event EventHandler ValueChanged;

        #region Constructor and Destructor
        /// <summary>
        /// Default constructor for the control uses base class constructor with a
        /// new instance of the NumericUpDown assigned to the Control parameter.
        /// </summary>
        public CvxTsNumericUpDown()
            : base(new NumericUpDown())
        {
            // intialize the internal components
            this.InitializeComponent();

            // Subscribe to the control events
            this.NumericUpDown.ValueChanged += new EventHandler(this.NumericUpDown_ValueChanged);
        }
        #endregion

        #region "Properties"

        /// <summary>
        /// Gets the maximum value for the NumericUpDown control.
        /// </summary>
        public decimal Maximum
        {
            get { return this.NumericUpDown.Maximum; }
            set { this.NumericUpDown.Maximum = value; }
        }

        /// <summary>
        /// Gets a minimum value for the NumericUpDown control.
        /// </summary>
        public decimal Minimum
        {
            get { return this.NumericUpDown.Minimum; }
            set { this.NumericUpDown.Minimum = value; }
        }

        /// <summary>
        /// Gets or sets the current value of the NumericUpDown control.
        /// </summary>
        public decimal Value
        {
            get { return this.NumericUpDown.Value; }
            set { this.NumericUpDown.Value = value; }
        }

        /// <summary>
        /// Gets or sets the text alignment inside the NumericUpDown control.
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get { return this.NumericUpDown.TextAlign; }
            set { this.NumericUpDown.TextAlign = value; }
        }

        /// <summary>
        /// Gets or sets the number of decimal places to display in the NumericUpDown 
         /// control.
        /// </summary>
        public int DecimalPlaces
        {
            get { return this.NumericUpDown.DecimalPlaces; }
            set { this.NumericUpDown.DecimalPlaces = value; }
        }

        /// <summary>
        /// Gets or sets the increment of the NumericUpDown control.
        /// </summary>
        public decimal Increment
        {
            get { return this.NumericUpDown.Increment; }
            set { this.NumericUpDown.Increment = value; }
        }
        /// <summary>
        /// Gets or sets the name of the NumericUpDown control.
        /// </summary>
        public string Name
        {
            get { return this.NumericUpDown.Name; }
            set { this.NumericUpDown.Name = value; }
        }

        /// <summary>
        /// Gets the underlying NumericUpDown control for the wrapper.
        /// </summary>
        public NumericUpDown NumericUpDown
        {
            get
            {
                return (NumericUpDown)this.Control;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Handle the ValueChanged event of the NumericUpDown.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">An System.EventArgs that contains the event data.</param>
        public void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Raise the ValueChanged event.
            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }
        #endregion

        # region Dispose
        /// <summary>
        /// Release the unmanaged resources used by the control and optionally releases
        /// the managed resources said by the base class.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed, 
        /// otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Cvx Components

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
    #endregion

    #region ToolStripRadDropDownList

    /// <summary>
    /// ToolStripRadDropDownList adds the support of the RadDropDownList control in ToolStrip.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class ToolStripRadDropDownList : ToolStripControlHost
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Occurs when the selected item in the underlying RadDropDownList control changes.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Occurs when the popup window gets opened.
        /// </summary>
        public event EventHandler PopupOpened;

        /// <summary>
        /// Occurs before the popup window gets opened.
        /// </summary>
        public event CancelEventHandler PopupOpening;

        /// <summary>
        /// Occurs before the popup window gets closed.
        /// </summary>
        public event Telerik.WinControls.UI.RadPopupClosingEventHandler PopupClosing;

        #region Constructors

        /// <summary>
        /// Constructs a new ToolStripRadDropDownList.
        /// </summary>
        public ToolStripRadDropDownList()
            : base(new RadDropDownList())
        {
            InitializeComponent();

            // The handlers are lambdas, so they cannot be unsubscribed. They re-raise with this
            // host as the sender, unlike the numeric wrapper.
            RadDropDownList.SelectedIndexChanged += (s, e) => OnRadSelectedIndexChanged(s, e);
            RadDropDownList.PopupOpened += (s, e) => OnRadPopupOpened(s, e);
            RadDropDownList.PopupOpening += (s, e) => OnRadPopupOpening(s, e);
            RadDropDownList.PopupClosing += (s, e) => OnRadPopupClosing(s, e);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the underlying Telerik.WinControls.UI.RadDropDownList hosted by this System.Windows.Forms.ToolStripControlHost.
        /// </summary>
        public RadDropDownList RadDropDownList
        {
            get
            {
                return (RadDropDownList)Control;
            }
        }

        /// <summary>
        /// Gets the drop down list items collection of the underlying RadDropDownList control.
        /// </summary>
        public RadListDataItemCollection DropDownItems
        {
            get
            {
                return RadDropDownList.Items;
            }
        }

        /// <summary>
        /// Gets or sets the selected index of the underlying RadDropDownList (see RadDropDownList.SelectedIndex).
        /// </summary>
        public int SelectedIndex
        {
            get { return RadDropDownList.SelectedIndex; }
            set { RadDropDownList.SelectedIndex = value; }
        }

        /// <summary>
        /// Gets or sets the selected item of the underlying RadDropDownList (see RadDropDownList.SelectedItem).
        /// </summary>
        public RadListDataItem SelectedItem
        {
            get { return RadDropDownList.SelectedItem; }
            set { RadDropDownList.SelectedItem = value; }
        }

        /// <summary>
        /// Gets or sets the image of the underlying RadDropDownList (see RadDropDownList.
        /// DropDownListElement.EditableElement.Image).
        /// </summary>
        public System.Drawing.Image Image
        {
            get { return RadDropDownList.DropDownListElement.EditableElement.Image; }
            set { RadDropDownList.DropDownListElement.EditableElement.Image = value; }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Sets the underlying RadDropDownList.Items.
        /// </summary>
        /// <param name="items"></param>
        public void SetDropDownItems(RadListDataItem[] items)
        {
            // Replaces all the items; passing a null array throws after the list has already been
            // cleared.
            RadDropDownList.Items.Clear();
            foreach (RadListDataItem item in items)
            {
                RadDropDownList.Items.Add(item);
            }
        }

        /// <summary>
        /// Sets the text of the RadControl equivalently to the RadControl.Text property.
        /// </summary>
        /// <param name="text"></param>
        public void SetText(string text, bool doSetWidth)
        {
            this.RadDropDownList.Text = text;
            if(doSetWidth)
                SetControlWidth();
        }

        public void SetControlWidth()
        {
            var minWidth = 100;
            // measure the text and find the width it would take to display it
            // which is hopefully the same size as the width of the control

            var widthOfText = TextRenderer.MeasureText(
                                          this.Text,
                                          this.Font).Width;
            // get width of the drop down button
            // which is probably at least as tall as the control
            var widthOfButton = this.Height * 2;

            // size the control to the greater of the two min width or the width of the text + the width of the button
            this.RadDropDownList.Width = Math.Max(
                                                minWidth,
                                                widthOfText + widthOfButton
                                                );
        }

        internal void SetPopupWidth()
        {
            RadDropDownListElement dropDownList = this.RadDropDownList.DropDownListElement;
            // Starts from the host width, so the popup is never narrower than the item.
            int prefWidth = Width;
            var itemHeight = Height;

            foreach (RadListDataItem item in dropDownList.Items)
            {
                var widthOfText = TextRenderer.MeasureText(item.Text, this.Font).Width;
                // The item height is added to the text width as padding for each item.
                prefWidth = Math.Max(prefWidth, widthOfText + itemHeight);
            }

            // If the items are taller in total than the drop-down height, a vertical scrollbar
            // will show, so its width is added to keep the text from being clipped.
            if (dropDownList.Items.Count * (dropDownList.ItemHeight - 1) > dropDownList.DropDownHeight)
            {
                prefWidth += dropDownList.ListElement.VScrollBar.Size.Width;
            }

            dropDownList.Popup.Width = prefWidth;
        }
        #endregion Methods

        #region Events

        private void OnRadSelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
        }

        private void OnRadPopupOpened(object sender, EventArgs e)
        {
            PopupOpened?.Invoke(this, e);
        }

        private void OnRadPopupOpening(object sender, CancelEventArgs e)
        {
            PopupOpening?.Invoke(this, e);
        }

        private void OnRadPopupClosing(object sender, RadPopupClosingEventArgs e)
        {
            PopupClosing?.Invoke(this, e);
        }

        #endregion Events

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
    #endregion
    #endregion
}
