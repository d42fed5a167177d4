/*
 * Writes one trace line describing a named layer of the current map: its feature class and source,
 * visibility, selectability, group and position in the layer collection. Nothing on the map is
 * changed, and no document lock is taken.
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
    /// Writes the settings of a layer of the current map to the workflow trace.
    /// </summary>
    [Description("Writes the settings of a layer of the current map to the workflow trace.")]
    public class DescribeExistingLayer : MapSequence
    {
        /// <summary>
        /// Backing key for Layer, the name looked up among the current map's layers.
        /// </summary>
        public static DependencyProperty LayerProperty = DependencyProperty.Register("Layer", typeof(string), typeof(DescribeExistingLayer));

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("Layer")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Layer
        {
            get { return ((string)(base.GetValue(LayerProperty))); }
            set { base.SetValue(LayerProperty, value); }
        }

        public DescribeExistingLayer()
        {
            this.Name = "DescribeExistingLayer";
            this.DisplayName = LocalizedStrings.GetString("DescribeExistingLayer");
        }

        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            base.SubExecute(executionContext);
            MgLayerCollection layers = AcMapMap.GetCurrentMap().GetLayers();
            // A null, empty or unknown name all lead to the same LayerNotExist error.
            if (string.IsNullOrEmpty(Layer) || !layers.Contains(Layer))
                throw new ApplicationException(LocalizedStrings.GetString("LayerNotExist"));
            MgLayerBase layer = layers.GetItem(Layer);
            // Draw order is the layer's index in the map's layer collection, and a layer outside
            // any group shows "(none)"; e.g. "Layer Parcels: feature class …, group (none), draw
            // order 0".
            WriteTrace("Layer " + layer.Name + ": feature class " + layer.FeatureClassName + " of " + layer.FeatureSourceId
                + ", visible " + layer.Visible + ", selectable " + layer.Selectable
                + ", group " + (layer.Group == null ? "(none)" : layer.Group.Name)
                + ", draw order " + layers.IndexOf(layer));
        }
    }
}
