/*
 * A workflow activity that finds a named GIS layer in the current map and changes its visibility,
 * selectability, name, group and draw order, each only when that input asks for it. All changes
 * are made while the active document is locked. Design-time properties hold the inputs, and
 * validation requires Layer. SubExecute reads the inputs at run time and writes the layer's final
 * name back to NewName. The designer verbs add follow-up layer activities, and each one is handed
 * the NewName property together with its own layer property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using OSGeo.MapGuide;
using Autodesk.Gis.Map.Workflow.ComponentModel;
using System.ComponentModel;
using Autodesk.Gis.Map.Workflow.Resource;
using Autodesk.Gis.Map.Workflow.Services;
using Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors;
using Autodesk.Gis.Map.Workflow.TypeConverters;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Gis.Map.Platform;

namespace Autodesk.Gis.Map.Workflow.Activities
{
    [System.Drawing.ToolboxBitmap(typeof(ChangeGisLayerProperties), "Resources.ChangeGisLayerProperties.ico")]
    [ToolboxItem(typeof(ChangeGisLayerPropertiesToolboxItem))]
    [Description("Changes properties of a Gis layer")]
    public class ChangeGisLayerProperties : MapSequence
    {
 
        #region DependencyProperties

        /// <summary>
        /// Backs the Layer argument declared further down. SubExecute uses this name to look the
        /// layer up in the current map.
        /// </summary>
        public static DependencyProperty LayerProperty = DependencyProperty.Register("Layer", typeof(string), typeof(ChangeGisLayerProperties));

        #region NewName
        /// <summary>
        /// Serves as both input and output: a non-empty value renames the layer, and after
        /// execution it holds the layer's actual name.
        /// </summary>
        public static DependencyProperty NewNameProperty = DependencyProperty.Register("NewName", typeof(string), typeof(ChangeGisLayerProperties));

        [MapWorkflowDescription("LayerNewNameDes")]
        [MapWorkflowOutputDisplayName("Layer")]
        [MapWorkflowDisplayName("LayerNewName")]
        [MapCategory("Required Input/Output Parameters")]
        [BindingRules(typeof(string), "Any Category", false)]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [BindEditorProperty(true, false, true)]
        [BindingRules(typeof(string), "Layer")]
        public string NewName
        {
            get { return ((string)(base.GetValue(ChangeGisLayerProperties.NewNameProperty))); }
            set { base.SetValue(ChangeGisLayerProperties.NewNameProperty, value); }
        }
        #endregion

        #region Visibility

        /// <summary>
        /// A plain field rather than a dependency property. Only Yes or No change the layer; any
        /// other value leaves its visibility as it is.
        /// </summary>
        YesNoEnum visibility;

        [MapWorkflowDescription("LayerVisibilityDes")] 
        [MapWorkflowDisplayName("LayerVisibility")] 
        [MapCategory("Required Input Parameters")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public YesNoEnum Visibility
        {
            get { return visibility; }
            set { visibility = value; }
        }

        #endregion

        #region Selectable

        /// <summary>
        /// Same rule as visibility: Yes or No set the flag, and any other value keeps the layer's
        /// current selectability.
        /// </summary>
        YesNoEnum selectable;

        [MapWorkflowDescription("LayerSelectable")]
        [MapWorkflowDisplayName("Selectable")]
        [MapCategory("Required Input Parameters")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public YesNoEnum Selectable
        {
            get { return selectable; }
            set { selectable = value; }
        }

        #endregion

        #region DrawOrderIndex

        /// <summary>
        /// -1, set in the constructor, keeps the layer's current position. Values from 0 through
        /// the layer count minus one move the layer to that position, and SubExecute rejects
        /// anything else.
        /// </summary>
        public static DependencyProperty DrawOrderIndexProperty = DependencyProperty.Register("DrawOrderIndex", typeof(int), typeof(ChangeGisLayerProperties));

        [MapWorkflowDescription("LayerDrawOrderIndexDes")]
        [MapWorkflowDisplayName("LayerDrawOrderIndex")]
        [MapCategory("Required Input Parameters")]
        [Browsable(false), Editor(typeof(Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors.NumericUIEditor), typeof(Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors.UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int DrawOrderIndex
        {
            get { return ((int)(base.GetValue(ChangeGisLayerProperties.DrawOrderIndexProperty))); }
            set { base.SetValue(ChangeGisLayerProperties.DrawOrderIndexProperty, value); }
        }

        #endregion

        #region Group

        /// <summary>
        /// Empty leaves the layer's group alone. A root-group name detaches the layer from any
        /// group, and any other name uses that group or creates it.
        /// </summary>
        public static DependencyProperty GroupProperty = DependencyProperty.Register("Group", typeof(string), typeof(ChangeGisLayerProperties));

        [MapWorkflowDescription("LayerGroupNameDes")]
        [MapWorkflowDisplayName("Group")]
        [MapCategory("Optional Input Parameters")]
        [BindingRules(typeof(string), "Root Group", false)]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [BindEditorProperty(true, false, true)]
        [BindingRules(typeof(string), "Group")]
        public string Group
        {
            get { return ((string)(base.GetValue(ChangeGisLayerProperties.GroupProperty))); }
            set { base.SetValue(ChangeGisLayerProperties.GroupProperty, value); }
        }

        #endregion

        #endregion

        #region Arguments

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [BindEditorProperty(true, false, true)]
        [MapWorkflowDisplayName("Layer")]
        [MapCategory("Required Input Parameters")]
        [BindingRules(typeof(string), "Layer")]
        [MapWorkflowDescription("NameOfTheGisLayer")]
        public string Layer
        {
            get { return ((string)(base.GetValue(ChangeGisLayerProperties.LayerProperty))); }
            set { base.SetValue(ChangeGisLayerProperties.LayerProperty, value); }
        }

        #endregion

        #region Constructors

        public ChangeGisLayerProperties()
        {
            InitializeComponent();
            // Starts at -1 so that a newly placed activity does not reorder layers unless an index
            // is chosen.
            DrawOrderIndex = -1;
            DisplayName = LocalizedStrings.GetString("ChangeLayerProperties");
         }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.Name = "ChangeGisLayerProperties";
            this.CanModifyActivities = false;
        }

        #endregion

        #region Validation
        /// <summary>
        /// Registers Layer as a required property with the LayerNameNotSet message, then lets the
        /// base class continue its own validation setup.
        /// </summary>
        protected override void InitializeValidation()
        {
            ActivityValidationItems layerNameNotSet = new ActivityValidationItems();
            layerNameNotSet.Items.Add(new ActivityValidationItem("Layer", typeof(string), LocalizedStrings.GetString("LayerNameNotSet")));
            this.validationInfo.RequiredProperties.Add(layerNameNotSet);
            base.InitializeValidation();
        }

        #endregion

        #region Verb Handlers

        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            // Repeats the Layer check at run time, because the value can still be null or empty
            // when execution reaches here.
            if (String.IsNullOrEmpty(Layer))
            {
                throw new ApplicationException(LocalizedStrings.GetString("LayerNameNotSet"));
            }
            // Layers are looked up in whichever map is current when the activity runs; no map is
            // chosen on the activity itself.
            MgLayerCollection layers = AcMapMap.GetCurrentMap().GetLayers();
            if (!layers.Contains(Layer))
            {
                throw new ApplicationException(LocalizedStrings.GetString("LayerNotExist"));
            }
            MgLayerBase layer = layers.GetItem(Layer);
            if (null != layer)
            {
                // Holds the active document's lock while the layer is modified. Disposing the lock
                // at the end of the using block releases it even when an exception is thrown
                // inside.
                using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
                {
                    //Set Visibility
                    if (Visibility == YesNoEnum.Yes)
                    {
                        layer.SetVisible(true);
                    }
                    else if (Visibility == YesNoEnum.No)
                    {
                        layer.SetVisible(false);
                    }
                    //Set Selectable
                    if (Selectable == YesNoEnum.Yes)
                    {
                        layer.SetSelectable(true);
                    }
                    else if (Selectable == YesNoEnum.No)
                    {
                        layer.SetSelectable(false);
                    }
                    //Set New Name
                    if (!String.IsNullOrEmpty(NewName))
                    {
                        layer.SetName(NewName);
                    }
                    // Runs whether or not a rename happened, so NewName always ends up holding the
                    // layer's current name. Example: Layer = Roads with NewName empty leaves the
                    // layer named Roads and sets NewName to Roads.
                    NewName = layer.Name;

                    //Set Group
                    if (!String.IsNullOrEmpty(Group))
                    {
                        if (MapSequentialWorkflow.IsRootGroup(Group))
                        {
                            // A null group places the layer directly under the map's root.
                            layer.Group = null;
                        }
                        else
                        {
                            MgLayerGroupCollection groupsCol = AcMapMap.GetCurrentMap().GetLayerGroups();
                            if (groupsCol.Contains(Group))
                            {
                                layer.Group = groupsCol.GetItem(Group);
                            }
                            else
                            {
                                // The group is missing, so it is created with the requested name,
                                // added to the map's group collection and then assigned to the
                                // layer.
                                AcMapLayerGroup newLayerGroup = new AcMapLayerGroup(Group);
                                groupsCol.Add(newLayerGroup);
                                layer.Group = newLayerGroup;
                            }
                        }
                    }

                    //Set Draw Order Index
                    if (DrawOrderIndex >= layers.Count || -1 > DrawOrderIndex)
                    {
                        // The accepted range is -1 through Count - 1, and anything else throws
                        // here. By this point the visibility, selectability, name and group
                        // changes above have already been applied to the layer.
                        throw new ApplicationException(LocalizedStrings.GetString("InvalidDrawOrderIndex"));
                    }
                    else if (-1 != DrawOrderIndex)
                    {
                        // Moves the layer by removing it and inserting it again. Example: with 5
                        // layers and DrawOrderIndex 2, the layer is taken out, leaving 4, and put
                        // back at position 2. The index is checked against the count before
                        // removal, so Count - 1 still fits as an append afterwards.
                        layers.Remove(layer);
                        layers.Insert(DrawOrderIndex, layer);
                    }
                }
            }
        }
        #endregion

        #region Verbs
        /// <summary>
        /// Defining verbs  that the activities supports 
        /// </summary>
        /// <returns>collection of verbs</returns>
        public override List<System.Workflow.ComponentModel.Design.ActivityDesignerVerb> GetVerbs()
        {
            // Starts from the base verbs so the shared ones stay, then adds one verb for each
            // follow-up activity type with a localized caption and a handler.
            List<System.Workflow.ComponentModel.Design.ActivityDesignerVerb> verbs = base.GetVerbs();

            AddVerbsHelper(verbs, LocalizedStrings.GetString("ChangeGISLayerSymbology"), typeof(ChangeGisLayerSymbology), new EventHandler(OnChangeLayerSymbology));
            AddVerbsHelper(verbs, LocalizedStrings.GetString("DescribeExistingLayer"), typeof(DescribeExistingLayer), new EventHandler(OnDescribeExistingLayer));
            AddVerbsHelper(verbs, LocalizedStrings.GetString("PerformAnOverlay"), typeof(Overlay), new EventHandler(OnPerformAnOverlay));
            AddVerbsHelper(verbs, LocalizedStrings.GetString("RemoveGisLayer"), typeof(RemoveGisLayer), new EventHandler(OnRemoveGisLayer));
            AddVerbsHelper(verbs, LocalizedStrings.GetString("SaveLayerFile"), typeof(SaveLayer), new EventHandler(OnSaveLayerFile));
            AddVerbsHelper(verbs, LocalizedStrings.GetString("ZoomToExtent"), typeof(ZoomToExtents), new EventHandler(OnZoomToExtents));

            return verbs;
        }

        /// <summary>
        /// Each handler passes AddAndBindMapActivity a localized caption, the name of
        /// NewNameProperty and the new activity's layer property. The Overlay handler passes null
        /// for that last argument.
        /// </summary>
        void OnChangeLayerSymbology(object sender, EventArgs e)
        {
            AddAndBindMapActivity<ChangeGisLayerSymbology>(LocalizedStrings.GetString("ChangeGISLayerSymbology"), NewNameProperty.ToString(), ChangeGisLayerSymbology.LayerProperty);
        }
        void OnDescribeExistingLayer(object sender, EventArgs e)
        {
            AddAndBindMapActivity<DescribeExistingLayer>(LocalizedStrings.GetString("DescribeExistingLayer"), NewNameProperty.ToString(), DescribeExistingLayer.LayerProperty);
        }
        void OnPerformAnOverlay(object sender, EventArgs e)
        {
            AddAndBindMapActivity<Overlay>(LocalizedStrings.GetString("PerformAnOverlay"), NewNameProperty.ToString(), null);
        }
        void OnRemoveGisLayer(object sender, EventArgs e)
        {
            AddAndBindMapActivity<RemoveGisLayer>(LocalizedStrings.GetString("RemoveGisLayer"), NewNameProperty.ToString(), RemoveGisLayer.LayerNameProperty);
        }
        void OnSaveLayerFile(object sender, EventArgs e)
        {
            AddAndBindMapActivity<SaveLayer>(LocalizedStrings.GetString("SaveLayerFile"), NewNameProperty.ToString(), SaveLayer.LayerProperty);
        }
        void OnZoomToExtents(object sender, EventArgs e)
        {
            ZoomToExtents act = AddAndBindMapActivity<ZoomToExtents>(LocalizedStrings.GetString("ZoomToExtent"), NewNameProperty.ToString(), ZoomToExtents.LayerProperty);
            // After the zoom activity is added, its extent target is set to Layer.
            act.ExtentTarget = Autodesk.Gis.Map.Workflow.Activities.ZoomToExtents.ExtentTargets.Layer;
        }
        #endregion
    }
}
