// Stand-in for the civil layer: a section view, the grid a sample line's sections are drawn in: offsets along x from its centre, elevations along y.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class SectionView : Entity
    {
        public SectionView() { }

        public ObjectId SampleLineId { get; set; }

        /// <summary>Where offset 0 sits at the lowest elevation of the view.</summary>
        public Point3d Location { get; set; }

        public bool IsElevationRangeAutomatic { get; set; } = true;

        public bool IsOffsetRangeAutomatic { get; set; } = true;

        public double ElevationMin { get; set; }

        public double ElevationMax { get; set; }

        public double OffsetLeft { get; set; }

        public double OffsetRight { get; set; }

        /// <summary>Vertical exaggeration of the grid.</summary>
        public double VerticalScale { get; set; } = 1.0;

        /// <summary>Creates a section view of the sample line at the point, spanning its width.</summary>
        public static ObjectId Create(string name, ObjectId sampleLineId, Point3d location)
        {
            var line = (SampleLine)sampleLineId.GetObject(OpenMode.ForRead);
            var view = new SectionView { Name = name, SampleLineId = sampleLineId, Location = location };
            var vertices = line.Vertices;
            if (vertices.Count > 1)
            {
                // The ends' offsets from the alignment: the left end's is negative.
                var alignment = (Alignment)((SampleLineGroup)line.GroupId.GetObject(OpenMode.ForRead)).ParentAlignmentId.GetObject(OpenMode.ForRead);
                double station = 0, left = 0, right = 0;
                alignment.StationOffset(vertices[0].Location.X, vertices[0].Location.Y, ref station, ref left);
                alignment.StationOffset(vertices[vertices.Count - 1].Location.X, vertices[vertices.Count - 1].Location.Y, ref station, ref right);
                view.OffsetLeft = left;
                view.OffsetRight = right;
            }
            return DrawingObjects.AddToModelSpace(line.Database, view);
        }

        public void FindOffsetAndElevationAtXY(double x, double y, ref double offset, ref double elevation)
        {
            offset = x - Location.X;
            elevation = ElevationMin + (y - Location.Y) / VerticalScale;
        }

        public void FindXYAtOffsetAndElevation(double offset, double elevation, ref double x, ref double y)
        {
            x = Location.X + offset;
            y = Location.Y + (elevation - ElevationMin) * VerticalScale;
        }
    }
}
