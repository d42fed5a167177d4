/*
 * Wraps one Civil flow segment with a back reference to the FlowPath that produced it, exposing
 * TR-55 travel-time inputs and computed results. Every setter raises the parent catchment to write
 * mode through ParentFlowPath.Catchment.TheCatchment, assigns the value on the segment, lowers the
 * catchment again, and returns this so calls can chain. Two static dictionaries map enum values to
 * localized resource strings, and the FlowType and SurfaceType query nodes return those strings.
 * String setters parse enum names without regard to case, so an unknown name throws before the
 * catchment is reopened.
 */
using System;
using Autodesk.DesignScript.Runtime;
using System.Collections.Generic;
using CivilDb = Autodesk.Civil.DatabaseServices;
using System.Collections.Immutable;

using Autodesk.Civil.DynamoNodes.Resources;
using Dynamo.Graph.Nodes;

namespace Autodesk.Civil.DynamoNodes
{
    public class FlowSegment
    {
        internal CivilDb.FlowSegment TheFlowSegment;

        internal FlowPath ParentFlowPath;

        internal FlowSegment(CivilDb.FlowSegment segment, FlowPath flowPath)
        {
            TheFlowSegment = segment;

            ParentFlowPath = flowPath;
        }

        public double CrossSectionalArea => TheFlowSegment.CrossSectionArea;

