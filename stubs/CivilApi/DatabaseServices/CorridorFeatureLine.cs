// Stand-in for the civil layer: a corridor feature line joining the points of one code along a baseline.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class CorridorFeatureLine
    {
        internal CorridorFeatureLine(ObjectId corridorId, string codeName, IEnumerable<FeatureLinePoint> points)
        {
            CorridorId = corridorId;
            CodeName = codeName;
            FeatureLinePoints = new FeatureLinePointCollection(new List<FeatureLinePoint>(points));
        }

        public ObjectId CorridorId { get; }

        public string CodeName { get; }

        public FeatureLinePointCollection FeatureLinePoints { get; }

        /// <summary>
        /// Draws the feature line as a 3D polyline through its points in the model space of the
        /// corridor's drawing, a new one from each break on; returns their ids.
        /// </summary>
        public ObjectIdCollection ExportAsPolyline3dCollection()
        {
            var ids = new ObjectIdCollection();
            Database db = CorridorId.Database;
            var pieces = new List<List<Point3d>> { new List<Point3d>() };
            foreach (var point in FeatureLinePoints)
            {
                pieces[pieces.Count - 1].Add(point.XYZ);
                if (point.IsBreak && pieces[pieces.Count - 1].Count > 1)
                    pieces.Add(new List<Point3d> { point.XYZ });
            }
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                foreach (var piece in pieces.Where(p => p.Count > 1))
                {
                    var polyline = new Polyline3d();
                    polyline.SetDatabaseDefaults(db);
                    ids.Add(modelSpace.AppendEntity(polyline));
                    tr.AddNewlyCreatedDBObject(polyline, true);
                    foreach (var p in piece)
                    {
                        var vertex = new PolylineVertex3d(p);
                        polyline.AppendVertex(vertex);
                        tr.AddNewlyCreatedDBObject(vertex, true);
                    }
                }
                tr.Commit();
            }
            return ids;
        }
    }
}
