// Stand-in for the civil layer: a section view, the grid a sample line's sections are drawn in: offsets along x from its centre, elevations along y.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class SectionView : Entity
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
