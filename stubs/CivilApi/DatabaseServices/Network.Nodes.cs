// Stand-in for the civil layer: a pipe network's parts list, references, new parts, moves and paths.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Network
    {
        public string PartsListName { get; set; } = string.Empty;

        public ObjectId ReferenceAlignmentId { get; set; }

        public ObjectId ReferenceSurfaceId { get; set; }

        /// <summary>Creates a network in the document's drawing; a name in use gets a number added.</summary>
        public static ObjectId Create(Autodesk.Civil.ApplicationServices.CivilDocument document, ref string name)
        {
            var taken = new HashSet<string>(DrawingObjects.Where<Network>(document.Database, n => true).Select(n => n.Name));
            string unique = name;
            for (int i = 1; taken.Contains(unique); i++)
                unique = name + " (" + i + ")";
            name = unique;
            return DrawingObjects.AddToModelSpace(document.Database, new Network { Name = unique });
        }

        private ObjectId AddPart(Part part, ObjectId partFamilyId, ObjectId partSizeId)
        {
            part.NetworkId = ObjectId;
            part.RefAlignmentId = ReferenceAlignmentId;
            part.RefSurfaceId = ReferenceSurfaceId;
            var id = DrawingObjects.AddToModelSpace(Database, part);
            using (var tr = Database.TransactionManager.StartTransaction())
            {
                ((Part)tr.GetObject(id, OpenMode.ForWrite)).SwapPartFamilyAndSize(partFamilyId, partSizeId);
                tr.Commit();
            }
            return id;
        }

        public void AddLinePipe(ObjectId partFamilyId, ObjectId partSizeId, LineSegment3d line, out ObjectId pipeId)
        {
            pipeId = AddPart(new Pipe { StartPoint = line.StartPoint, EndPoint = line.EndPoint }, partFamilyId, partSizeId);
        }

        public ObjectId AddCurvePipe(ObjectId partFamilyId, ObjectId partSizeId, PipeCurveGeometry curve)
            => AddPart(new Pipe { CurveGeometry = curve }, partFamilyId, partSizeId);

        /// <summary>
        /// The applyRules argument is ignored in this stub, unlike Civil 3D, which applies the
        /// structure rules to the new structure when it is true.
        /// </summary>
        public void AddStructure(ObjectId partFamilyId, ObjectId partSizeId, Point3d location, double rotation, ref ObjectId structureId, bool applyRules)
        {
            structureId = AddPart(new Structure { Position = location, Rotation = rotation }, partFamilyId, partSizeId);
        }

        /// <summary>Moves the parts into the network.</summary>
        public void MoveParts(ObjectIdCollection partIds, ObjectId networkId)
        {
            foreach (ObjectId id in partIds)
                ((Part)id.GetObject(OpenMode.ForWrite)).NetworkId = networkId;
        }

        /// <summary>The parts on the shortest way through the network from one part to another (that one left out), and its length.</summary>
        public static ObjectIdCollection FindShortestNetworkPath(ObjectId startPartId, ObjectId endPartId, ref double length)
        {
            var db = startPartId.Database;
            var pipes = DrawingObjects.Where<Pipe>(db, p => true).ToList();
            var next = new Dictionary<ObjectId, List<(ObjectId to, double cost)>>();
            void Link(ObjectId a, ObjectId b, double cost)
            {
                if (a.IsNull || b.IsNull) return;
                if (!next.TryGetValue(a, out var list)) next[a] = list = new List<(ObjectId, double)>();
                list.Add((b, cost));
            }
            foreach (var pipe in pipes)
            {
                double half = pipe.Length2DCenterToCenter / 2;
                Link(pipe.ObjectId, pipe.StartStructureId, half); Link(pipe.StartStructureId, pipe.ObjectId, half);
                Link(pipe.ObjectId, pipe.EndStructureId, half); Link(pipe.EndStructureId, pipe.ObjectId, half);
            }
            var dist = new Dictionary<ObjectId, double> { [startPartId] = 0 };
            var from = new Dictionary<ObjectId, ObjectId>();
            var open = new HashSet<ObjectId> { startPartId };
            while (open.Count > 0)
            {
                var current = open.OrderBy(id => dist[id]).First();
                open.Remove(current);
                if (current == endPartId) break;
                if (!next.TryGetValue(current, out var links)) continue;
                foreach (var (to, cost) in links)
                    if (!dist.TryGetValue(to, out double d) || dist[current] + cost < d)
                    {
                        dist[to] = dist[current] + cost;
                        from[to] = current;
                        open.Add(to);
                    }
            }
            var path = new ObjectIdCollection();
            if (!dist.ContainsKey(endPartId))
                return path;
            length = dist[endPartId];
            var stack = new Stack<ObjectId>();
            for (var at = endPartId; ; at = from[at])
            {
                stack.Push(at);
                if (at == startPartId) break;
            }
            foreach (var id in stack)
                if (id != endPartId)
                    path.Add(id);
            return path;
        }
    }
}
