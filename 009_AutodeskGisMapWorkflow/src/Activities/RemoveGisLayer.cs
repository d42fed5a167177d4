/*
 * Removes a named layer from the current map. The name must be set and present, and the removal
 * runs inside a lock on the active document.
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
    /// Removes a layer from the current map.
    /// </summary>
    [Description("Removes a layer from the current map.")]
    public class RemoveGisLayer : MapSequence
    {
        /// <summary>
        /// Backing key for LayerName, the activity's only input.
        /// </summary>
        public static DependencyProperty LayerNameProperty = DependencyProperty.Register("LayerName", typeof(string), typeof(RemoveGisLayer));

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("LayerName")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string LayerName
        {
            get { return ((string)(base.GetValue(LayerNameProperty))); }
            set { base.SetValue(LayerNameProperty, value); }
        }

        public RemoveGisLayer()
        {
            this.Name = "RemoveGisLayer";
            this.DisplayName = LocalizedStrings.GetString("RemoveGisLayer");
        }

        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            base.SubExecute(executionContext);
            // A null or empty name gives LayerNameNotSet before the map is read; an unknown name
            // gives LayerNotExist instead.
            if (string.IsNullOrEmpty(LayerName))
                throw new ApplicationException(LocalizedStrings.GetString("LayerNameNotSet"));
            MgLayerCollection layers = AcMapMap.GetCurrentMap().GetLayers();
            if (!layers.Contains(LayerName))
                throw new ApplicationException(LocalizedStrings.GetString("LayerNotExist"));
            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                // The layer is fetched by name and that object is removed; the using block
                // releases the lock when it ends, even if Remove throws.
                layers.Remove(layers.GetItem(LayerName));
            }
        }
    }
}
