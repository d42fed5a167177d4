/*
 * Wraps a Civil flow path together with the Catchment wrapper it came from. It exposes the path's
 * points as a Dynamo PolyCurve, its segments as FlowSegment wrappers, and lookups over those
 * segments. Length and time of concentration are read from the parent catchment rather than from
 * the path object. Every read of FlowSegments builds new wrappers that point back to this
 * FlowPath, and the segments use that link to reach the catchment when they write.
 */
using System;
using Autodesk.DesignScript.Runtime;
using AcTransaction = Autodesk.AutoCAD.DatabaseServices.Transaction;
using AcGeometry = Autodesk.AutoCAD.Geometry;

using Autodesk.AutoCAD.DynamoNodes;

using Dynamo.Graph.Nodes;
using DynGeometry = Autodesk.DesignScript.Geometry;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using CivilDb = Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using System.Linq;

namespace Autodesk.Civil.DynamoNodes
{
    public class FlowPath
    {
        internal CivilDb.FlowPath TheFlowPath;

        internal Catchment ParentCatchment;

        internal FlowPath(CivilDb.FlowPath path, Catchment catchment)
        {
            TheFlowPath = path;
            ParentCatchment = catchment;
        }

        public Catchment Catchment => ParentCatchment;

        public DynGeometry.PolyCurve PolyCurve
        {
            get
            {
                var points = TheFlowPath.GetPath();

                var _points = new List<DynGeometry.Point>();

                foreach (AcGeometry.Point3d p in points)
                    _points.Add(p.ToDyn());

                // The false argument leaves the curve open, joining the path points in order
                // without closing back to the start.
                return DynGeometry.PolyCurve.ByPoints(_points, false);
            }
        }

        public IList<FlowSegment> FlowSegments
        {
            get
            {
                var fss = new List<FlowSegment>();

                // Segments are fetched by index from 0 to FlowSegmentCount minus 1, so the list
                // keeps the path's segment order.
                for (int i = 0; i < TheFlowPath.FlowSegmentCount; i++)
                {
                    fss.Add(new FlowSegment(TheFlowPath.GetFlowSegmentAt(i), this));
                }

                return fss;
            }
        }

        /// <summary>
        /// Accepts 0 to Length inclusive and returns the first segment whose running length total
        /// is strictly greater than the input. With segment lengths 10, 20 and 5, an input of 15
        /// returns the second segment, and an input of exactly 10 also falls into the second. An
        /// input equal to the full total matches no segment and returns null.
        /// </summary>
        public FlowSegment FlowSegmentAtLength(double length)
        {
            ArgumentOutOfRangeException.ThrowIfLessThan(length, 0, paramName: nameof(length));
            ArgumentOutOfRangeException.ThrowIfGreaterThan(length, Length, paramName: nameof(length));

            double temp = 0;

            foreach (var segment in FlowSegments)
            {
                temp += segment.Length;

                if (length < temp) return segment;
            }

            return null;
        }

        public IList<FlowSegment> FlowSegmentsByType(string flowType)
        {
            // Parsing ignores case, and an unrecognized name throws ArgumentException before any
            // filtering happens.
            var ft = (CivilDb.TR55FlowSegmentType) Enum.Parse(typeof(CivilDb.TR55FlowSegmentType), flowType, true);

            return FlowSegments.Where(type => type.TheFlowSegment.FlowType == ft).ToList();
        }

        /// <summary>
        /// Taken from the catchment's FlowPathLength, which FlowSegmentAtLength uses as its upper
        /// bound.
        /// </summary>
        public double Length => ParentCatchment.TheCatchment.FlowPathLength;

        public double TimeOfConcentration => ParentCatchment.TimeOfConcentration;


        public override string ToString()
        {
            return $"FlowPath(Length = {Length:F3}, Time of Concentration = {TimeOfConcentration:F3})";
        }
    }
}
