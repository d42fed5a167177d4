/*
 * A straight traverse leg whose end point comes from DoLineCalculation. It can also be built from
 * just an end point by CreateTrvxItemLineByEndpointAndDoCal, which the arc item uses for its
 * tangent lines. Extend merges two such lines into one that runs from this line's start to the
 * other's end.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.Cogo;

namespace Autodesk.Civil.UiCogo.TrvxFile
{
    public class CogoTrvxItemLine : CogoTrvxItemBase
    {
        bool _isFromArc = false;

        public CogoTrvxItemLine(CogoTrvxItemBase previousTrvxItem, CogoPaletteData cogoPaletteData)
            : base(previousTrvxItem, cogoPaletteData)
        {
        }

        public override bool DoCalculation()
        {
            return DoLineCalculation();
        }
        /// <summary>
        /// Valid only when the formatted bearing and distance are non-empty and parse back into an
        /// angle and a distance.
        /// </summary>
        public override bool IsDataValid()
        {
            if (string.IsNullOrEmpty(Bearing))
                return false;

            if (string.IsNullOrEmpty(Distance))
                return false;

            double angle = 0;
            if (!DoubleExtensionClass.ACADBearingToAngle(Bearing, ref angle))
                return false;

            double dist = 0;
            if (!AeccCogoOpUtils.ParseDistance(Distance, ref dist))
                return false;

            return base.IsDataValid();
        }

        public bool IsFromArc
        {
            get
            {
                return _isFromArc;
            }
            set { _isFromArc = value; }
        }
        public double AngleFromStartToEnd
        {
            get
            {
                Vector2d v = _previousTrvxItem._calculatedPoint.GetVectorTo(_calculatedPoint);
                return v.Angle;
            }
        }

        internal CogoTrvxItemLine Extend(CogoTrvxItemLine item)
        {
            CogoTrvxItemLine rt = CreateTrvxItemLineByEndpointAndDoCal(_previousTrvxItem, item._calculatedPoint);
            // The new type joins both types, for example Arc1-Arc2.
            rt._type = string.Format("{0}-{1}", _type, item._type);

            rt.IsFromArc = item.IsFromArc;

            return rt;
        }


        /// <summary>
        /// The row built here has only a location, so DoCalculation takes the location branch and
        /// works out bearing and distance from previousItem's point.
        /// </summary>
        internal static CogoTrvxItemLine CreateTrvxItemLineByEndpointAndDoCal(CogoTrvxItemBase previousItem, Point2d endPoint)
        {
            CogoPaletteData cogoData = new CogoPaletteData();
            cogoData.LineLocation = endPoint;
            cogoData.Side = TraverseFileImporterBase.TRVX_LINE;

            CogoTrvxItemLine rt = new CogoTrvxItemLine(previousItem, cogoData);

            rt.DoCalculation();
            return rt;
        }
    }
}
