/*
 * A workflow activity that applies a style file to a named layer of the current map. Layer and
 * StyleFile are workflow dependency properties set before the run. SubExecute first checks that
 * the layer is in the map and that the file exists, and each failure raises an
 * ApplicationException with a localized message. Only then does it set the style, under a document
 * lock.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Workflow.ComponentModel;
using Autodesk.Gis.Map.Platform;
using Autodesk.Gis.Map.Workflow.ComponentModel;
using Autodesk.Gis.Map.Workflow.Resource;
using OSGeo.MapGuide;

namespace Autodesk.Gis.Map.Workflow.Activities
{
    /// <summary>
    /// Changes the style a layer of the current map is drawn with.
    /// </summary>
    [Description("Changes the style a layer of the current map is drawn with.")]
    public class ChangeGisLayerSymbology : MapSequence
    {
        public static DependencyProperty LayerProperty = DependencyProperty.Register("Layer", typeof(string), typeof(ChangeGisLayerSymbology));

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("Layer")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Layer
        {
            get { return ((string)(base.GetValue(LayerProperty))); }
            set { base.SetValue(LayerProperty, value); }
        }

        public static DependencyProperty StyleFileProperty = DependencyProperty.Register("StyleFile", typeof(string), typeof(ChangeGisLayerSymbology));

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("StyleFile")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string StyleFile
        {
            get { return ((string)(base.GetValue(StyleFileProperty))); }
            set { base.SetValue(StyleFileProperty, value); }
        }

        /// <summary>
        /// The display name is looked up under its own resource key, which is distinct from Name.
        /// </summary>
        public ChangeGisLayerSymbology()
        {
            this.Name = "ChangeGisLayerSymbology";
            this.DisplayName = LocalizedStrings.GetString("ChangeGISLayerSymbology");
        }

        /// <summary>
        /// The layer takes the style the style file (a layer file) defines and keeps it, so a layer
        /// file saved from it carries the style.
        /// </summary>
        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            base.SubExecute(executionContext);
            MgLayerCollection layers = AcMapMap.GetCurrentMap().GetLayers();
            // A null or empty name and a name missing from the map give the same error.
            if (string.IsNullOrEmpty(Layer) || !layers.Contains(Layer))
                throw new ApplicationException(LocalizedStrings.GetString("LayerNotExist"));
            // Environment variables in the path are expanded, so %USERPROFILE%\a.layer resolves
            // into the user's folder. A null StyleFile becomes empty, which File.Exists rejects.
            string styleFile = Environment.ExpandEnvironmentVariables(StyleFile ?? string.Empty);
            if (!File.Exists(styleFile))
                throw new ApplicationException(LocalizedStrings.GetString("FileDoesNotExist"));
            // The active document is locked while the map's layer style is changed.
            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                // The layer object comes from the collection read before the checks, and the
                // current map is looked up again for the style call.
                AcMapMap.GetCurrentMap().SetLayerStyle(layers.GetItem(Layer), styleFile);
            }
        }
    }
}
