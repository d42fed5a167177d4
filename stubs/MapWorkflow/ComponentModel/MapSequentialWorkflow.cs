// Stand-in for the host GIS layer's workflow framework: a workflow of map activities.
using System;
using System.Workflow.Activities;
using Autodesk.Gis.Map.Workflow.Resource;

namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    public class MapSequentialWorkflow : SequentialWorkflowActivity
    {
        /// <summary>The name that stands for the map's top level, where a layer is in no group.</summary>
        public const string RootGroupName = "Root Group";

        public static bool IsRootGroup(string group)
        {
            return string.Equals(group, RootGroupName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(group, LocalizedStrings.GetString("RootGroup"), StringComparison.OrdinalIgnoreCase);
        }
    }
}
