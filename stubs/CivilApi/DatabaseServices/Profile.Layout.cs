// Stand-in for the civil layer: a profile's name, alignment and vertices (its points of vertical intersection).
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Profile
    {
        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        /// <summary>The alignment the profile runs along.</summary>
        public ObjectId AlignmentId { get; set; }

        public ProfileType ProfileType { get; set; } = ProfileType.FG;

        /// <summary>Station (X) and elevation (Y) of each vertex, in station order.</summary>
        public IList<Point2d> Vertices => vertices.AsReadOnly();

        public double StartingStation => vertices.Count == 0 ? 0 : vertices[0].X;

        public double EndingStation => vertices.Count == 0 ? 0 : vertices[vertices.Count - 1].X;

        /// <summary>Creates a profile along the alignment in the model space of its drawing.</summary>
        public static ObjectId CreateByLayout(string profileName, CivilDocument document, ObjectId alignmentId, ObjectId layerId, ObjectId styleId, ObjectId labelSetId)
        {
            Database db = document.Database;
            var profile = new Profile { Name = profileName, AlignmentId = alignmentId };
            profile.SetDatabaseDefaults(db);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = modelSpace.AppendEntity(profile);
                tr.AddNewlyCreatedDBObject(profile, true);
                tr.Commit();
                return id;
            }
        }
    }
}
