/*
 * Holds one row of an adjusted traverse result as display strings, plus its location as a Point2d
 * and three export fields. Each row links back to the nearest earlier row that is not a side shot,
 * and that link supplies the occupied point. The ending point comes from the row's own point
 * number or coordinates, and both points are derived lazily when not set. ExportToString builds a
 * 12-field comma-separated line, writing bearing, distance and location as user-text\value pairs.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using System.Windows.Controls;
using Autodesk.Civil.UiCogo.TrvxFile;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil.Cogo;

namespace Autodesk.Civil.UiCogo.ViewModel
{
    public class AdjustedResultViewModel : CogoViewModelBase
    {
        /// <summary>
        /// The nearest earlier result that is not a side shot, or null for the first row. A side
        /// shot therefore never becomes a later row's starting station.
        /// </summary>
        private AdjustedResultViewModel _previousResult;

        /// <summary>
        ///  Get the point value, after adjustment we can get its sub class, sometime just try to avoid using raw string text 
        ///  re-parsing...
        /// </summary>
        public Point2d LocationPoint2d;
        /// <summary>
        /// Separator written between the user-facing text and the raw value in exported fields; it
        /// is a backslash.
        /// </summary>
        private const char CHAR_SLASH = '\\';
        private const string comma = ",";

        //TRVX Export
        public string seIoPointNumOrName = string.Empty;
        /// <summary>
        /// These three strings fill export fields 9, 10 and 11. A non-empty seIoPointNumOrName also
        /// overrides Location in GetCogoPointInfo.
        /// </summary>
        public string seIoPointDescription = string.Empty;
        public string seIoTBD = string.Empty;

        public AdjustedResultViewModel(AdjustedResultViewModel previousResult)
        {
            // Walks back through the chain. For rows A (point) and B (side shot), a new row links
            // to A, not B.
            while (
                    previousResult != null &&       // don't dereference null
                    previousResult.IsSideShot ) // skip over any sideshot entries
            {
                previousResult = previousResult._previousResult;
            }
            _previousResult = previousResult;
        }

        /// <summary>
        /// Copies this result into a new one that follows the given result.
        /// </summary>
        /// <param name="resultVm"></param>
        public AdjustedResultViewModel Clone(AdjustedResultViewModel resultVm)
        {
            // The new row is chained after resultVm, with its own side-shot skipping, rather than
            // sharing this row's predecessor. Method is not copied and keeps its default.
            AdjustedResultViewModel newResultVm = new AdjustedResultViewModel(resultVm);

            newResultVm.Type = this.Type;
            newResultVm.SideNumber = this.SideNumber;

            // Reading OccupiedPoint and EndingPoint triggers their lazy derivation on this row, so
            // the clone stores the derived strings. Only an empty result lets the clone derive its
            // own value from its new predecessor.
            newResultVm.OccupiedPoint = this.OccupiedPoint;
            newResultVm.EndingPoint = this.EndingPoint;

            newResultVm.Bearing = this.Bearing;
            newResultVm.DeltaAngle = this.DeltaAngle;
            newResultVm.DeltaDistance = this.DeltaDistance;

            newResultVm.DeltaX = this.DeltaX;
            newResultVm.DeltaY = this.DeltaY;
            newResultVm.Distance = this.Distance;

            newResultVm.Easting = this.Easting;
            newResultVm.Northing = this.Northing;
            newResultVm.Location = this.Location;
            newResultVm.LocationPoint2d = this.LocationPoint2d;

            newResultVm.seIoPointNumOrName = this.seIoPointNumOrName;
            newResultVm.seIoPointDescription = this.seIoPointDescription;
            newResultVm.seIoTBD = this.seIoTBD;

            newResultVm.UpdateLikeSideShot = this.UpdateLikeSideShot;

            return newResultVm;
        }

        public AdjustedResultViewModel PreviousResult
        {
            get
            {
                return _previousResult;
            }
        }

        public Point2d OccupiedPoint2d
        {
            get
            {
                // The occupied station is the previous non-side-shot row's location; the first row
                // gets the origin (0, 0).
                if (_previousResult != null)
                {
                    return _previousResult.LocationPoint2d;
                }
                else
                {
                    return new Point2d();
                }
            }
        }



        public bool IsSideShot
        {
            get
            {
                // Exact match only, whereas ExportToString tests Type with Contains.
                return this.Type == "Side Shot";
            }
        }

        //Translate the value of side number and type into the local content
        private string ToLocalSideType(string strSide)
        {
            // Each English word is replaced wherever it appears with its localized resource text.
            // For example, "3 Line" becomes 3 followed by the localized word for Line.
            strSide = strSide.Replace("Line", UiCogo.Properties.Resources.AECCCGP_STR_SIDE_LINE);
            strSide = strSide.Replace("Point", UiCogo.Properties.Resources.AECCCGP_STR_SIDE_POINT);
            strSide = strSide.Replace("Arc", UiCogo.Properties.Resources.AECCCGP_STR_SIDE_ARC);
            strSide = strSide.Replace("Side Shot", UiCogo.Properties.Resources.AECCCGP_STR_SIDE_SIDESHOT);

            return strSide;
        }

        public string Type
        {
            get;
            set;
        }

        public string SideNumber
        {
            get;
            set;
        }

        public string SideAndType
        {
            get
            {
                string output = this.SideNumber + " " + this.Type;

                return ToLocalSideType(output);
            }
        }

        private string _method = UiCogo.Properties.Resources.STR_INPUT;
        public string Method
        {
            get
            {
                return _method;
            }
            set
            {
                // Notifies only on a real change; the other string properties here raise no
                // notification at all.
                if (_method != value)
                {
                    _method = value;
                    NotifyPropertyChanged("Method");
                }
            }
        }

        private string _OccupiedPoint = null;
        public string OccupiedPoint
        {
            get
            {
                // A null or empty value is derived again on every read, and once it derives to
                // non-empty text it is cached. Setting null or empty brings back the derived
                // value.
                if (string.IsNullOrEmpty(_OccupiedPoint))
                    getOccupiedPoint();
                return _OccupiedPoint;
            }
            set
            {
                _OccupiedPoint = value;
            }
        }
        public void getOccupiedPoint()
        {
            // The occupied point is the previous station's ending point, or empty for the first
            // row.
            if (_previousResult == null)
                _OccupiedPoint = string.Empty;
            else
                _OccupiedPoint = _previousResult.EndingPoint;
        }

        private string _EndingPoint = null;
        public string EndingPoint
        {
            get
            {
                if (string.IsNullOrEmpty(_EndingPoint))
                    getEndingPoint();
                return _EndingPoint;

            }
            set
            {
                _EndingPoint = value;
            }
        }
        public void getEndingPoint()
        {
            uint pointNumber = 0;
            // A Location that parses as a point number is used as it is. Anything else, including
            // empty, falls back to Easting,Northing, so Easting "100" and Northing "200" give
            // "100,200".
            if (!string.IsNullOrEmpty(Location) && AeccCogoOpUtils.ParsePointNumber(Location, ref pointNumber))
                _EndingPoint = Location;
            else
                _EndingPoint = Easting + comma + Northing;
        }

       

        

        /// <summary>
        /// A set of adjusted info
        /// </summary>
        public CogoPointInfo GetCogoPointInfo()
        {
            // The export name or number takes priority over Location; the position is
            // LocationPoint2d in both cases.
            if (!string.IsNullOrEmpty(seIoPointNumOrName))
                return new CogoPointInfo(seIoPointNumOrName, LocationPoint2d);
            else
                return new CogoPointInfo(Location, LocationPoint2d);
        }

        public string Location
        {
            get;
            set;
        }

        public string Bearing
        {
            get;
            set;
        }

        public string Distance
        {
            get;
            set;
        }

        public string DeltaX
        {
            get;
            set;
        }

        public string DeltaY
        {
            get;
            set;
        }

        public string DeltaAngle
        {
            get;
            set;
        }

        public string DeltaDistance
        {
            get;
            set;
        }

        public string Northing
        {
            get;
            set;
        }

        public string Easting
        {
            get;
            set;
        }


        /// <summary>
        /// Saving the far-pointed user input which could be a point number or name etc.
        /// </summary>
        private string GetStr_UserinputAndValue( string userInput, string realValue )
        {
            // If either part is empty the whole field is empty; otherwise "A" and "B" give "A\B".
            if ( StringExtensionClass.isNullOrEmpty( userInput ) || StringExtensionClass.isNullOrEmpty( realValue ) )
                return string.Empty;

            return string.Format( "{0}{1}{2}", userInput, CHAR_SLASH, realValue );

        }

        /// <summary>
        /// This function exports the data where each line item is concatenated.
        /// </summary>
        public string ExportToString( bool bPOB )
        {
            // Fields 4 to 8 are never set and stay null. String.Join writes them as empty, leaving
            // empty columns between the location and the export fields.
            string[] content = new string[12];
            // Arc, Line and any other type are exported as Point; only side shots keep their type.
            if ( this.Type.Contains( "Arc" ) )
                content[0] = "Point";
            else if ( this.Type.Contains( "Side Shot" ) )
                content[0] = "Side Shot";
            else
                content[0] = "Point";// When exporting an imported trvx, converts LINE to POINT

            // For point rows, the point of beginning (bPOB) writes no bearing or distance and uses
            // its own Location. Other points use EndingPoint.
            if ( this.Type.Contains( "Point" ) )
            {
                if ( !bPOB )
                {
                    ExportBearingAndDistance( ref content );
                }

                string loc = bPOB ? this.Location : this.EndingPoint;
                uint locPointNum = 0;
                // A point number is written as it is. A coordinate location is written as a
                // display\raw pair built from LocationPoint2d.
                if ( AeccCogoOpUtils.ParsePointNumber( loc, ref locPointNum ) )
                    content[3] = loc;
                else
                    content[3] = GetStr_UserinputAndValue( PointExtensionClass.ExportToUIString( this.LocationPoint2d ), PointExtensionClass.ExportToRawString( this.LocationPoint2d ) );
            }
            else
            {
                // Non-point rows such as lines, arcs and side shots always write bearing and
                // distance, with coordinates as the default location.
                content[3] = GetStr_UserinputAndValue( PointExtensionClass.ExportToUIString( this.LocationPoint2d ), PointExtensionClass.ExportToRawString( this.LocationPoint2d ) );
                double distDbl = ExportBearingAndDistance( ref content );
                // distDbl.ToString() always yields text, so this test turns on Bearing alone. With
                // a bearing the coordinate location stays; without one, a parsable point number in
                // Location replaces it.
                if ( StringExtensionClass.IsNotNullOrEmpty( this.Bearing ) && StringExtensionClass.IsNotNullOrEmpty( distDbl.ToString() ) )
                {
                    // Works in default's method is  R x --> Arc: C x   or even R a b ---> C x 
                }
                else
                {
                    uint pointNum = 0;
                    if ( AeccCogoOpUtils.ParsePointNumber( this.Location, ref pointNum ) )
                        content[3] = this.Location;
                    else
                        content[3] = GetStr_UserinputAndValue( PointExtensionClass.ExportToUIString( this.LocationPoint2d ), PointExtensionClass.ExportToRawString( this.LocationPoint2d ) );
                }
            }
            content[9] = this.seIoPointNumOrName;
            content[10] = this.seIoPointDescription;
            content[11] = this.seIoTBD;

            TraverseFileImporterBase.ReplaceCommaSymbol( content, false );
            string strData = String.Join( ",", content );
            return strData;
        }

        private double ExportBearingAndDistance( ref string[] content )
        {
            double nonUIBearing = 0.0;
            // An empty bearing leaves content[1] empty through GetStr_UserinputAndValue. A parsed
            // bearing is written as the typed text plus its raw angle.
            DoubleExtensionClass.ACADBearingToAngle( this.Bearing, ref nonUIBearing );
            content[1] = GetStr_UserinputAndValue( this.Bearing, PointExtensionClass.ExportToRawString( nonUIBearing ) );

            double nonUIDistance = 0.0;
            // A distance that parses is rewritten from its parsed value in both display and raw
            // form; otherwise the typed text is kept unchanged. The parsed value, which starts at
            // 0.0, is returned to ExportToString.
            if ( AeccCogoOpUtils.ParseDistance( this.Distance, ref nonUIDistance ) )
                content[2] = GetStr_UserinputAndValue( PointExtensionClass.ExportToUIString( nonUIDistance ), PointExtensionClass.ExportToRawString( nonUIDistance ) );
            else
                content[2] = this.Distance;

            return nonUIDistance;
        }

        internal Vector2d GetVectorByBearingDistance()
        {
            double nonUIBearing = double.NaN;
            bool parsed = DoubleExtensionClass.ACADBearingToAngle( this.Bearing, ref nonUIBearing );


            double nonUIDistance = double.NaN;
            parsed = AeccCogoOpUtils.ParseDistance( this.Distance, ref nonUIDistance );

            // Builds a vector of length Distance along the X axis and turns it by the bearing
            // angle. For distance 10 and an angle of pi/2, the result is (0, 10).
            return ( Vector2d.XAxis * nonUIDistance ).RotateBy( nonUIBearing );
        }

        /// <summary>
        /// A plain flag with no change notification; Clone copies it to the new row.
        /// </summary>
        private bool _updateLikeSideShot = false;
        public bool UpdateLikeSideShot
        {
            get
            {
                return _updateLikeSideShot;
            }
            set
            {
                _updateLikeSideShot = value;
            }
        }
    }

}//end namespace
