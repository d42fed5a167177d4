// Stand-in for the civil layer's COM interop: an alignment, wrapping the drawing alignment object.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccAlignment : AeccEntity, IAeccAlignment
    {
        public AeccAlignment(ObjectId id) : base(id)
        {
            if (!(Read() is Alignment))
                throw new ArgumentException("The object is not an alignment.", nameof(id));
        }

        private Alignment Alignment => (Alignment)Read();

        public override string Name
        {
            get => Alignment.Name;
            set => ((Alignment)Write()).Name = value;
        }

        public string Description
        {
            get => Alignment.Description;
            set => ((Alignment)Write()).Description = value;
        }

        public string DisplayName => Alignment.Name;

        public double StartingStation => Alignment.StartingStation;

        public double EndingStation => Alignment.EndingStation;

        public double Length => Alignment.Length;

        /// <summary>The design speed (km/h or mph, by the drawing units); 0 where none is set.</summary>
        public double DesignSpeed
        {
            get => Alignment.DesignSpeed;
            set => ((Alignment)Write()).DesignSpeed = value;
        }

        public void PointLocation(double station, double offset, out double easting, out double northing)
        {
            easting = 0;
            northing = 0;
            Alignment.PointLocation(station, offset, ref easting, ref northing);
        }

        public void StationOffset(double easting, double northing, ref double station, ref double offset)
        {
            Alignment.StationOffset(easting, northing, ref station, ref offset);
        }

        public string GetStationStringWithEquations(double station) => Alignment.GetStationStringWithEquations(station);

        /// <summary>
        /// The stations of the kind asked for, in station order: the geometry points (start, end and
        /// each tangent-tangent point), the PI points, and major/minor stations at the intervals given
        /// (an interval of 0 gives none).
        /// </summary>
        public AeccAlignmentStations GetStations(AeccStationType stationType, double majorInterval, double minorInterval)
        {
            var alignment = Alignment;
            var stations = new System.Collections.Generic.List<AeccAlignmentStation>();
            bool all = stationType == AeccStationType.aeccAll;
            AeccAlignmentStation At(double station, AeccStationType type, AeccGeometryPointType pointType)
            {
                double e = 0, n = 0;
                alignment.PointLocation(station, 0, ref e, ref n);
                return new AeccAlignmentStation(station, e, n, type, pointType);
            }
            var entities = alignment.Entities;
            if (all || stationType == AeccStationType.aeccGeometryPoint || stationType == AeccStationType.aeccPIPoint)
            {
                for (int i = 0; i < entities.Count; i++)
                {
                    var curve = (AlignmentCurve)entities[i];
                    if (i == 0 && (all || stationType == AeccStationType.aeccGeometryPoint))
                        stations.Add(At(curve.StartStation, AeccStationType.aeccGeometryPoint, AeccGeometryPointType.aeccBegOfAlign));
                    // Every junction between two entities is typed aeccTanTan here, whatever the
                    // entities are, whereas Civil 3D types it by its neighbours, such as
                    // aeccTanCurve or aeccCurveSpiral.
                    if (i + 1 < entities.Count)
                    {
                        if (all || stationType == AeccStationType.aeccGeometryPoint)
                            stations.Add(At(curve.EndStation, AeccStationType.aeccGeometryPoint, AeccGeometryPointType.aeccTanTan));
                        if (all || stationType == AeccStationType.aeccPIPoint)
                            stations.Add(At(curve.EndStation, AeccStationType.aeccPIPoint, AeccGeometryPointType.aeccPI));
                    }
                    else if (all || stationType == AeccStationType.aeccGeometryPoint)
                    {
                        stations.Add(At(curve.EndStation, AeccStationType.aeccGeometryPoint, AeccGeometryPointType.aeccEndOfAlign));
                    }
                }
            }
            void Every(double interval, AeccStationType type)
            {
                if (interval <= 0 || !(all || stationType == type))
                    return;
                double first = Math.Ceiling(alignment.StartingStation / interval) * interval;
                for (double s = first; s <= alignment.EndingStation + 1e-9; s += interval)
                    stations.Add(At(s, type, AeccGeometryPointType.aeccInvalidSuper));
            }
            Every(majorInterval, AeccStationType.aeccMajor);
            Every(minorInterval, AeccStationType.aeccMinor);
            stations.Sort((a, b) => a.Station.CompareTo(b.Station));
            return new AeccAlignmentStations(stations);
        }
    }
}
