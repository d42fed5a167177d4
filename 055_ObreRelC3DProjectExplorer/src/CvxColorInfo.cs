using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Windows.Forms;

using acApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Telerik.WinControls.UI;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;


namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// This class wraps a System.Drawing.Color for XML serialization. Only the Web attribute is
    /// written. R, G, B and Color are ignored and rebuilt from Web when the object is read back.
    /// </summary>
    [Serializable]
    public class CvxColorInfo
    {

        [XmlIgnore]
        internal Color Color { get; set; }

        [XmlIgnore]
        internal byte R
        {
            get { return Color.R; }            
        }

        [XmlIgnore]
        internal byte G
        {
            get { return Color.G; }           
        }

        [XmlIgnore]
        internal byte B
        {
            get { return Color.B; }           
        }

        [XmlAttribute]
        public string Web
        {
            get { return ColorTranslator.ToHtml(Color); }
            // An unparseable or unknown HTML colour string becomes black, so loading a settings
            // file never throws here.
            set
            {
                try
                {
                    Color = ColorTranslator.FromHtml(value);
                }
                catch (Exception)
                {
                    Color = Color.Black;
                }
            }
        }

        public CvxColorInfo(Color color)
        {
            Color = color;
        }

        /// <summary>
        /// The parameterless constructor is required by XmlSerializer. It defaults to black, the
        /// same value used when Web fails to parse.
        /// </summary>
        public CvxColorInfo()
        {
            Color = Color.Black;
        }

        internal int ToArgb()
        {
            return Color.ToArgb();
        }

        /// <summary>
        /// Alpha is dropped, so the WPF colour is always fully opaque.
        /// </summary>
        internal System.Windows.Media.Color ToMediaColor()
        {
            return System.Windows.Media.Color.FromRgb(R, G, B);
        }
        
        internal Autodesk.AutoCAD.Colors.Color ToAcadColor()
        {
            return Autodesk.AutoCAD.Colors.Color.FromColor(Color);
        }
    }

    class Licensing
    {
        /// <summary>
        /// This writes a start message to the active drawing's command line, if there is one, then
        /// shows or reactivates the explorer window. It still works with no document open.
        /// </summary>
        internal static void ShowProjectExplorer(string myProductName, bool usePickSet)
        {
            var startString = string.Format(Localizer.GetString("EUI_StartingProjectExplorer"), "\n", myProductName, "\n");

            var doc = acApp.DocumentManager.MdiActiveDocument;
            if (doc != null)
            {
                doc.Editor.WriteMessage(startString);
            }

            showExplorerForm(usePickSet);

        }

        /// <summary>
        /// Only one explorer form may exist. It is found by its form name in Application.OpenForms,
        /// so the form's Name must stay "AeccC3dProjectExplorerForm". An existing form is restored
        /// and brought forward instead of being recreated.
        /// </summary>
        private static void showExplorerForm(bool usePickSet)
        {
            
            var openForms = Application.OpenForms;

            if (openForms["AeccC3dProjectExplorerForm"] != null)
            {               
                var myForm = openForms["AeccC3dProjectExplorerForm"];

                if (myForm.WindowState == FormWindowState.Minimized)
                {
                    myForm.WindowState = FormWindowState.Normal;
                }

                myForm.BringToFront();

                if (usePickSet)
                {
                    ((ExplorerForm)myForm).ApplyCurrentPickSetToUI();
                }

                ((ExplorerForm)myForm).ApplyOrRemoveUiControlEventsSensitiveToFormResize(true);
                ((ExplorerForm)myForm).ResetViewerCenterPoints();
                
            }

            else
            {
                var myForm = new ExplorerForm();

                // The form is shown modeless and owned by the host main window, so the user can
                // keep working in the drawing while it is open.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModelessDialog(acApp.MainWindow.Handle, myForm);

                //Note: Screen-BoundaryChecker
                var isLocatedInsideSceen = false;
                // A saved location can lie on a monitor that is no longer attached. Only the
                // top-left corner is tested against each screen's bounds. If it is on none of
                // them, the form is moved to 100,100 so it stays reachable.
                foreach (var mySCreen in Screen.AllScreens)
                {
                    isLocatedInsideSceen = mySCreen.Bounds.Contains(myForm.Location);
                    if (isLocatedInsideSceen)
                        break;
                }

                if (isLocatedInsideSceen == false)
                {
                    myForm.Location = new System.Drawing.Point(100, 100);
                }

                if (usePickSet)
                {
                    myForm.ApplyCurrentPickSetToUI();
                }

                // Resize-sensitive events are attached only after the form is shown and
                // positioned, so the steps above do not fire them. The same calls also run on the
                // reuse path.
                myForm.ApplyOrRemoveUiControlEventsSensitiveToFormResize(true);
                myForm.ResetViewerCenterPoints();
                
                
            }
        }

        /// <summary>
        /// This returns true if an explorer form was found and closed, and false if none was open.
        /// A minimized form is restored before Close.
        /// </summary>
        internal static bool CloseProjectExplorer()
        {
            var openForms = Application.OpenForms;
            if (openForms["AeccC3dProjectExplorerForm"] != null)
            {
                var myForm = openForms["AeccC3dProjectExplorerForm"];

                if (myForm.WindowState == FormWindowState.Minimized)
                {
                    myForm.WindowState = FormWindowState.Normal;
                }

                myForm.Close();

                return true;
            }
            else
            {
                return false;
            }
        }
        
      
        internal static bool DoPreFlightChecks()
        {
                    
            // This is the minimum host version the add-in accepts. The host version is read from
            // the file version of the assembly that defines Alignment.
            var c3dMinVersionRequired = new System.Version(13, 7, 638, 0);
            
            var fileInfo = FileVersionInfo.GetVersionInfo(typeof(Autodesk.Civil.DatabaseServices.Alignment).Assembly.Location);
            var c3dCurrentVersion = new System.Version(fileInfo.FileMajorPart, fileInfo.FileMinorPart, fileInfo.FileBuildPart, fileInfo.ProductPrivatePart);

            // CompareTo returns -1 only when the host is older than the minimum. Equal or newer
            // versions pass. The fourth part comes from ProductPrivatePart rather than the file's
            // private part, so both versions must be built the same way.
            if (c3dCurrentVersion.CompareTo(c3dMinVersionRequired) == -1)
            {
                var myMessage = Localizer.GetString("AAA_Initialization_Error") + "\n\n" + Localizer.GetString("AAA_Product_Update_Required");
                var myCaption = Localizer.GetString("AAA_ProductName");

                MessageBox.Show(myMessage, myCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return true;

        }
    }

    static class CvxAlignmentExtensions
    {
        internal static IEnumerable<double> GetIntervalStationRange(double startStation, double endStation, double interval, bool addEndStation)
        {
            List<double> upStationsInRange = new List<double>();

            // The first sample is the smallest multiple of interval at or above startStation, so
            // samples land on round stations; for example start 12.3, interval 5 gives 15, 20, 25
            // and so on. The end station is excluded here so it is not added twice when
            // addEndStation is set. A zero or negative interval never advances the loop.
            for (double myStation = Math.Ceiling(startStation / interval) * interval; myStation < endStation; myStation += interval)
            {
                upStationsInRange.Add(myStation);
            }

            // When endStation is itself a multiple of interval, it appears only once, because the
            // loop uses a strict less-than.
            if (addEndStation)
            {
                upStationsInRange.Add(endStation);
            }
            return upStationsInRange;
        }

        /// <summary>
        /// This fills the elevation, grade and profile entity for one station. For FG and CurveFit
        /// profiles the entity is chosen by range. First the station is tested strictly inside an
        /// entity. Then it is tested exactly at an entity start, so the following entity wins at a
        /// shared boundary. Last it is tested at the end of the entity that ends at the profile's
        /// end station. If none of these match, the sample keeps its existing elevation and grade.
        /// </summary>
        private static void addProfileDetailsToStationSample(CvxAlignmentStationSample sample, Autodesk.Civil.DatabaseServices.Profile c3dProfile, double station, CvxProfilePointType myProfilePointType, List<CvxProfileEntity> profileEntities)
        {
            sample.ProfilePointType = myProfilePointType;

            //Case: A profile without layout sub-entities (any type other than FG or CurveFit)
            if (c3dProfile.ProfileType != Autodesk.Civil.DatabaseServices.ProfileType.FG && c3dProfile.ProfileType != Autodesk.Civil.DatabaseServices.ProfileType.CurveFit)
            {
                try
                {
                    // For profiles without layout entities, index 0 stands for the whole profile.
                    // If the API throws, elevation and grade become NaN, and ProfileEntityIndex is
                    // left as it was when the failure comes from the elevation lookup.
                    sample.Elevation = c3dProfile.ElevationAt(station);
                    sample.ProfileEntityIndex = 0;
                    sample.Grade = c3dProfile.GradeAt(station);
                }
                catch
                {
                    sample.Elevation = double.NaN;
                    sample.Grade = double.NaN;
                }
            }
            else //case: composite profile (FG or CurveFit)
            {
                //Case: End or Internal profile sub-entity
                foreach (var myProfileEntity in profileEntities.Where(myProfileEntity => station > myProfileEntity.StartStation && station < myProfileEntity.EndStation))
                {
                    sample.Elevation = c3dProfile.ElevationAt(station);
                    sample.Grade = getProfileGradeAtStation(c3dProfile, myProfileEntity, station);
                    sample.SetProfileEntity(myProfileEntity);
                    return;
                }

                //Case -> this station is located at a profile subEntity begin boundary (could fall in between the end of one subEntity and the start of another).  Note:  For each subranged corridor we consider a station to fall at the profile subEntity begin boundary if it falls at
                //the subEntity start station of the second subEntity location (and does not fall at the EndStation for the first subEntity.
                foreach (var nextProfileEntity in profileEntities.Where(i => station == i.StartStation))
                {
                    try
                    {
                        sample.Elevation = c3dProfile.ElevationAt(station);
                    }
                    catch
                    {
                        sample.Elevation = double.NaN;
                    }

                    sample.Grade = getProfileGradeAtStation(c3dProfile, nextProfileEntity, station);
                    sample.SetProfileEntity(nextProfileEntity);
                    return;
                }

                //Case (C3D Bug Work Around): if the station falls at the Profile EndStation a bug causes .NET API errors if it is considered in or part of the next profile subEntity.
                //Note: This is not a general assertion -> this case does not apply if we are sampling a CvxSubProfile IF the current sub-profile ends at the [overall] ending station (e.g. is not the last subEntity).  In this case we still consider this to be '.. part of the current subEntity'.
                foreach (var thisProfileEntity in profileEntities.Where(i => i.EndStation == c3dProfile.EndingStation))
                {
                    if (station == thisProfileEntity.EndStation)
                    {
                        sample.Elevation = c3dProfile.ElevationAt(station);
                        sample.Grade = getProfileGradeAtStation(c3dProfile, thisProfileEntity, station);
                        sample.SetProfileEntity(thisProfileEntity);
                        return;
                    }
                }

            }
        }

        private static double getProfileGradeAtStation(Autodesk.Civil.DatabaseServices.Profile c3dProfile, CvxProfileEntity cvxProfileEntity, double station)
        {
            //Case: This is a Tangent profile sub-entity -> return the Grade@StartStation for this sub-entity
            if (cvxProfileEntity.EntityType == CvxProfileSubEntityType.Tangent)
            {
                return cvxProfileEntity.StartGrade;
            }
            else //Case: All others (Parabola and Vertical only types) -> do a GradeAt station lookup in the composite profile
            {
                try
                {
                    return c3dProfile.GradeAt(station);
                }
                catch
                {
                    return double.NaN;
                }
            }
        }

        internal static string GetFormattedStationStringWithRangeChecks(this Autodesk.AutoCAD.DatabaseServices.Transaction ts, Autodesk.Civil.DatabaseServices.Alignment c3dAlignment, double station, string strStationFormat, CvxStationFormatting stationFormatting)
        {
            // A NaN station formats as an empty string rather than as "NaN".
            if (double.IsNaN(station))
            {
                return string.Empty;
            }

            //Stations Beyond the Station Equation (Stations Ahead) 
            if (stationFormatting == CvxStationFormatting.FormattedByCivil3D && c3dAlignment != null && station >= c3dAlignment.StartingStation && station <= c3dAlignment.EndingStation)
            {
                return c3dAlignment.GetStationStringWithEquations(station);
            }
            else
            {
                return station.ToString(strStationFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        //Note: Same as GetFormattedStationStringWithRangeChecks but without the NaN and null-alignment checks (the alignment is expected to be pre-validated).
        internal static string GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(Autodesk.AutoCAD.DatabaseServices.Transaction ts, Autodesk.Civil.DatabaseServices.Alignment c3dAlignment, double station, string strStationFormat, CvxStationFormatting stationFormatting)
        {
            //Stations Beyond the Station Equation (Stations Ahead) 
            if (stationFormatting == CvxStationFormatting.FormattedByCivil3D && station >= c3dAlignment.StartingStation && station <= c3dAlignment.EndingStation)
            {
                return c3dAlignment.GetStationStringWithEquations(station);
            }
            else
            {
                return station.ToString(strStationFormat, System.Globalization.CultureInfo.InvariantCulture);
            }           
        }

        /// <summary>
        /// There is no range check here. With AsAlignmentStation the alignment must be non-null and
        /// the station must be within its range.
        /// </summary>
        internal static string GetFormattedStationStringWithoutRangeChecks(Autodesk.AutoCAD.DatabaseServices.Transaction ts, Autodesk.Civil.DatabaseServices.Alignment c3dAlignment, double station, string strStationFormat, CvxStationFormatting stationFormat)
        {

            if (stationFormat == CvxStationFormatting.FormattedByCivil3D)
            {
                return c3dAlignment.GetStationStringWithEquations(station);
            }
            else
            {
                return station.ToString(strStationFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

    
        /// <summary>
        /// This builds one sample: location, bearing, formatted station and instantaneous radius,
        /// then profile data. It returns null only when a profile is given and the station lies
        /// outside the alignment's range. Without a profile, out-of-range stations still produce a
        /// sample.
        /// </summary>
        internal static CvxAlignmentStationSample CreateStationSample(Autodesk.AutoCAD.DatabaseServices.Transaction ts, Autodesk.Civil.DatabaseServices.Alignment c3dAlignment, CvxAlignmentSubEntity cvxSubEntity, double stationValue, CvxAlignmentPointType cvxAlignmentPointType, LayoutStyle lStyle, Autodesk.Civil.DatabaseServices.Profile c3dProfile, List<CvxProfileEntity> profileEntities, CvxStationRangeHelper rangeHelper)
        {
            //Alignment Details
            //Note: The Alignment Subs API is very slow in spot-checking station and radius at alignment subentity location -> call here
            var dir_radius = 0.0;
            var x = 0.0;
            var y = 0.0;
            // PointLocation fills x, y and the direction as out values. The direction is stored as
            // Bearing.
            try
            {
                c3dAlignment.PointLocation(stationValue, 0.0, 0.0, ref x, ref y, ref dir_radius);
            }
            catch
            {
                x = double.NaN;
                y = double.NaN;
            }
            var stationValueFormatted = GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts, c3dAlignment, stationValue, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);

            //Instantaneous Radius: Note: It is desirable to find the instantaneous radius directly (e.g a sample location along a bell curon of infinitely small length
            var sampleRadius = cvxSubEntity.Radius;
            // On a spiral the radius changes along its length, so the entity's single Radius value
            // is replaced by the value at this station. Counter-clockwise spirals are negated to
            // match the sign convention. If the lookup throws, the entity's radius is kept.
            if (cvxSubEntity.SubEntityType == CvxAlignmentSubEntityType.Spiral)
            {
                try
                {
                    sampleRadius = c3dAlignment.GetInstantaneousRadius(stationValue);
                    if (cvxSubEntity.Clockwise == CvxSubEntityIsClockwise.No)
                    {
                        sampleRadius = -sampleRadius;
                    }
                }
                catch
                {
                }
            }
            
            var myStationSample = new CvxAlignmentStationSample(cvxSubEntity, c3dAlignment.AlignmentType)
            {
                Coordinate = new Point2d(x, y),
                Station = stationValue,
                FormattedStationString = stationValueFormatted,
                Bearing = dir_radius,
                AlignmentPointType = cvxAlignmentPointType,
                InstantaneousAlignmentRadius = sampleRadius,
            };


            //Profile Details
            if (c3dProfile != null)
            {
                var stationSample_SetBySubEntityLogic = false;

                //There are three overriding cases where we look-up profile information by profileStation using subEntity-range logic
                if (cvxAlignmentPointType == CvxAlignmentPointType.AlignmentStartPoint) //case1.a = Start Point sub-entity - via coincident station - 
                {
                    // When the alignment and profile starts coincide, the profile's own
                    // StartingStation is sampled instead of the alignment station, so a rounding
                    // difference cannot miss the first profile entity.
                    if (rangeHelper.IsCoincidentStartStation())
                    {
                        //This edge-case station point determine which profile subentity start station takes priority -> c3dProfile.StartingStation == alignment.StartingStation by definition
                        addProfileDetailsToStationSample(myStationSample, c3dProfile, c3dProfile.StartingStation, CvxProfilePointType.None, profileEntities); //note: these detail points do not become part of the profile entities lits itself (they are decorations on exisitng points)                        
                        stationSample_SetBySubEntityLogic = true;                       
                    }
                    //Note: Do nothing if not a coincident start point -> generic logic below will take care of it.                     
                }
                else if (cvxAlignmentPointType == CvxAlignmentPointType.AlignmentEndPoint)//case1.b = End Point sub-entity - via alignment endStation
                {
                    // This is the same rule at the end. The profile's EndingStation is sampled so
                    // the end-of-profile case above applies.
                    if(rangeHelper.IsCoincidentEndStation())
                    {
                        //This edge-case station point determine which profile subentity start station takes priority -> c3dProfile.StartingStation == alignment.StartingStation by definition
                        addProfileDetailsToStationSample(myStationSample, c3dProfile, c3dProfile.EndingStation, CvxProfilePointType.None, profileEntities); //note: these detail points do not become part of the profile entities lits itself (they are decorations on exisitng points)                        
                        stationSample_SetBySubEntityLogic = true;                       
                    }
                    //Note: Do nothing if not a coincident end point -> generic logic below will take care of it.                     
                }

                if (stationSample_SetBySubEntityLogic == false)
                {
                    //Generic Treatment: IE if the alignment and profile start/end stations are not aligned - and therefore an edge-case station point involving the profile start/end not allowed -> we check simple for the station falling between the profile[or alignment] start and end.

                    if (stationValue < c3dAlignment.StartingStation || stationValue > c3dAlignment.EndingStation)
                    {
                        return null;                       
                    }

                    if (stationValue >= c3dProfile.StartingStation && stationValue <= c3dProfile.EndingStation)
                    {
                        addProfileDetailsToStationSample(myStationSample, c3dProfile, stationValue, CvxProfilePointType.None, profileEntities); //note: these detail points do not become part of the profile entities lits itself (they are decorations on exisitng points)
                    }
                    else //outside profile range
                    {
                        // -2 marks a station past the profile end and -3 a station before its
                        // start. Elevation and grade are left unset in both cases.
                        if (stationValue > c3dProfile.EndingStation) //above the profile
                        {
                            myStationSample.ProfileEntityIndex = -2;
                        }
                        if (stationValue < c3dProfile.StartingStation) //below the profile
                        {
                            myStationSample.ProfileEntityIndex = -3;
                            //Note: leave Elevation and Grade as NaN
                        }
                        //No special case for undefined -> all undefined cases handled above in original 'if' input validation logic (e.g. stations in alignment but outside either but not both of the profiles)
                    }
                }
            }
            return myStationSample;
   
          
        }

 
        internal static Point2d GetAlignmentPointLocationByStation(Autodesk.AutoCAD.DatabaseServices.Transaction ts, Autodesk.Civil.DatabaseServices.Alignment c3dAlignment, double stationValue, double offsetValue = 0)
        {
            var x = double.NaN;
            var y = double.NaN;
            //Note: PointLocation method is horribly slow if we exceed alignment STation Bounds by even a tiny amount - so we set pre-screen here
            if (double.IsNaN(stationValue) || stationValue < c3dAlignment.StartingStation || stationValue > c3dAlignment.EndingStation)
            {
                return new Point2d(x, y); //if the alignment does not extend to this station (e.g. "beyond tie-out" and will return "invalid or out of range of alignment".
            }

            try
            {
                //Typically "0.0" valid on last station point of an alignment 
                c3dAlignment.PointLocation(stationValue, offsetValue, ref x, ref y);
            }
            catch
            {
                x = double.NaN;
                y = double.NaN;
                //excepton: end sentinal does not lie "on" exactly and iti return "invalid or out of range of alignment".
            }

            return new Point2d(x, y);
        }
            

    }

    /// <summary>
    /// This comparer delegates to CvxUtilities.AlphanumericCompare so it can be passed wherever an
    /// IComparer&lt;string&gt; is needed, such as sorting.
    /// </summary>
    class CvxAlphanumericStringComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            return CvxUtilities.AlphanumericCompare(x, y);
        }
    }

    class CvxCalculatedLink : IDisposable
    {
        internal Point3dCollection PointsBySOE { get; set; }
        internal List<string[]> Points_CorridorCodes { get; set; }
        internal string[] LinkCodes { get; set; }
        internal ObjectId SubassemblyId { get; set; }

        internal string SubassemblyName { get; set; }

        private bool disposed = false;

        internal CvxCalculatedLink()
        {
            initialize();
        }

        private void initialize()
        {
            PointsBySOE = new Point3dCollection();
            Points_CorridorCodes = new List<string[]>();
            LinkCodes = new string[] { };
            SubassemblyId = ObjectId.Null;
            SubassemblyName = string.Empty;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes a second Dispose do nothing. Collections are cleared and arrays
        /// reset only when Dispose is called directly. SubassemblyName and PointsBySOE are left as
        /// they are.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                Points_CorridorCodes.Clear();
                LinkCodes = new string[] { };
                SubassemblyId = ObjectId.Null;
            }

            disposed = true;

        }
    }

    class CvxCalculatedPoint : IDisposable
    {
        internal Point3d PointBySOE { get; set; }
        internal string[] PointCodes { get; set; }
        internal ObjectId SubassemblyId { get; set; }

        internal CvxCalculatedPoint()
        {
            initialize();
        }

        private void initialize()
        {
            PointCodes = new string[] { };
            PointBySOE = new Point3d();
            SubassemblyId = ObjectId.Null;

        }

        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                PointCodes = new string[] { };
                SubassemblyId = ObjectId.Null;
            }

            disposed = true;
        }
    }

    class CvxCalculatedShape : IDisposable
    {
        internal double Area { get; set; }
        internal Point3dCollection PointsBySOE { get; set; }
        internal List<string[]> PointCodes { get; set; }
        internal string[] ShapeCodes { get; set; }
        internal ObjectId SubassemblyId { get; set; }

        internal CvxCalculatedShape()
        {
            initialize();
        }

        private void initialize()
        {
            Area = 0.0;
            ShapeCodes = new string[] { };
            PointsBySOE = new Point3dCollection();
            PointCodes = new List<string[]>();
            SubassemblyId = ObjectId.Null;
        }

        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// As with the link, repeated Dispose calls are ignored. Here the point collection is also
        /// cleared.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                PointsBySOE.Clear();
                PointCodes.Clear();
                ShapeCodes = new string[] { };
                SubassemblyId = ObjectId.Null;
            }

            disposed = true;
        }
    }
}
