/*
 * A workflow activity that adds a layer to the current map from a connection id and a feature
 * class. The layer name serves as both input and output. The three properties are workflow
 * dependency properties, so bindings in a workflow can supply and read them. SubExecute checks the
 * connection, the feature class and that the name is free before touching the map. It reports each
 * failure as an ApplicationException with a localized message.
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
    /// Adds a layer of a feature class of a connected data store to the current map.
    /// </summary>
    [Description("Adds a layer of a feature class of a connected data store to the current map.")]
    public class AddGisLayer : MapSequence
    {
        /// <summary>
        /// The registered static field backing Id. The property wrappers below read and write
        /// through GetValue and SetValue, not through a field of their own.
        /// </summary>
        public static DependencyProperty IdProperty = DependencyProperty.Register("Id", typeof(string), typeof(AddGisLayer));

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("Id")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Id
        {
            get { return ((string)(base.GetValue(IdProperty))); }
            set { base.SetValue(IdProperty, value); }
        }

        public static DependencyProperty FeatureClassProperty = DependencyProperty.Register("FeatureClass", typeof(string), typeof(AddGisLayer));

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("FeatureClass")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string FeatureClass
        {
            get { return ((string)(base.GetValue(FeatureClassProperty))); }
            set { base.SetValue(FeatureClassProperty, value); }
        }

        public static DependencyProperty LayerProperty = DependencyProperty.Register("Layer", typeof(string), typeof(AddGisLayer));

        /// <summary>
        /// Layer is both input and output: it names the new layer, and after SubExecute it holds
        /// the name actually used.
        /// </summary>
        [MapCategory("Required Input/Output Parameters")]
        [MapWorkflowDisplayName("Layer")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Layer
        {
            get { return ((string)(base.GetValue(LayerProperty))); }
            set { base.SetValue(LayerProperty, value); }
        }

        public AddGisLayer()
        {
            // Name identifies the activity in the workflow, while DisplayName is the localized
            // text shown for it.
            this.Name = "AddGisLayer";
            this.DisplayName = LocalizedStrings.GetString("AddGisLayer");
        }

        /// <summary>
        /// The layer is named Layer, or after the feature class when Layer is empty; the name it
        /// gets is written back to Layer.
        /// </summary>
        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            // The base class's work runs first, before any check.
            base.SubExecute(executionContext);
            // The id must name a known connection. An empty id and an unknown one give the same
            // error.
            if (string.IsNullOrEmpty(Id) || Autodesk.Gis.Map.Workflow.Services.ConnectImpl.GetConnection(Id) == null)
                throw new ApplicationException(LocalizedStrings.GetString("ConnectionNotExist"));
            if (string.IsNullOrEmpty(FeatureClass))
                throw new ApplicationException(LocalizedStrings.GetString("FeatureClassNotSet"));
            // For example, a FeatureClass of Parcels with an empty Layer gives a layer named
            // Parcels.
            string layerName = string.IsNullOrEmpty(Layer) ? FeatureClass : Layer;
            MgLayerCollection layers = AcMapMap.GetCurrentMap().GetLayers();
            // A name already in the map stops the activity before anything is added.
            if (layers.Contains(layerName))
                throw new ApplicationException(LocalizedStrings.GetString("LayerAlreadyExists"));
            // The active document is locked while the map's layer collection is changed.
            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                layers.Add(new MgLayerBase(layerName, Id, FeatureClass));
            }
            // The name is written back so later activities bound to Layer read the name actually
            // used.
            Layer = layerName;
        }
    }
}
