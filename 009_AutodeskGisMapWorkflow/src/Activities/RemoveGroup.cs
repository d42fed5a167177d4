/*
 * Deletes a layer group from the current map without deleting its layers. Under a document lock,
 * each layer whose Group is the target group is detached first. Only then is the group removed
 * from the group collection, so those layers end at the top level.
 */
using System;
using System.ComponentModel;
using System.Workflow.ComponentModel;
using Autodesk.Gis.Map.Platform;
using Autodesk.Gis.Map.Workflow.ComponentModel;
using Autodesk.Gis.Map.Workflow.Resource;
using OSGeo.MapGuide;

namespace Autodesk.Gis.Map.Workflow.Activities
{
    /// <summary>
    /// Removes a layer group from the current map; its layers move to the top level.
    /// </summary>
    [Description("Removes a layer group from the current map; its layers move to the top level.")]
    public class RemoveGroup : MapSequence
    {
        public static DependencyProperty GroupProperty = DependencyProperty.Register("Group", typeof(string), typeof(RemoveGroup));

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("Group")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Group
        {
            get { return ((string)(base.GetValue(GroupProperty))); }
            set { base.SetValue(GroupProperty, value); }
        }

        public RemoveGroup()
        {
            this.Name = "RemoveGroup";
            this.DisplayName = LocalizedStrings.GetString("RemoveGroup");
        }

        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            base.SubExecute(executionContext);
            // A null or empty Group gives GroupNameNotSet; a name not in the collection gives
            // GroupNotExist.
            if (string.IsNullOrEmpty(Group))
                throw new ApplicationException(LocalizedStrings.GetString("GroupNameNotSet"));
            AcMapMap map = AcMapMap.GetCurrentMap();
            MgLayerGroupCollection groups = map.GetLayerGroups();
            if (!groups.Contains(Group))
                throw new ApplicationException(LocalizedStrings.GetString("GroupNotExist"));
            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                MgLayerGroup group = groups.GetItem(Group);
                // Every layer of the map is checked, not only those listed under the group, so
                // each layer pointing at the group is detached.
                foreach (MgLayerBase layer in map.GetLayers())
                {
                    if (layer.Group == group)
                        layer.Group = null;
                }
                // The group is removed only after its layers are cleared, so no layer is left
                // referring to a removed group.
                groups.Remove(group);
            }
        }
    }
}
