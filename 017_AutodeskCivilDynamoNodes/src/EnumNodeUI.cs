/*
 * Defines Dynamo drop-down nodes for Civil 3D, each of which outputs one chosen option. Nodes that
 * derive from EnumBase take their choices from a fixed lookup table, a static member of a Civil
 * node class. Nodes that derive from ListBase fill a sorted list with the names of objects of one
 * database class, returned by Selection.GetCivilObjectNames. In both kinds, Dynamo calls
 * PopulateItemsCore with the current selection, and the override sets the data source before
 * handing off to the base implementation, which returns the SelectionState. Every node has a
 * parameterless constructor and a JSON constructor, and both pass the same output name to the
 * base.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Runtime;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;

namespace Autodesk.Civil.DynamoNodes
{
    #region Alignment

    /// <summary>
    /// The NodeName, NodeCategory and NodeDescription attributes decide where and how Dynamo lists
    /// the node in its library. The description is a resource key looked up in the Resources type
    /// rather than literal text, so a renamed key must match an entry there.
    /// </summary>
    [NodeName("Choose Alignment Type")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Alignment")]
    [NodeDescription("NODE_DESCRIPTION_ALIGNMENT_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumAlignmentType : EnumBase
    {
        /// <summary>
        /// This is the output name handed to the base by both constructors. Keeping it in one
        /// constant means a node placed fresh and a node reloaded from a saved graph pass the same
        /// name.
        /// </summary>
        private const string OutputName = "Alignment Type";

        /// <summary>
        /// This constructor is used when a user places a new node. Only the output name is
        /// supplied, with no existing ports.
        /// </summary>
        public EnumAlignmentType() : base(OutputName)
        {
        }

        /// <summary>
        /// Because of this attribute, Newtonsoft.Json uses this constructor when reading a saved
        /// graph, passing in the ports recorded in the file. Without the attribute the serializer
        /// would prefer the public parameterless constructor, and the saved ports would not be
        /// handed over.
        /// </summary>
        [JsonConstructor]
        public EnumAlignmentType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        /// <summary>
        /// Dynamo calls this hook to refill the drop-down. currentSelection is passed on unchanged
        /// to the base, which decides the resulting SelectionState.
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // The table is assigned before the base call so that the base runs with this node's
            // dictionary already in place. Reversing the two lines would leave the base working
            // with whatever table was set before, or none on the first refresh. The assignment
            // repeats on every refresh, but it always points at the same static dictionary.
            EnumDictionary = Alignment.AlignmentTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    /// <summary>
    /// Unlike the enum nodes, this node's choices come from a name query run on every refresh
    /// rather than from a fixed table. The list can therefore differ from one refresh to the next.
    /// </summary>
    [NodeName("Choose Alignment Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Alignment")]
    [NodeDescription("NODE_DESCRIPTION_ALIGNMENT_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListAlignmentName : ListBase
    {
        private const string OutputName = "Alignment Name";

        public ListAlignmentName() : base(OutputName)
        {
        }

        [JsonConstructor]
        public ListAlignmentName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // RXObject.GetClass turns the managed Civil Alignment type into its AutoCAD runtime
            // class, and that class is what the name query receives. The returned collection
            // replaces ItemList outright, so names from an earlier refresh do not linger.
            ItemList = Selection.GetCivilObjectNames(RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Alignment)));
            // Sorting in place makes the order independent of the order the query returns. For
            // example, names returned as C-Main, A-Ramp, B-Link are shown as A-Ramp, B-Link,
            // C-Main. An empty result stays an empty list.
            ItemList.Sort();
            // The sort must finish before this call so that the base sees the final order.
            return base.PopulateItemsCore(currentSelection);
        }
    }


    #endregion

    #region Assembly

    /// <summary>
    /// This node follows the same query-then-sort pattern as the alignment name node, but queries
    /// assemblies instead. A change to one node's sorting or filtering has to be copied to the
    /// other to keep their behaviour matched.
    /// </summary>
    [NodeName("Choose Assembly Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Assembly")]
    [NodeDescription("NODE_DESCRIPTION_ASSEMBLY_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListAssemblyName : ListBase
    {
        private const string OutputName = "Assembly Name";

        public ListAssemblyName() : base(OutputName)
        {
        }

        [JsonConstructor]
        public ListAssemblyName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // The fully qualified type name binds the query to the Civil database Assembly class.
            // That class is distinct from the unqualified Assembly, whose AssemblyTypeDictionary
            // feeds the type node below.
            ItemList = Selection.GetCivilObjectNames(RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Assembly)));
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

    /// <summary>
    /// This node lists assembly types from a fixed table, in contrast to the assembly name node
    /// above, which lists objects found in the drawing.
    /// </summary>
    [NodeName("Choose Assembly Type")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Assembly")]
    [NodeDescription("NODE_DESCRIPTION_ASSEMBLY_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumAssemblyType : EnumBase
    {
        private const string OutputName = "Assembly Type";

        public EnumAssemblyType() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumAssemblyType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = Assembly.AssemblyTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }


    #endregion

    #region Baseline Region

    /// <summary>
    /// Besides the OutputName constant passed to the base, this node also declares its output port
    /// name and description through attributes. Both the attribute and the constant say Region Lock
    /// Mode, so editing one without the other makes them disagree.
    /// </summary>
    [NodeName("Choose Region Lock Mode")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Corridor")]
    [NodeDescription("NODE_DESCRIPTION_REGION_LOCK_MODE", typeof(Resources.Resources))]
    [OutPortNames("Region Lock Mode")]
    [OutPortDescriptions("The selected Region Lock Mode")]
    [IsDesignScriptCompatible]
    public class EnumRegionLockType : EnumBase
    {
        private const string OutputName = "Region Lock Mode";

        public EnumRegionLockType() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumRegionLockType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // The lock mode table is read from BaselineRegion, although the node is catalogued
            // under the Corridor category.
            EnumDictionary = BaselineRegion.CorridorRegionLockTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    /// <summary>
    /// This node and the offset-curve node below both read from BaselineRegion, but each uses its
    /// own table, so their option lists are kept separately.
    /// </summary>
    [NodeName("Choose Curve Frequency Option")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.BaselineRegion")]
    [NodeDescription("NODE_DESCRIPTION_CURVE_FREQUENCY_OPTION", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumBaselineRegionCurveFrequencyOption : EnumBase
    {
        private const string OutputName = "Curve Frequency Option";

        public EnumBaselineRegionCurveFrequencyOption() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumBaselineRegionCurveFrequencyOption(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // This is the along-curve table. The offset-target variant below does not share it.
            EnumDictionary = BaselineRegion.CorridorAlongCurveOptionDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }


    /// <summary>
    /// This node offers the frequency options for offset target curves.
    /// </summary>
    [NodeName("Choose Offset Curve Frequency Option")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.BaselineRegion")]
    [NodeDescription("NODE_DESCRIPTION_OFFSET_CURVE_FREQUENCY_OPTION", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumBaselineRegionOffsetCurveFrequencyOption : EnumBase
    {
        private const string OutputName = "Offset Curve Frequency Option";

        public EnumBaselineRegionOffsetCurveFrequencyOption() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumBaselineRegionOffsetCurveFrequencyOption(IEnumerable<PortModel> inPorts,
            IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // The choices come from CorridorAlongOffsetTargetCurveOptionDictionary rather than
            // CorridorAlongCurveOptionDictionary. Mixing the two would put one node's options in
            // the other's list.
            EnumDictionary = BaselineRegion.CorridorAlongOffsetTargetCurveOptionDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }
    #endregion

    #region Cant Curve

    /// <summary>
    /// This node shares SuperelevationCriticalStation.AttainmentRegionTypeDictionary with the
    /// superelevation attainment node further down. Editing that table changes the choices of both
    /// nodes at once.
    /// </summary>
    [NodeName("Choose Cant Attainment Region Type")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.CantCurve")]
    [NodeDescription("NODE_DESCRIPTION_CANT_ATTAINMENT_REGION_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumCantAttainmentRegionType : EnumBase
    {
        /// <summary>
        /// This output name is identical to the superelevation attainment node's. The constants are
        /// private to each class, so they do not clash in code, but both nodes show the same label
        /// in a graph.
        /// </summary>
        private const string OutputName = "Attainment Region Type";

        public EnumCantAttainmentRegionType() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumCantAttainmentRegionType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = SuperelevationCriticalStation.AttainmentRegionTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    /// <summary>
    /// This node reads the station type choices from CantCriticalStation.CantPointDictionary, which
    /// is separate from the superelevation critical station table used later.
    /// </summary>
    [NodeName("Choose Cant Critical Station Type")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.CantCurve")]
    [NodeDescription("NODE_DESCRIPTION_CANT_CRITICAL_STATION_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumCantCriticalStationType : EnumBase
    {
        /// <summary>
        /// This label matches the superelevation critical station node's. Only the node name and
        /// category tell the two nodes apart.
        /// </summary>
        private const string OutputName = "Critical Station Type";

        public EnumCantCriticalStationType() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumCantCriticalStationType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = CantCriticalStation.CantPointDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    /// <summary>
    /// The pivot method node also reads from CantCriticalStation, but from CantPivotDictionary, so
    /// its list is independent of the station type node above.
    /// </summary>
    [NodeName("Choose Cant Pivot Method")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.CantCurve")]
    [NodeDescription("NODE_DESCRIPTION_CANT_PIVOT_METHOD", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumCantPivotMethod : EnumBase
    {
        private const string OutputName = "Pivot Method";

        public EnumCantPivotMethod() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumCantPivotMethod(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = CantCriticalStation.CantPivotDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }


    #endregion

    #region Structure

    /// <summary>
    /// The sump control choices come from the Structure class's StructureControlSumpTypeDictionary.
    /// The node name says method, while the class and resource key say type and by-type.
    /// </summary>
    [NodeName("Choose Sump Control Method")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Structure")]
    [NodeDescription("NODE_DESCRIPTION_CONTROL_SUMP_BY_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumControlSumpBy : EnumBase
    {
        private const string OutputName = "Sump Control Method";

        public EnumControlSumpBy() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumControlSumpBy(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = Structure.StructureControlSumpTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    #endregion

    #region CorridorTarget

    /// <summary>
    /// This node offers the target-to options defined in CorridorTarget.TargetToOptionDictionary.
    /// </summary>
    [NodeName("Choose Corridor Target To Option")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.CorridorTarget")]
    [NodeDescription("NODE_DESCRIPTION_CORRIDOR_TARGET_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumCorridorTargetType : EnumBase
    {
        private const string OutputName = "Target To Option";

        public EnumCorridorTargetType() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumCorridorTargetType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = CorridorTarget.TargetToOptionDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    #endregion

    #region Flow Segment

    /// <summary>
    /// This node and the surface type node below both draw from FlowSegment, but each uses its own
    /// dictionary.
    /// </summary>
    [NodeName("Choose Flow Segment Type")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.FlowSegment")]
    [NodeDescription("NODE_DESCRIPTION_FLOW_SEGMENT_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumFlowSegmentType : EnumBase
    {
        /// <summary>
        /// The port name here is shorter than the node name: the node is labelled Flow Segment
        /// Type, but its output is named Flow Type.
        /// </summary>
        private const string OutputName = "Flow Type";

        public EnumFlowSegmentType() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumFlowSegmentType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = FlowSegment.FlowSegmentTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    /// <summary>
    /// The class is named for sheet flow, while the node name, category and resource key refer to
    /// flow segments in general. The table used is FlowSegment.SurfaceTypeDictionary.
    /// </summary>
    [NodeName("Choose Flow Segment Surface Type")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.FlowSegment")]
    [NodeDescription("NODE_DESCRIPTION_FLOW_SEGMENT_SURFACE_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumSheetFlowSurfaceType : EnumBase
    {
        private const string OutputName = "Surface Type";

        public EnumSheetFlowSurfaceType() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumSheetFlowSurfaceType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = FlowSegment.SurfaceTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    #endregion

    #region Hydrograph

    /// <summary>
    /// All four nodes in this region read their tables from Catchment and sit in the Catchment
    /// category, even though the region is labelled Hydrograph.
    /// </summary>
    [NodeName("Choose Hydrograph Shape Type")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Catchment")]
    [NodeDescription("NODE_DESCRIPTION_HYDROGRAPH_SHAPE_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumHydrographShapeType : EnumBase
    {
        private const string OutputName = "Shape Type";

        public EnumHydrographShapeType() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumHydrographShapeType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = Catchment.ShapeTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    /// <summary>
    /// The initial abstraction choices come from Catchment.InitialAbstractionTypeDictionary.
    /// </summary>
    [NodeName("Choose Initial Abstraction Type")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Catchment")]
    [NodeDescription("NODE_DESCRIPTION_INITIAL_ABSTRACTION_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumInitialAbstractionType : EnumBase
    {
        private const string OutputName = "Initial Abstraction Type";

        public EnumInitialAbstractionType() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumInitialAbstractionType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = Catchment.InitialAbstractionTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    /// <summary>
    /// The runoff method choices come from Catchment.RunoffMethodDictionary.
    /// </summary>
    [NodeName("Choose Runoff Method")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Catchment")]
    [NodeDescription("NODE_DESCRIPTION_RUNOFF_METHOD", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumRunoffMethod : EnumBase
    {
        private const string OutputName = "Runoff Method";

        public EnumRunoffMethod() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumRunoffMethod(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = Catchment.RunoffMethodDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    /// <summary>
    /// The time of concentration choices come from Catchment.TimeOfConcentrationMethodDictionary.
    /// The resource key abbreviates the name as TOC.
    /// </summary>
    [NodeName("Choose Time of Concentration Method")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Catchment")]
    [NodeDescription("NODE_DESCRIPTION_TOC_METHOD", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumTimeOfConcentrationMethod : EnumBase
    {
        private const string OutputName = "Time of Concentration Method";

        public EnumTimeOfConcentrationMethod() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumTimeOfConcentrationMethod(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = Catchment.TimeOfConcentrationMethodDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }


    #endregion




    #region Pipe

    /// <summary>
    /// This node lists flow direction methods from Pipe.FlowDirectionMethodTypeDictionary and
    /// outputs the choice under the Flow Direction Method port name.
    /// </summary>
    [NodeName("Choose Pipe Flow Direction Method")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Pipe")]
    [NodeDescription("NODE_DESCRIPTION_PIPE_FLOW_DIRECTION_METHOD", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumPipeFlowDirectionMethod : EnumBase
    {
        private const string OutputName = "Flow Direction Method";

        public EnumPipeFlowDirectionMethod() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumPipeFlowDirectionMethod(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = Pipe.FlowDirectionMethodTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    #endregion

    #region Superelevation Curve

    /// <summary>
    /// This node reads the same attainment table as the cant attainment node above. The two differ
    /// only in node name, class name, category and resource key.
    /// </summary>
    [NodeName("Choose Superelevation Attainment Region Type")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.SuperelevationCurve")]
    [NodeDescription("NODE_DESCRIPTION_SUPER_ATTAINMENT_REGION_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumSuperAttainmentRegion : EnumBase
    {
        /// <summary>
        /// This output name is deliberately the same string as the cant node's. Changing it here
        /// does not change the cant node's label.
        /// </summary>
        private const string OutputName = "Attainment Region Type";

        public EnumSuperAttainmentRegion() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumSuperAttainmentRegion(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = SuperelevationCriticalStation.AttainmentRegionTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    /// <summary>
    /// Unlike its cant counterpart, this node reads SuperelevationStationTypeDictionary, so the two
    /// critical station nodes offer separate lists.
    /// </summary>
    [NodeName("Choose Superelevation Critical Station Type")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.SuperelevationCurve")]
    [NodeDescription("NODE_DESCRIPTION_SUPER_CRITICAL_STATION_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumSuperCriticalStationType : EnumBase
    {
        /// <summary>
        /// This is the same label as the cant critical station node, each kept in its own private
        /// constant.
        /// </summary>
        private const string OutputName = "Critical Station Type";

        public EnumSuperCriticalStationType() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumSuperCriticalStationType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            EnumDictionary = SuperelevationCriticalStation.SuperelevationStationTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    #endregion

    #region Superelevation Critical Station

    /// <summary>
    /// This node sits in its own Superelevation Critical Station region and category. Its choices
    /// come from SuperelevationCriticalStation.SuperelevationCrossSegmentsDictionary.
    /// </summary>
    [NodeName("Choose Superelevation Cross Slope Segment")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.SuperelevationCriticalStation")]
    [NodeDescription("NODE_DESCRIPTION_SUPER_CROSS_SLOPE_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumSuperSegmentType : EnumBase
    {
        private const string OutputName = "Cross Slope Segment";

        public EnumSuperSegmentType() : base(OutputName)
        {
        }

        [JsonConstructor]
        public EnumSuperSegmentType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // As in every node here, the dictionary is set first and the base call comes last. The
            // base call's SelectionState is returned directly to Dynamo.
            EnumDictionary = SuperelevationCriticalStation.SuperelevationCrossSegmentsDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

    #endregion
}
