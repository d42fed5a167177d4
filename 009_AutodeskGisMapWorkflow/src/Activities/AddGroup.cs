/*
 * Adds a named layer group to the current map as a workflow activity, and offers designer verbs
 * that append follow-on activities for that group. The group name is a dependency property so it
 * can be bound. InitializeValidation marks it required at design time, and SubExecute checks it
 * again at run time. At run time the activity reads the current map's layer groups and does
 * nothing if the name already exists. Otherwise it creates the group while the active document is
 * locked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Workflow.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Resources;

using Autodesk.Gis.Map.Workflow.ComponentModel;
using Autodesk.Gis.Map.Workflow.Resource;
using Autodesk.Gis.Map.Workflow.Services;
using Autodesk.Gis.Map.Platform;

namespace Autodesk.Gis.Map.Workflow.Activities
{
    /// <summary>
    /// Group Activity
    /// </summary>
    [ToolboxItem(typeof(Autodesk.Gis.Map.Workflow.Activities.AddGroupToolboxItem))]
    [ToolboxBitmap(typeof(AddGroup), "Resources.Add_Group.ico")]
    [ActivityValidator(typeof(ComponentModel.MapPropertyValidator))]
    [Designer(typeof(Autodesk.Gis.Map.Workflow.ComponentModel.DefaultMapActivityDesigner), typeof(System.ComponentModel.Design.IDesigner))]
    [Description("Adds a group for map layers")]
    public class AddGroup : Autodesk.Gis.Map.Workflow.ComponentModel.MapSequence
    {
        /// <summary>
        /// constructor
        /// </summary>
        public AddGroup()
        {
            InitializeComponent();
            this.DisplayName = LocalizedStrings.GetString("AddGroup");
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.Name = "AddGroup";
            this.CanModifyActivities = false;
        }

        /// <summary>
        /// specifies the name of the group to be added
        /// </summary>
        public static DependencyProperty GroupNameProperty = DependencyProperty.Register("GroupName", typeof(string), typeof(AddGroup));
        [MapWorkflowDescription("GroupName")]
        [MapWorkflowDisplayName("GroupName")]
        [MapCategory("Required Input/Output Parameters")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [BindingRules(typeof(string), "Group")]
        [MapWorkflowOutputDisplayName("Group")]
        [BindEditorProperty(true, false, true)]
        public string GroupName
        {
            get
            {
                // The value comes from the dependency property store, so when GroupName is bound,
                // SubExecute sees the bound value.
                return (string)GetValue(GroupNameProperty);
            }
            set
            {
                SetValue(GroupNameProperty, value);
            }
        }

        /// <summary>
        /// validation initialization
        /// </summary>
        protected override void InitializeValidation()
        {
            // One rule group that marks GroupName as a required string; its message is the same
            // one SubExecute throws when the name is empty at run time.
            ActivityValidationItems rules = new ActivityValidationItems();
            rules.Items.Add(new ActivityValidationItem("GroupName", typeof(string), LocalizedStrings.GetString("GroupNameNotSet")));

            validationInfo.RequiredProperties.Add(rules);

            base.InitializeValidation();
        }

        /// <summary>
        /// subexecute method
        /// </summary>
        /// <param name="executionContext"></param>
        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            // The collection is fetched before the name is checked, so a current map must be
            // available even on the path that ends in the exception below.
            OSGeo.MapGuide.MgLayerGroupCollection groupCol = AcMapMap.GetCurrentMap().GetLayerGroups();

            if (!string.IsNullOrEmpty(GroupName))
            {
                // A duplicate is not an error: if the map already has a group named, for example,
                // Roads, the step finishes without changing anything.
                if (!groupCol.Contains(GroupName))
                {
                    // AutoCAD needs the active document locked while the map is changed; the using
                    // block releases the lock even if Add throws.
                    using (Autodesk.AutoCAD.ApplicationServices.DocumentLock docLock = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument())
                    {
                        AcMapLayerGroup newGroup = new AcMapLayerGroup(GroupName);
                        groupCol.Add(newGroup);
                    }
                }
            }
            else
            {
                // Null or empty names fail the activity here, because a binding can leave
                // GroupName unset even after design-time validation has passed.
                throw new System.ApplicationException(LocalizedStrings.GetString("GroupNameNotSet"));
            }
 
        }

        /// <summary>
        /// Verbs for group activity
        /// </summary>
        /// <returns></returns>
        public override List<ActivityDesignerVerb> GetVerbs()
        {
            List<ActivityDesignerVerb> verbs = base.GetVerbs();

            // Appends two verbs to the base list; each one inserts a follow-on activity that works
            // with this group.
            AddVerbsHelper(verbs, LocalizedStrings.GetString("ChangeGroupProperties"), typeof(ChangeGroupProperties), new EventHandler(OnChangeGroupProperties));
            AddVerbsHelper(verbs, LocalizedStrings.GetString("RemoveGroup"), typeof(RemoveGroup), new EventHandler(OnRemoveGroup));

            return verbs;
        }

        private void OnChangeGroupProperties(object sender, EventArgs e)
        {
            // Hands AddAndBindMapActivity the localized title, the string form of
            // GroupNameProperty and the target's GroupProperty, tying the new
            // ChangeGroupProperties step's group input to this activity's group name.
            AddAndBindMapActivity<ChangeGroupProperties>(LocalizedStrings.GetString("ChangeGroupProperties"), GroupNameProperty.ToString(), ChangeGroupProperties.GroupProperty);
        }

        private void OnRemoveGroup(object sender, EventArgs e)
        {
            // Same pairing as above, for a RemoveGroup step.
            AddAndBindMapActivity<RemoveGroup>(LocalizedStrings.GetString("RemoveGroup"), GroupNameProperty.ToString(), RemoveGroup.GroupProperty);
        }
    }
}                       
