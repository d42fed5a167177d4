/*
 * Renames a layer group of the current map as a workflow step. SubExecute first checks that Group
 * names an existing group. When NewName is given, it renames the group to NewName under a lock on
 * the active document. It then writes the group's final name back into NewName, so later
 * activities can read it. Both values are kept through workflow dependency properties rather than
 * fields.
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
    /// Renames a layer group of the current map.
    /// </summary>
    [Description("Renames a layer group of the current map.")]
    public class ChangeGroupProperties : MapSequence
    {
        /// <summary>
        /// Backing key for Group; the Group accessors read and write through GetValue and SetValue
        /// on this key.
        /// </summary>
        public static DependencyProperty GroupProperty = DependencyProperty.Register("Group", typeof(string), typeof(ChangeGroupProperties));

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("Group")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Group
        {
            get { return ((string)(base.GetValue(GroupProperty))); }
            set { base.SetValue(GroupProperty, value); }
        }

        /// <summary>
        /// NewName is read as input and then overwritten as output by SubExecute.
        /// </summary>
        public static DependencyProperty NewNameProperty = DependencyProperty.Register("NewName", typeof(string), typeof(ChangeGroupProperties));

        [MapCategory("Required Input/Output Parameters")]
        [MapWorkflowDisplayName("NewName")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string NewName
        {
            get { return ((string)(base.GetValue(NewNameProperty))); }
            set { base.SetValue(NewNameProperty, value); }
        }

        public ChangeGroupProperties()
        {
            this.Name = "ChangeGroupProperties";
            this.DisplayName = LocalizedStrings.GetString("ChangeGroupProperties");
        }

        /// <summary>
        /// NewName is written back with the group's name, renamed or not.
        /// </summary>
        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            base.SubExecute(executionContext);
            // A null or empty Group is rejected before the map is read, with a message distinct
            // from the unknown-group one.
            if (string.IsNullOrEmpty(Group))
                throw new ApplicationException(LocalizedStrings.GetString("GroupNameNotSet"));
            MgLayerGroupCollection groups = AcMapMap.GetCurrentMap().GetLayerGroups();
            if (!groups.Contains(Group))
                throw new ApplicationException(LocalizedStrings.GetString("GroupNotExist"));
            MgLayerGroup group = groups.GetItem(Group);
            // The using block releases the document lock when it ends, even if the rename throws.
            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                // An empty NewName leaves the group as it is; e.g. Group "Roads" with NewName ""
                // ends with NewName set to "Roads".
                if (!string.IsNullOrEmpty(NewName))
                    group.Name = NewName;
            }
            NewName = group.Name;
        }
    }
}
