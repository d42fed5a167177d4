/*
 * Creates AutoCAD 3D solids from Dynamo solids by exporting a temporary SAT file and reading it
 * back, and cuts existing solids with planes. ByGeometry hands CreateSolid to the base class's
 * CommonConstruct together with a default layer and block. SliceByPlanes turns each Dynamo plane
 * into an AutoCAD plane and cuts every piece so far, with SliceSolid appending each new piece to
 * the block table and copying the display properties of the piece it came from. Failures during
 * creation or slicing are swallowed and give null pieces, which are then left out.
 */
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Geometry;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;

using Plane = Autodesk.AutoCAD.Geometry.Plane;
using Point = Autodesk.DesignScript.Geometry.Point;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Dynamo-facing wrapper around a Solid3d entity stored in the base Object.
    /// </summary>
    [RegisterForTrace]
    public class Solid : Object
    {
        /// <summary>
        /// Null when the wrapped object is not a Solid3d.
        /// </summary>
        internal Solid3d TheSolid => AcObject as Solid3d;

        internal Solid(Solid3d acSolid, bool isDynamoOwned) : base(acSolid, isDynamoOwned)
        {
        }

        /// <summary>
        /// A blank layer name falls back to the context's current layer, and a null block falls
        /// back to model space. The last callback returns the negation of its existing argument.
        /// </summary>
        public static Solid ByGeometry(Autodesk.DesignScript.Geometry.Solid solid, string layerName = "",
            [DefaultArgument("null")] Block block = null)
        {
            if (string.IsNullOrWhiteSpace(layerName))
                layerName = AutoCADUtility.GetCtxCurrentLayer();

            if (block == null)
                block = AutoCADUtility.GetCtxModelSpace();

            return CommonConstruct<Solid, Solid3d>(layerName, block, ctx => CreateSolid(ctx, solid),
                (ctx, aSolid, existing) => !existing);
        }

        /// <summary>
        /// Converts by exporting to SAT and importing with Body.AcisIn. Any exception, or an import
        /// that yields anything other than exactly one entity, returns null.
        /// </summary>
        private static Solid3d CreateSolid(DocumentContext ctx, Autodesk.DesignScript.Geometry.Solid solid)
        {
            // ".sat" is appended to the returned temp name, so the export writes to a separate
            // path, which is deleted before use and again in finally.
            var tempFilePath = Path.GetTempFileName() + ".sat";
            try
            {
                if (File.Exists(tempFilePath))
                    File.Delete(tempFilePath);

                // Called with the database's insertion units before the export runs.
                AutoCADUtility.ConvertUnitToDynamo(ctx.Database.Insunits);
                Autodesk.DesignScript.Geometry.Geometry.ExportToSAT(
                    new Autodesk.DesignScript.Geometry.Geometry[] { solid }, tempFilePath);

                var entities = Body.AcisIn(tempFilePath);
                if (entities != null && entities.Count == 1)
                    return entities[0] as Solid3d;
            }
            catch
            {
            }
            finally
            {
                try
                {
                    if (File.Exists(tempFilePath))
                        File.Delete(tempFilePath);
                }
                catch
                {
                }
            }

            return null;
        }

        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
        {
            return AutoCADToDynamo.ToSolid(TheSolid);
        }

        /// <summary>
        /// Copies origin and normal component by component, with no unit conversion.
        /// </summary>
        private Plane ConvertPlane(Autodesk.DesignScript.Geometry.Plane plane)
        {
            var origin = plane.Origin;
            var normal = plane.Normal;

            var acOrigin = new Point3d(origin.X, origin.Y, origin.Z);
            var acNormal = new Vector3d(normal.X, normal.Y, normal.Z);

            return new Plane(acOrigin, acNormal);
        }

        /// <summary>
        /// Slice with true keeps one side in the source solid and returns the other side as a new
        /// solid, or null. The new solid is added to the block table and takes layer, color,
        /// lineweight, linetype and linetype scale from the source. Copying property sets is best
        /// effort. Any other exception is swallowed, but the source is always downgraded back to
        /// read.
        /// </summary>
        private Solid3d SliceSolid(DocumentContext ctx, Solid3d sourceSolid, Plane slicePlane)
        {
            Solid3d slicedSolid = null;
            if (sourceSolid == null)
                return slicedSolid;

            sourceSolid.UpgradeOpen();
            try
            {
                slicedSolid = sourceSolid.Slice(slicePlane, true);
                if (slicedSolid != null)
                {
                    InsertEntityToBlockTable(ctx, slicedSolid, ObjectId.Null);
                    slicedSolid.Layer = sourceSolid.Layer;
                    slicedSolid.ColorIndex = sourceSolid.ColorIndex;
                    slicedSolid.LineWeight = sourceSolid.LineWeight;
                    slicedSolid.LinetypeId = sourceSolid.LinetypeId;
                    slicedSolid.LinetypeScale = sourceSolid.LinetypeScale;

                    try
                    {
                        PropertySetUtils.CopyPropertySet(ctx.Transaction, sourceSolid, slicedSolid);
                    }
                    catch
                    {
                        // Do not fuss if the call of copying property sets are unsuccessful.
                    }
                }
            }
            catch
            {
            }
            finally
            {
                sourceSolid.DowngradeOpen();
            }

            return slicedSolid;
        }

        /// <summary>
        /// Slice the Solid by a list of Autodesk.DesignScript.Geometry.Plane.
        /// </summary>
        /// <param name="planes">List of autodeks.DesignScript.Geometry.Plane.</param>
        /// <returns>A collection of Dynamo Solids.</returns>
        public IList<Solid> SliceByPlanes(IList<Autodesk.DesignScript.Geometry.Plane> planes)
        {
            //Context-check
            IList<Solid> result = new List<Solid>();

            Solid3d sourceSolid = TheSolid;
            if (sourceSolid == null)
                return result;

            // Starts with the source solid itself, so the source ends up holding one of the
            // pieces.
            IList<Solid3d> resultSliceSolids = new List<Solid3d> { sourceSolid };

            using (var ctx = new DocumentContext(AcObject?.Database))
            {
                foreach (var plane in planes)
                {
                    var slicePlane = ConvertPlane(plane);
                    IList<Solid3d> tempSliceSolids = new List<Solid3d>();
                    foreach (var obj in resultSliceSolids)
                    {
                        var slicedSolid = SliceSolid(ctx, obj, slicePlane);
                        if (slicedSolid != null)
                            tempSliceSolids.Add(slicedSolid);
                    }

                    // New pieces are added only after the inner loop, so a plane never re-cuts
                    // what it just produced. Two planes that each cross every piece give 1 → 2 → 4
                    // pieces.
                    foreach (var obj in tempSliceSolids)
                        resultSliceSolids.Add(obj);
                }
            }

            // Every piece, the source included, is wrapped with isDynamoOwned set to true.
            foreach (var slicedSolid in resultSliceSolids)
            {
                if (slicedSolid != null)
                    result.Add(new Solid(slicedSolid, true));
            }

            return result;
        }

        /// <summary>
        /// Centroid, area and volume are read from the live Solid3d on each access.
        /// </summary>
        public Autodesk.DesignScript.Geometry.Point Centroid => TheSolid.MassProperties.Centroid.ToDyn();

        public double SurfaceArea => TheSolid.Area;

        public double Volume => TheSolid.MassProperties.Volume;

        /// <summary>
        /// Verify if the current object intersects the other given object.
        /// </summary>
        /// <param name="otherSolid">The given AutoCAD Solid.</param>
        /// <returns>Return True if the two objects intersect, otherwise return false.</returns>
        public bool DoesIntersect(Solid otherSolid)
        {
            // Delegates to Solid3d.CheckInterference on the two wrapped solids.
            return TheSolid.CheckInterference(otherSolid.TheSolid);
        }

        public override string ToString()
        {
            // Volume is formatted with N3, for example 1234.5 becomes "1,234.500" under an en-US
            // culture.
            return $"Solid(Layer = {TheSolid.Layer}, Volume = {TheSolid.MassProperties.Volume:N3})";
        }
    }
}
