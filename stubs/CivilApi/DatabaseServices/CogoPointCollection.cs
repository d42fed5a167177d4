// Stand-in for the civil layer: the COGO points of a drawing.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>The COGO points in the model space of a drawing, by their ids.</summary>
    public sealed class CogoPointCollection : IEnumerable<ObjectId>
    {
        private readonly Database database;

        internal CogoPointCollection(Database database)
        {
            this.database = database;
        }

        public int Count => Points().Count();

        public bool Contains(uint pointNumber) => Points().Any(p => p.PointNumber == pointNumber);

        /// <summary>The id of the point with the number, or the null id.</summary>
        public ObjectId GetPointByPointNumber(uint pointNumber)
        {
            var point = Points().FirstOrDefault(p => p.PointNumber == pointNumber);
            return point == null ? ObjectId.Null : point.ObjectId;
        }

        /// <summary>
        /// Adds a point at the location to model space. With useNextPointNumSetting it takes the
        /// number after the highest one in the drawing (1 in a drawing without points).
        /// </summary>
        public ObjectId Add(Point3d location, bool useNextPointNumSetting) => Add(location, string.Empty, useNextPointNumSetting);

        /// <summary>As above, the point carrying the description as its raw description.</summary>
        public ObjectId Add(Point3d location, string description, bool useNextPointNumSetting)
        {
            var existing = Points().ToList();
            uint number = existing.Count == 0 ? 1 : existing.Max(p => p.PointNumber) + 1;
            var point = new CogoPoint
            {
                PointNumber = number,
                Easting = location.X,
                Northing = location.Y,
                Elevation = location.Z,
                RawDescription = description ?? string.Empty,
            };
            var blockTable = (BlockTable)database.BlockTableId.GetObject(OpenMode.ForRead);
            var modelSpace = (BlockTableRecord)blockTable[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForWrite);
            var id = modelSpace.AppendEntity(point);
            database.TransactionManager.TopTransaction?.AddNewlyCreatedDBObject(point, true);
            return id;
        }

        /// <summary>Erases the point from the drawing.</summary>
        public void Remove(ObjectId pointId)
        {
            var point = pointId.GetObject(OpenMode.ForWrite) as CogoPoint;
            point?.Erase();
        }

        public IEnumerator<ObjectId> GetEnumerator() => Points().Select(p => p.ObjectId).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private IEnumerable<CogoPoint> Points()
        {
            if (database.BlockTableId.IsNull)
                return Enumerable.Empty<CogoPoint>();
            var blockTable = (BlockTable)database.BlockTableId.GetObject(OpenMode.ForRead);
            var modelSpace = (BlockTableRecord)blockTable[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            return modelSpace.Cast<ObjectId>()
                .Select(id => id.GetObject(OpenMode.ForRead) as CogoPoint)
                .Where(p => p != null && !p.IsErased)
                .ToList();
        }
    }
}
