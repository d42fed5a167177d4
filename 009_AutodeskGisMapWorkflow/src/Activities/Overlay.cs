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
            this.DisplayName = LocalizedStrings.GetString("PerformAnOverlay");
        }

        /// <summary>
        /// An overlay needs the features of both layers from the GIS layer's feature service, which this build does not have.
        /// </summary>
        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            base.SubExecute(executionContext);
            throw new NotSupportedException("Layers cannot be overlaid here.");
        }
    }
}
