/*
 * Base for the items of a calculated traverse, built one per palette row by
 * BuildTrvxListAndDoCalculation. Each item links to the previous non-side-shot item and computes
 * its _calculatedPoint from that item's point, so items must be calculated in list order. The
 * factory picks the subclass from the row's side text. DoLineCalculation holds the line math
 * shared by line and arc items, and Bearing, Distance and Location format the results for display.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.Cogo;
using System.Collections.Generic;

namespace Autodesk.Civil.UiCogo.TrvxFile
{
    public abstract class CogoTrvxItemBase
    {
        public CogoTrvxItemBase _previousTrvxItem;
        public CogoPaletteData _cogoPaletteData;
        public string _type;
        public string _bearingDisplayed;
        public Point2d _calculatedPoint;
        public uint _pointNumber;
        

        public abstract bool DoCalculation();
        /// <summary>
        /// Creates and calculates items in row order, with only the first call treated as the first
        /// row. Each item is added whatever its DoCalculation returns.
        /// </summary>
        public static List<CogoTrvxItemBase> BuildTrvxListAndDoCalculation(List<CogoPaletteData> cogoPaletteDataList)
        {
            List<CogoTrvxItemBase> trvxItemList = new List<CogoTrvxItemBase>();

            CogoTrvxItemBase trvxItemPrevious = null;

            bool bPOB = true;
            foreach (CogoPaletteData cogoPaletteData in cogoPaletteDataList)
            {
                CogoTrvxItemBase trvxItem =CreateCogoTrvxItem(trvxItemPrevious, cogoPaletteData, bPOB);
                bPOB = false;
                trvxItem.DoCalculation();
                trvxItemList.Add(trvxItem);
                trvxItemPrevious = trvxItem;

            }

            return trvxItemList;

        }

        /// <summary>
        /// Point becomes a point item only for the first row; a later Point row falls through to a
        /// line item. Any side text other than the four names, null included, throws.
        /// </summary>
        public static CogoTrvxItemBase CreateCogoTrvxItem(CogoTrvxItemBase previousTrvxItem, CogoPaletteData cogoPaletteData, bool bPOB)
        {
            string side = cogoPaletteData.Side; switch(side)
            {
                case "Point": 
                    if (bPOB)
                    {
                        return new CogoTrvxItemPoint(previousTrvxItem, cogoPaletteData); 
                    }
                    break;
                case "Line": 
                    return new CogoTrvxItemLine(previousTrvxItem, cogoPaletteData);
                case "Arc":
                    return new CogoTrvxItemArc(previousTrvxItem, cogoPaletteData);
                case "Side Shot":
                return new CogoTrvxItemSideShot(previousTrvxItem, cogoPaletteData);
                default:throw new System.Exception("Wrong side value: " + cogoPaletteData.Side);
            }

            return new CogoTrvxItemLine(previousTrvxItem, cogoPaletteData); 

        }

        public virtual string Bearing
        {
            get { return _bearingDisplayed; }
        }
        public virtual string Distance
        {
            get
            {
                return AeccCogoOpUtils.FormatDistance(_cogoPaletteData.LineDistance);
            }
        }

        /// <summary>
        /// Shows the row's given location when it is valid, otherwise the calculated point.
        /// </summary>
        public string Location
        {
            get
            {
                Point2d location;
                if (_cogoPaletteData.LineLocation.IsValid())
                {
                    location = _cogoPaletteData.LineLocation;
                }
                else
                {
                    location = _calculatedPoint;
                }
                return AeccCogoOpUtils.FormatNorthingEasting(location.X, location.Y);
            }
        }

        public bool IsSideShot
        {
            get
            {
                return _type == TraverseFileImporterBase.TRVX_SIDE_SHOT;

            }
        }
        public bool _existingPointNumber = true;
        /// <summary>
        /// _bearingDisplayed starts as the raw angle number as text, such as NaN when no angle was
        /// given, until a calculation replaces it.
        /// </summary>
        public CogoTrvxItemBase(CogoTrvxItemBase previousTrvxItem, CogoPaletteData cogoPaletteData)
        {
            _type = cogoPaletteData.Side;
            Utils.WriteLog(string.Format("_type is:{0}", _type));

            SetPreviousTrvxItem(previousTrvxItem);

            _cogoPaletteData = cogoPaletteData;
            
            _bearingDisplayed = cogoPaletteData.LineAngle.ToString() ;


        }

        /// <summary>
        /// Walks back past side shots so they branch off without moving the traverse. For rows
        /// Point, Line, Side Shot, Line, the last line starts from the first line's end.
        /// </summary>
        public void SetPreviousTrvxItem(CogoTrvxItemBase previousTrvxItem)
        {
            while (previousTrvxItem != null && previousTrvxItem.IsSideShot)
            {
                previousTrvxItem = previousTrvxItem._previousTrvxItem; //side shot do not contribute to the next point.
            }

            _previousTrvxItem = previousTrvxItem;
        }
 

        protected bool ParseLocation()
        {
            if (!_cogoPaletteData.LineLocation.IsValid())
            {
                return false;
            }

            _calculatedPoint = _cogoPaletteData.LineLocation;

            return true;
        }

        public virtual bool IsDataValid()
        {
            return true;
        }

        /// <summary>
        /// Angle and distance take precedence over a location. With both present, the end is the
        /// previous point plus the distance along the angle from +X, so previous (10,0), angle π/2
        /// and distance 5 give (10,5). Otherwise a valid location becomes the end, and bearing and
        /// distance are worked back from it, with the distance written into the row. Both branches
        /// need a previous item. Returns false when neither set is present.
        /// </summary>
        public bool DoLineCalculation()
        {
            if (_cogoPaletteData.LineAngle.IsValid() &&
                _cogoPaletteData.LineDistance.IsValid())
            {
                //calculate by angle and distance.
                double lineAngle = _cogoPaletteData.LineAngle;
                double dist = _cogoPaletteData.LineDistance;

                // Reverse turns the direction by half a turn: π is added to angles in [0, π) and
                // subtracted otherwise, so 4.0 becomes about 0.86.
                if (_cogoPaletteData.LineReverse)
                {
                    if (lineAngle>=0 && lineAngle<Math.PI)
                    {
                        lineAngle = lineAngle + Math.PI;
                    }
                    else
                    {
                        lineAngle = lineAngle - Math.PI;
                    }
                }

                _bearingDisplayed = DoubleExtensionClass.ToACADBearing(lineAngle);

                Vector2d v2d = new Vector2d(1, 0);
                _calculatedPoint = _previousTrvxItem._calculatedPoint + v2d.RotateBy(lineAngle) * dist;

                return true;
            }
            else if (_cogoPaletteData.LineLocation.IsValid() && ParseLocation())
            {
                //reverse calculate by northing and easting
                Vector2d v2d = _calculatedPoint - _previousTrvxItem._calculatedPoint;
                _bearingDisplayed = DoubleExtensionClass.ToACADBearing(v2d.Angle);

                double dist = _calculatedPoint.GetDistanceTo(_previousTrvxItem._calculatedPoint);
                _cogoPaletteData.LineDistance = dist;

                return true;

            }

            return false;//no data.
        }


    }
}
