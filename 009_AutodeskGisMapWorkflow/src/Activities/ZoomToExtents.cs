/*
 * Sets the active document's current view to a box. By default the box is the drawing's stored
 * extents. When ExtentTarget is Layer, it is the extent of the named layer's features, read from
 * the feature service. The view is centred on the box and sized to its width and height, and is
 * left unchanged when the layer extent is null or the box is inverted.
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
    /// Zooms the current view to the drawing's extents or to a layer's.
    /// </summary>
    [Description("Zooms the current view to the drawing's extents or to a layer's.")]
    public class ZoomToExtents : MapSequence
    {
        /// <summary>
        /// Layer is read only when ExtentTarget is Layer; otherwise it is ignored.
        /// </summary>
        public static DependencyProperty LayerProperty = DependencyProperty.Register("Layer", typeof(string), typeof(ZoomToExtents));

        [MapCategory("Optional Input Parameters")]
        [MapWorkflowDisplayName("Layer")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Layer
        {
            get { return ((string)(base.GetValue(LayerProperty))); }
            set { base.SetValue(LayerProperty, value); }
        }

        public ZoomToExtents()
        {
            this.Name = "ZoomToExtents";
            this.DisplayName = LocalizedStrings.GetString("ZoomToExtent");
        }

        /// <summary>
        /// What the view is zoomed to.
        /// </summary>
        public enum ExtentTargets
        {
            Drawing,
            Layer,
        }

        /// <summary>
        /// ExtentTarget is a plain field rather than a dependency property, and defaults to the
        /// drawing.
        /// </summary>
        private ExtentTargets extentTarget = ExtentTargets.Drawing;

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("ExtentTarget")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ExtentTargets ExtentTarget
        {
            get { return extentTarget; }
            set { extentTarget = value; }
        }

        /// <summary>
        /// The drawing's extents come from its model space; a layer's are those of its features,
        /// which the feature service reads.
        /// </summary>
        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            base.SubExecute(executionContext);
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The drawing's extents are loaded first and stay in use unless the Layer branch
            // replaces them.
            Autodesk.AutoCAD.Geometry.Point3d min = doc.Database.Extmin;
            Autodesk.AutoCAD.Geometry.Point3d max = doc.Database.Extmax;
            if (ExtentTarget == ExtentTargets.Layer)
            {
                MgLayerCollection layers = AcMapMap.GetCurrentMap().GetLayers();
                if (string.IsNullOrEmpty(Layer) || !layers.Contains(Layer))
                    throw new ApplicationException(LocalizedStrings.GetString("LayerNotExist"));
                MgLayerBase layer = layers.GetItem(Layer);
                MgEnvelope extent = MgFeatureService.GetExtent(layer.FeatureSourceId, layer.FeatureClassName);
                // A null extent ends the step with the view unchanged.
                if (extent == null)
                    return;
                // The layer box is flattened to z = 0, since only X and Y feed the view.
                min = new Autodesk.AutoCAD.Geometry.Point3d(extent.MinX, extent.MinY, 0);
                max = new Autodesk.AutoCAD.Geometry.Point3d(extent.MaxX, extent.MaxY, 0);
            }
            // Only X is compared: a box whose minimum X exceeds its maximum X has no usable size,
            // so the view is left as it is.
            if (min.X > max.X)
                return;
            Autodesk.AutoCAD.DatabaseServices.ViewTableRecord view = doc.Editor.GetCurrentView();
            // The centre is the box midpoint and the size is the box span, with no margin; e.g.
            // min (0,0) and max (100,50) give centre (50,25), width 100 and height 50.
            view.CenterPoint = new Autodesk.AutoCAD.Geometry.Point2d((min.X + max.X) / 2, (min.Y + max.Y) / 2);
            view.Width = max.X - min.X;
            view.Height = max.Y - min.Y;
            // The edited view record takes effect only once it is passed back to SetCurrentView.
            doc.Editor.SetCurrentView(view);
        }
    }
}
