using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DatabaseServices;
using DesignScriptPolyCurve = Autodesk.DesignScript.Geometry.PolyCurve;
using MgPond = Autodesk.Civil.DatabaseServices.Pond;
using MgPondContour = Autodesk.Civil.DatabaseServices.PondContour;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Read-only view of a single pond contour; its values are read live from the managed contour
    /// each time.
    /// </summary>
    public class PondContour
    {
        private readonly MgPond _mgdPond;
        private readonly MgPondContour _mgdPondContour;

        internal PondContour(MgPond mgdPond, MgPondContour mgdPondContour)
        {
            _mgdPond = mgdPond;
            _mgdPondContour = mgdPondContour;
        }

        public override string ToString() => $"PondContour(Elevation = {Elevation:F3}, Area = {Area:F3})";

        /// <summary>
        /// Returns the area enclosed when slicing a pond at this contour's elevation.
        /// </summary>
        public double Area => _mgdPondContour.Area;

        /// <summary>
        /// Returns the elevation of this pond's contour.
        /// </summary>
        public double Elevation => _mgdPondContour.Elevation;

        /// <summary>
        /// Returns the PolyCurve of this pond's contour.
        /// </summary>
        public DesignScriptPolyCurve PolyCurve => AutoCADToDynamo.ToPolyCurve(_mgdPondContour.ToPolyline());

        /// <summary>
        /// Returns the Pond this contour is related to.
        /// </summary>
        public Pond Pond => new Pond(_mgdPond, false);
    }
}