        /// <summary>
        /// The segment has no open mode of its own, so write access is taken on the owning
        /// catchment around the assignment.
        /// </summary>
        public FlowSegment SetCrossSectionalArea(double crossSectionalArea)
        {
            ParentFlowPath.Catchment.TheCatchment.UpgradeOpen();
            TheFlowSegment.CrossSectionArea = crossSectionalArea;
            ParentFlowPath.Catchment.TheCatchment.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Keys are typed as object, so lookups box the enum value; boxed enums compare by type and
        /// value, so any listed member is found. A member missing from the table throws
        /// KeyNotFoundException in FlowType.
        /// </summary>
        public static readonly ImmutableDictionary<object, string> FlowSegmentTypeDictionary = ImmutableDictionary.CreateRange(new[]
        {
            KeyValuePair.Create<object, string>(CivilDb.TR55FlowSegmentType.Channelized, Resources.Resources.FLOWSEGMENTTYPE_FLOW_TYPE_CHANNEL),
            KeyValuePair.Create<object, string>(CivilDb.TR55FlowSegmentType.ShallowConcentrate, Resources.Resources.FLOWSEGMENTTYPE_FLOW_TYPE_SHALLOWCONC),
            KeyValuePair.Create<object, string>(CivilDb.TR55FlowSegmentType.Sheet, Resources.Resources.FLOWSEGMENTTYPE_FLOW_TYPE_SHEET)
        });

        /// <summary>
        /// Covers eight shallow-flow surface types, and SurfaceType indexes into this table the
        /// same way.
        /// </summary>
        public static readonly ImmutableDictionary<object, string> SurfaceTypeDictionary = ImmutableDictionary.CreateRange(new[]
        {
            KeyValuePair.Create<object, string>(CivilDb.ShallowFlowSurfaceType.Paved, Resources.Resources.SHALLOWFLOWSURFACETYPE_PAVED),
            KeyValuePair.Create<object, string>(CivilDb.ShallowFlowSurfaceType.Unpaved, Resources.Resources.SHALLOWFLOWSURFACETYPE_UNPAVED),
            KeyValuePair.Create<object, string>(CivilDb.ShallowFlowSurfaceType.GrassedWaterway, Resources.Resources.SHALLOWFLOWSURFACETYPE_GRASSEDWATERWAY),
            KeyValuePair.Create<object, string>(CivilDb.ShallowFlowSurfaceType.NearlyBare, Resources.Resources.SHALLOWFLOWSURFACETYPE_NEARLYBARE),
            KeyValuePair.Create<object, string>(CivilDb.ShallowFlowSurfaceType.CultivatedStraightRows, Resources.Resources.SHALLOWFLOWSURFACETYPE_CULTIVATEDSTRAIGHTROWS),
            KeyValuePair.Create<object, string>(CivilDb.ShallowFlowSurfaceType.ShortGrassPasture, Resources.Resources.SHALLOWFLOWSURFACETYPE_SHORTGRASSPASTURE),
            KeyValuePair.Create<object, string>(CivilDb.ShallowFlowSurfaceType.Woodland, Resources.Resources.SHALLOWFLOWSURFACETYPE_WOODLAND),
            KeyValuePair.Create<object, string>(CivilDb.ShallowFlowSurfaceType.ForestHeavyLitter, Resources.Resources.SHALLOWFLOWSURFACETYPE_FOREST_HEAVYLITTER)
        });

        [NodeCategory("Query")]
        [MultiReturn(["Flow Type", "Description"])]
        public Dictionary<string, string> FlowType()
        {
            // The keys must match the MultiReturn names exactly, because Dynamo uses them to split
            // the result into output ports.
            return new Dictionary<string, string>()
            {
                {"Flow Type", TheFlowSegment.FlowType.ToString() },
                {"Description", FlowSegmentTypeDictionary[TheFlowSegment.FlowType]}
            };
        }

        public FlowSegment SetFlowType(string flowType)
        {
            ParentFlowPath.Catchment.TheCatchment.UpgradeOpen();
            // The flow type is changed through SetFlowType rather than by assigning a property,
            // with the parsed enum passed in.
            TheFlowSegment.SetFlowType((CivilDb.TR55FlowSegmentType)Enum.Parse(typeof(CivilDb.TR55FlowSegmentType), flowType, true));
            ParentFlowPath.Catchment.TheCatchment.DowngradeOpen();
            return this;
        }

        public double Length => TheFlowSegment.Length;


        public double? ManningsRoughness => TheFlowSegment.ManningRoughness;

        public FlowSegment SetManningsRoughness(double roughness)
        {
            ParentFlowPath.Catchment.TheCatchment.UpgradeOpen();
            TheFlowSegment.ManningRoughness = roughness;
            ParentFlowPath.Catchment.TheCatchment.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Converts the segment's Index to a count from one, so Index 0 gives Number 1.
        /// </summary>
        public int Number => TheFlowSegment.Index + 1;

        public double? Rainfall2yr24hr => TheFlowSegment.Rainfall2yr24hr;

        public FlowSegment SetRainfall2yr24hr(double intensity)
        {
            ParentFlowPath.Catchment.TheCatchment.UpgradeOpen();
            TheFlowSegment.Rainfall2yr24hr = intensity;
            ParentFlowPath.Catchment.TheCatchment.DowngradeOpen();

            return this;
        }

        public double Slope => TheFlowSegment.Slope;

        public FlowSegment SetSlope(double slope)
        {
            ParentFlowPath.Catchment.TheCatchment.UpgradeOpen();
            TheFlowSegment.Slope = slope;
            ParentFlowPath.Catchment.TheCatchment.DowngradeOpen();

            return this;
        }

        [NodeCategory("Query")]
        [MultiReturn(["Surface Type", "Description"])]
        public Dictionary<string, string> SurfaceType()
        {
            // Description comes from SurfaceTypeDictionary, so a surface type missing from that
            // table throws here.
            return new Dictionary<string, string>()
            {
                {"Surface Type", TheFlowSegment.SurfaceType.ToString() },
                {"Description", SurfaceTypeDictionary[TheFlowSegment.SurfaceType]}
            };
        }
        public FlowSegment SetSurfaceType(string surfaceType)
        {
            ParentFlowPath.Catchment.TheCatchment.UpgradeOpen();
            // Case-insensitive parse, so "paved" and "Paved" both select
            // ShallowFlowSurfaceType.Paved.
            TheFlowSegment.SurfaceType = (CivilDb.ShallowFlowSurfaceType)Enum.Parse(typeof(CivilDb.ShallowFlowSurfaceType), surfaceType, true);
            ParentFlowPath.Catchment.TheCatchment.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// TravelTime and Velocity are read-only and have no setters here.
        /// </summary>
        public double TravelTime => TheFlowSegment.TravelTime;

        public double Velocity => TheFlowSegment.Velocity;

        public double WettedPerimeter => TheFlowSegment.WettedPerimeter;

        public FlowSegment SetWettedPerimeter(double wettedPerimeter)
        {
            ParentFlowPath.Catchment.TheCatchment.UpgradeOpen();
            TheFlowSegment.WettedPerimeter = wettedPerimeter;
            ParentFlowPath.Catchment.TheCatchment.DowngradeOpen();

            return this;
        }


        public override string ToString()
        {
            // Length is formatted to three decimals, for example 12.3456 becomes 12.346.
            return $"FlowSegment(Type = {TheFlowSegment.FlowType}, Length = {Length:F3})";
        }
    }
}
