// Stand-in for the civil layer: the elements of an alignment, in order along it.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>One straight element per leg of the alignment; ids run 1, 2, ... in station order.</summary>
    public sealed class AlignmentEntityCollection : IEnumerable<AlignmentEntity>
    {
        internal readonly Alignment alignment;
        private readonly List<AlignmentEntity> entities = new List<AlignmentEntity>();

        /// <summary>
        /// Makes only straight AlignmentLine elements, one per pair of neighbouring vertices, with
        /// ids 1, 2, ... and each station starting where the previous leg ended: vertices (0,0),
        /// (30,40), (30,100) from station 0 give legs 0–50 and 50–110. Civil 3D alignments also
        /// hold arcs, spirals and groups.
        /// </summary>
        internal AlignmentEntityCollection(Alignment alignment, IList<Point2d> vertices, double startingStation)
        {
            this.alignment = alignment;
            double station = startingStation;
            for (int i = 0; i + 1 < vertices.Count; i++)
            {
                var line = new AlignmentLine { StartPoint = vertices[i], EndPoint = vertices[i + 1], StartStation = station, EntityId = entities.Count + 1, owner = this };
                entities.Add(line);
                station += line.Length;
            }
        }

        public int Count => entities.Count;

        public int FirstEntity => entities.Count == 0 ? 0 : entities[0].EntityId;

        public int LastEntity => entities.Count == 0 ? 0 : entities[entities.Count - 1].EntityId;

        public AlignmentEntity this[int index] => entities[index];

        public AlignmentEntity GetEntityByOrder(int index) => entities[index];

        public AlignmentEntity EntityAtId(int entityId)
        {
            var found = entities.Find(e => e.EntityId == entityId);
            if (found == null)
                throw new ArgumentException("No alignment element has id " + entityId + ".");
            return found;
        }

        /// <summary>Adds a straight leg from the end of the alignment (or from start, on an empty one) to end.</summary>
        public AlignmentLine AddFixedLine(Point3d start, Point3d end)
        {
            alignment.AppendLeg(new Point2d(start.X, start.Y), new Point2d(end.X, end.Y));
            var line = new AlignmentLine
            {
                StartPoint = new Point2d(start.X, start.Y),
                EndPoint = new Point2d(end.X, end.Y),
                StartStation = entities.Count == 0 ? alignment.StartingStation : ((AlignmentCurve)entities[entities.Count - 1]).EndStation,
                EntityId = entities.Count + 1,
                owner = this,
            };
            entities.Add(line);
            return line;
        }

        /// <summary>Takes the entity at the position off the alignment.</summary>
        public void RemoveAt(int index)
        {
            alignment.RemoveLeg(index);
            entities.RemoveAt(index);
        }

        internal int IdBefore(int entityId)
        {
            int i = entities.FindIndex(e => e.EntityId == entityId);
            return i > 0 ? entities[i - 1].EntityId : 0;
        }

        internal int IdAfter(int entityId)
        {
            int i = entities.FindIndex(e => e.EntityId == entityId);
            return i >= 0 && i + 1 < entities.Count ? entities[i + 1].EntityId : 0;
        }

        public IEnumerator<AlignmentEntity> GetEnumerator() => entities.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
