// Stand-in for the host CAD program's API: a section object, a vertical cutting plane through a line, that cuts solids into edges.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Section : Entity
    {
        [DrawingField]
        private List<Point3d> vertices = new List<Point3d>();
        [DrawingField]
        private ObjectId settingsId;

        public Section() { }

        /// <summary>A section through the line of the points given, its plane holding the direction given.</summary>
        public Section(Point3dCollection points, Vector3d verticalDirection)
        {
            foreach (Point3d p in points)
                vertices.Add(p);
            VerticalDirection = verticalDirection;
        }

        public Vector3d VerticalDirection { get; set; } = Vector3d.ZAxis;

        public SectionState State { get; set; } = SectionState.Plane;

        public double TopPlane { get; set; }

        public double BottomPlane { get; set; }

        public int NumVertices => vertices.Count;

        public Point3d GetVertex(int index) => vertices[index];

        public void SetHeight(SectionHeight heightType, double height)
        {
            if (heightType == SectionHeight.HeightAboveSectionLine)
                TopPlane = height;
            else
                BottomPlane = height;
        }

        public double GetHeight(SectionHeight heightType) => heightType == SectionHeight.HeightAboveSectionLine ? TopPlane : BottomPlane;

        /// <summary>The section's settings object, made in the drawing on first use.</summary>
        public ObjectId Settings
        {
            get
            {
                if (settingsId.IsNull && Database != null)
                    settingsId = Database.AddObject(new SectionSettings(), ObjectId);
                return settingsId;
            }
        }

        /// <summary>The cutting plane: through the first point, holding the section line and the vertical direction.</summary>
        public Plane Plane
        {
            get
            {
                if (vertices.Count < 2)
                    throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput);
                var along = vertices[1] - vertices[0];
                var normal = along.CrossProduct(VerticalDirection);
                if (normal.Length < 1e-12)
                    normal = along.CrossProduct(Vector3d.ZAxis);
                return new Plane(vertices[0], normal);
            }
        }

        /// <summary>
        /// Cuts a solid with the plane: the cut edges (one line for each boundary triangle the
        /// plane crosses) come back in intersectionBoundary; the stand-in makes no fill,
        /// background, foreground or tangency geometry, so those come back empty.
        /// </summary>
        public void GenerateSectionGeometry(Entity entity, ref Array intersectionBoundary, ref Array intersectionFill,
            ref Array backgroundGeometry, ref Array foregroundGeometry, ref Array curveTangencyLines)
        {
            var edges = new List<Entity>();
            if (entity is Solid3d solid)
            {
                var plane = Plane;
                var n = plane.Normal;
                var o = plane.PointOnPlane;
                var v = solid.BoundaryVertices;
                var t = solid.BoundaryTriangles;
                for (int i = 0; i + 2 < t.Count; i += 3)
                {
                    var corners = new[] { v[t[i]], v[t[i + 1]], v[t[i + 2]] };
                    var cut = new List<Point3d>();
                    for (int k = 0; k < 3; k++)
                    {
                        var a = corners[k];
                        var b = corners[(k + 1) % 3];
                        double da = (a - o).DotProduct(n), db = (b - o).DotProduct(n);
                        if ((da < 0) != (db < 0))
                            cut.Add(a + (b - a) * (da / (da - db)));
                    }
                    if (cut.Count == 2 && cut[0].DistanceTo(cut[1]) > 1e-12)
                        edges.Add(new Line(cut[0], cut[1]));
                }
            }
            intersectionBoundary = edges.ToArray();
            intersectionFill = new Entity[0];
            backgroundGeometry = new Entity[0];
            foregroundGeometry = new Entity[0];
            curveTangencyLines = new Entity[0];
        }
    }
}
