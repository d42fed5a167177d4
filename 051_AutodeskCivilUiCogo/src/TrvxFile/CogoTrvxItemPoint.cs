/*
 * The starting point of a traverse: its point is the location given in the row, and it shows no
 * bearing or distance.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.Cogo;

namespace Autodesk.Civil.UiCogo.TrvxFile
{
    public class CogoTrvxItemPoint : CogoTrvxItemBase
    {
        public CogoTrvxItemPoint(CogoTrvxItemBase previousTrvxItem, CogoPaletteData cogoPaletteData)
            : base(previousTrvxItem, cogoPaletteData)
        {
        }
        public override string Bearing
        {
            get
            {
                return string.Empty;
            }
        }
        public override string Distance
        {
            get
            {
                return string.Empty;
            }
        }

        public override bool DoCalculation()
        {
            return ParseLocation();
        }

        /// <summary>
        /// Accepts the displayed location text if it parses either as a location or as a point
        /// number.
        /// </summary>
        public override bool IsDataValid()
        {
            if (string.IsNullOrEmpty(Location))
                return false;

            Point3d p3d = new Point3d();
            uint pointNum = 0;

            if (!AeccCogoOpUtils.ParseLocation(Location, ref p3d) &&
                !AeccCogoOpUtils.ParsePointNumber(Location, ref pointNum))
                return false;

            return base.IsDataValid();
        }
    }
}
