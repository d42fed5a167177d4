// Stand-in for the civil layer: a profile sampled from a surface along its alignment, and its PVIs added one by one.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Profile
    {
        /// <summary>The surface a sampled profile is taken from.</summary>
        public ObjectId DataSourceId { get; set; }

        /// <summary>Creates an empty layout profile of the alignment in the alignment's drawing.</summary>
        public static ObjectId CreateByLayout(string profileName, ObjectId alignmentId, ObjectId layerId, ObjectId styleId, ObjectId labelSetId)
            => CreateByLayout(profileName, Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(alignmentId.Database), alignmentId, layerId, styleId, labelSetId);

        /// <summary>Creates a profile of the surface along the alignment: its elevations where the alignment crosses the surface's triangle edges.</summary>
        public static ObjectId CreateFromSurface(string profileName, ObjectId alignmentId, ObjectId surfaceId, ObjectId layerId, ObjectId styleId, ObjectId labelSetId)
        {
            var id = CreateByLayout(profileName, alignmentId, layerId, styleId, labelSetId);
            var alignment = (Alignment)alignmentId.GetObject(OpenMode.ForRead);
            var surface = (Surface)surfaceId.GetObject(OpenMode.ForRead);
            using (var tr = alignmentId.Database.TransactionManager.StartTransaction())
            {
                var profile = (Profile)tr.GetObject(id, OpenMode.ForWrite);
                profile.DataSourceId = surfaceId;
                double station = alignment.StartingStation;
                Point2d? previous = null;
                foreach (var pose in alignment.GetStationSet(StationTypes.GeometryPoint))
                {
                    if (previous.HasValue)
                    {
                        var along = surface.SampleElevations(new Point3d(previous.Value.X, previous.Value.Y, 0), new Point3d(pose.Location.X, pose.Location.Y, 0));
                        foreach (Point3d p in along)
                            profile.AddVertex(station + previous.Value.GetDistanceTo(new Point2d(p.X, p.Y)), p.Z);
                        station += previous.Value.GetDistanceTo(pose.Location);
                    }
                    previous = pose.Location;
                }
                tr.Commit();
            }
            return id;
        }

        /// <summary>Moves the vertex at the index to the station.</summary>
        internal void MoveVertex(int index, double station, double elevation)
        {
            vertices.RemoveAt(index);
            AddVertex(station, elevation);
        }
    }
}
