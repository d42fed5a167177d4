// Stand-in for the civil layer: a surface's name, style, triangles and creation in the drawing.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Surface
    {
        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        public override string StyleName { get; set; } = "Standard";

        /// <summary>The corners of the triangles, three a triangle.</summary>
        public IList<Point3d> TriangleCorners => corners.AsReadOnly();

        /// <summary>Turns the surface about a plan point (radians, counter-clockwise).</summary>
        public void RotateAbout(Point3d basePoint, double angle)
        {
            var m = Matrix3d.Rotation(angle, Vector3d.ZAxis, new Point3d(basePoint.X, basePoint.Y, 0));
            for (int i = 0; i < corners.Count; i++)
            {
                var p = new Point3d(corners[i].X, corners[i].Y, 0).TransformBy(m);
                corners[i] = new Point3d(p.X, p.Y, corners[i].Z);
            }
        }

        /// <summary>Adds the surface to the model space of the database and gives its id.</summary>
        protected static ObjectId AddToModelSpace(Database db, Surface surface)
        {
            surface.SetDatabaseDefaults(db);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = modelSpace.AppendEntity(surface);
                tr.AddNewlyCreatedDBObject(surface, true);
                tr.Commit();
                return id;
            }
        }
    }
}
