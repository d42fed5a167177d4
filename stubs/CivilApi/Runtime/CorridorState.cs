// Stand-in for the civil layer: the state the corridor engine hands a subassembly while it draws one station.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.Runtime
{
    public class CorridorState
    {
        /// <summary>Step, in drawing units of offset, used to walk and sample a surface across the alignment.</summary>
        private const double SampleStep = 0.5;

        /// <summary>How far out a slope line is followed before it counts as never meeting the surface.</summary>
        private const double SearchLength = 1000.0;

        public CorridorMode Mode { get; set; } = CorridorMode.Design;

        public double CurrentStation { get; set; }
        public double CurrentOffset { get; set; }
        public double CurrentElevation { get; set; }

        public ObjectId CurrentAlignmentId { get; set; }
        public ObjectId CurrentProfileId { get; set; }
        public ObjectId CurrentBaselineId { get; set; }
        public bool CurrentAlignmentIsOffsetAlignment { get; set; }
        public bool CurrentAssemblyOffsetIsFixed { get; set; }
        public double CurrentAssemblyFixedOffset { get; set; }
        public double CurrentAssemblyFixedElevation { get; set; }

        public double CurrentRegionStartStation { get; set; }
        public double CurrentRegionEndStation { get; set; }

        /// <summary>The subassembly's parameters, as the corridor holds them, by name.</summary>
        public ParamValueCollection<double> ParamsDouble { get; } = new ParamValueCollection<double>();
        public ParamValueCollection<int> ParamsLong { get; } = new ParamValueCollection<int>();
        public ParamValueCollection<string> ParamsString { get; } = new ParamValueCollection<string>();
        public ParamValueCollection<bool> ParamsBool { get; } = new ParamValueCollection<bool>();
        public ParamPointCollection ParamsPoint { get; } = new ParamPointCollection();

        /// <summary>The targets the subassembly names, and what the corridor maps each to.</summary>
        public ParamValueCollection<ParamLogicalNameType> ParamsLogicalName { get; } = new ParamValueCollection<ParamLogicalNameType>();
        public ParamValueCollection<ObjectId> ParamsSurface { get; } = new ParamValueCollection<ObjectId>();
        public ParamValueCollection<WidthOffsetTarget> ParamsOffsetTarget { get; } = new ParamValueCollection<WidthOffsetTarget>();
        public ParamValueCollection<SlopeElevationTarget> ParamsElevationTarget { get; } = new ParamValueCollection<SlopeElevationTarget>();

        /// <summary>What the subassembly draws at the current station.</summary>
        public AppliedSubassembly CurrentAppliedSubassembly { get; set; } = new AppliedSubassembly();

        /// <summary>
        /// Where a line from the point, at the slope (rise over run), toward the right or left
        /// first meets the surface; null when it does not within the search length.
        /// </summary>
        public IPoint IntersectSurface(ObjectId surfaceId, ObjectId alignmentId, IPoint from, bool toRight, double slope)
        {
            double direction = toRight ? 1.0 : -1.0;
            Func<double, double> gap = run =>
                from.Elevation + slope * run - SurfaceElevation(surfaceId, alignmentId, from.Station, from.Offset + direction * run);

            double start = 0.0;
            double startGap;
            try { startGap = gap(start); }
            catch (PointNotOnEntityException) { return null; }
            for (double run = SampleStep; run <= SearchLength; run += SampleStep)
            {
                double runGap;
                try { runGap = gap(run); }
                catch (PointNotOnEntityException) { return null; }
                if (startGap == 0.0 || Math.Sign(runGap) != Math.Sign(startGap))
                {
                    double low = start, high = run;
                    if (startGap == 0.0)
                        high = low;
                    for (int i = 0; i < 60 && high - low > 1e-10; i++)
                    {
                        double middle = (low + high) / 2;
                        if (Math.Sign(gap(middle)) == Math.Sign(startGap))
                            low = middle;
                        else
                            high = middle;
                    }
                    double hit = (low + high) / 2;
                    return new PointInMem { Station = from.Station, Offset = from.Offset + direction * hit, Elevation = from.Elevation + slope * hit };
                }
                start = run;
                startGap = runGap;
            }
            return null;
        }

        /// <summary>
        /// The surface between the two points' offsets at their station, as straight links between
        /// samples taken every sample step; throws CivilException where the surface does not reach.
        /// </summary>
        public SampledSectionLinkCollection SampleSection(ObjectId surfaceId, ObjectId alignmentId, IPoint start, IPoint end)
        {
            var links = new SampledSectionLinkCollection();
            double length = end.Offset - start.Offset;
            int count = Math.Max(1, (int)Math.Ceiling(Math.Abs(length) / SampleStep));
            double previousOffset = start.Offset;
            double previousElevation = start.Elevation;
            try
            {
                for (int i = 1; i <= count; i++)
                {
                    double offset = i == count ? end.Offset : start.Offset + length * i / count;
                    double elevation = i == count ? end.Elevation : SurfaceElevation(surfaceId, alignmentId, start.Station, offset);
                    links.Add(new SampledSectionLink(previousOffset, previousElevation, offset, elevation));
                    previousOffset = offset;
                    previousElevation = elevation;
                }
            }
            catch (PointNotOnEntityException ex)
            {
                throw new CivilException(ex.Message);
            }
            return links;
        }

        private static double SurfaceElevation(ObjectId surfaceId, ObjectId alignmentId, double station, double offset)
        {
            var tm = HostApplicationServices.WorkingDatabase.TransactionManager;
            var surface = (Surface)tm.GetObject(surfaceId, OpenMode.ForRead);
            var alignment = (Alignment)tm.GetObject(alignmentId, OpenMode.ForRead);
            double x = 0, y = 0;
            alignment.PointLocation(station, offset, ref x, ref y);
            return surface.FindElevationAtXY(x, y);
        }
    }
}
