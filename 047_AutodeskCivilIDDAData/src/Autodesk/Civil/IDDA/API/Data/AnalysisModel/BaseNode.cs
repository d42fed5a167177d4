/*
 * Defines the JSON-shaped data for network nodes and cross sections. BaseNode adds a type, a point
 * and optional inlet, outlet and outfall details to BaseModel. Each cross-section class carries a
 * fixed type string naming its shape alongside its dimensions.
 */
using System.Collections.Generic;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Newtonsoft.Json;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisModel
{
    public abstract class BaseNode : BaseModel
    {
        public abstract string type { get; set; }
        public Point3D coordinate { get; set; } = new Point3D();

        public BaseNode(ObjectId oidObject) : base(oidObject)
        {
        }

        public List<InletDetail>? inletDetails { get; set; }
        public List<OutletDetail>? outletDetails { get; set; }
        public OutfallDetail? outfallDetail { get; set; }
    }

    /// <summary>
    /// Process-wide list of connection guids; DrainageSystemReader.clearReader empties it together
    /// with the reader's own static state.
    /// </summary>
    public static class ManningsnWarnings
    {
        public static List<string> connectionGuids { get; set; } = new List<string>();
    }

    public class CircularCrossSection : ICrossSection
    {
        public double diameter { get; set; }
        public Point2D centrePoint { get; set; } = new Point2D();
        /// <summary>
        /// Each class keeps its own fixed type string, which lets serialized shapes be told apart.
        /// </summary>
        public string type { get; set; } = "Circular";
    }

    public class RectangularCrossSection : ICrossSection
    {
        public double width { get; set; }
        public double height { get; set; }
        /// <summary>
        /// Nullable here, unlike the triangular side slope, so a rectangle may leave it unset.
        /// </summary>
        public double? sideSlope { get; set; }
        public string type { get; set; } = "Rectangular";
    }

    public class TriangularCrossSection : ICrossSection
    {
        public double height { get; set; }
        public double sideSlope { get; set; }
        public string type { get; set; } = "Triangular";
    }

    public class CustomCrossSection : ICrossSection
    {
        public double height { get; set; }
        public bool closed { get; set; }
        public List<Point2D> points { get; set; } = new List<Point2D>();
        public string type { get; set; } = "Custom";
    }

    public class Manningsn
    {
        public double coefficient { get; set; } = 0.01;   //default value
        public string type { get; set; } = "Manningsn";
    }
}
