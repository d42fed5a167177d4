/*
 * Overlays two layers of the current map into a new one. SubExecute validates the three layer
 * names. It then asks the feature service to overlay the two layers' feature source and class
 * pairs into a new feature source, and adds a layer drawing on that source. Layer and OverlayLayer
 * are inputs only; ResultLayer names the layer to create and must not exist yet. The map change
 * runs inside a document lock.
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
    /// Overlays two layers of the current map into a new layer.
    /// </summary>
    [Description("Overlays two layers of the current map into a new layer.")]
    public class Overlay : MapSequence
    {
        /// <summary>
        /// Backing key for the first input layer; its feature source and class are passed first to
        /// the overlay.
        /// </summary>
        public static DependencyProperty LayerProperty = DependencyProperty.Register("Layer", typeof(string), typeof(Overlay));

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("Layer")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Layer
        {
            get { return ((string)(base.GetValue(LayerProperty))); }
            set { base.SetValue(LayerProperty, value); }
        }

        public static DependencyProperty OverlayLayerProperty = DependencyProperty.Register("OverlayLayer", typeof(string), typeof(Overlay));

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("OverlayLayer")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string OverlayLayer
        {
            get { return ((string)(base.GetValue(OverlayLayerProperty))); }
            set { base.SetValue(OverlayLayerProperty, value); }
        }

        /// <summary>
        /// ResultLayer is the name of the new layer and is also passed to the overlay call.
        /// </summary>
        public static DependencyProperty ResultLayerProperty = DependencyProperty.Register("ResultLayer", typeof(string), typeof(Overlay));

        [MapCategory("Required Input/Output Parameters")]
        [MapWorkflowDisplayName("ResultLayer")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string ResultLayer
        {
            get { return ((string)(base.GetValue(ResultLayerProperty))); }
            set { base.SetValue(ResultLayerProperty, value); }
        }

        public Overlay()
        {
            this.Name = "Overlay";
            // The display name comes from the "PerformAnOverlay" string, not from the activity
            // name.
            this.DisplayName = LocalizedStrings.GetString("PerformAnOverlay");
        }

        /// <summary>
        /// The result layer draws on a new feature source holding the intersection of each pair of
        /// the two layers' features that meet, with the attributes of both.
        /// </summary>
        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            base.SubExecute(executionContext);
            MgLayerCollection layers = AcMapMap.GetCurrentMap().GetLayers();
            // Both input names must be set and present in the map; any miss raises one shared
            // LayerNotExist error, which does not say which input failed.
            if (string.IsNullOrEmpty(Layer) || !layers.Contains(Layer) || string.IsNullOrEmpty(OverlayLayer) || !layers.Contains(OverlayLayer))
                throw new ApplicationException(LocalizedStrings.GetString("LayerNotExist"));
            if (string.IsNullOrEmpty(ResultLayer))
                throw new ApplicationException(LocalizedStrings.GetString("LayerNameNotSet"));
            // ResultLayer is checked after the inputs: empty gives LayerNameNotSet, an existing
            // name gives LayerAlreadyExists, so an existing layer is never replaced.
            if (layers.Contains(ResultLayer))
                throw new ApplicationException(LocalizedStrings.GetString("LayerAlreadyExists"));
            MgLayerBase layer = layers.GetItem(Layer);
            MgLayerBase overlayLayer = layers.GetItem(OverlayLayer);
            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                // The returned identifier of the new feature source is what the added layer draws
                // on; ResultLayer serves as both the new layer's name and its third constructor
                // argument.
                string featureSourceId = MgFeatureService.Overlay(layer.FeatureSourceId, layer.FeatureClassName,
                    overlayLayer.FeatureSourceId, overlayLayer.FeatureClassName, ResultLayer);
                layers.Add(new MgLayerBase(ResultLayer, featureSourceId, ResultLayer));
            }
        }
    }
}
