/*
 * Saves one layer of a named map, or of the current map, to a .layer file and exposes the written
 * path as a bindable output. Map, Layer and LayerFile are dependency properties, while
 * OutputDirectory is stored in a plain field. At run time the inputs are checked in turn:
 * directory set, directory exists after expanding environment variables, layer set, map found and
 * layer found in it. Each failed check throws a localized ApplicationException before anything is
 * written. Design-time validation marks Layer and OutputDirectory as required.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Workflow.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Resources;
using System.IO;
using System.Windows.Forms;

using Autodesk.Gis.Map.Workflow.Resource;

using Autodesk.Gis.Map.Workflow.ComponentModel;
using Autodesk.Gis.Map.Workflow.Services;
using Autodesk.Gis.Map.Platform;

namespace Autodesk.Gis.Map.Workflow.Activities
{
    /// <summary>
    /// Workflow activity that writes a map layer to a file named after the layer inside
    /// OutputDirectory.
    /// </summary>
    [System.ComponentModel.ToolboxItem(typeof(Autodesk.Gis.Map.Workflow.Activities.SaveLayerToolboxItem))]
    [ToolboxBitmap(typeof(AddGisLayer), "Resources.save_feature_layer.ico")]
    [Description("Saves a layer in a .LAYER file")]
    public class SaveLayer : Autodesk.Gis.Map.Workflow.ComponentModel.MapSequence
    {
        /// <summary>
        /// Plain field rather than a dependency property, so OutputDirectory holds a literal path,
        /// which may contain environment variables.
        /// </summary>
        string outputDirectory = string.Empty;
        
        /// <summary>
        /// validate inputs and save the layer to a .layer file in the output directory
        /// </summary>
        /// <param name="executionContext"></param>
        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            // The base step runs first; every check below happens after it.
            base.SubExecute(executionContext);
            if (string.IsNullOrEmpty(outputDirectory))
            {
                throw new ApplicationException(LocalizedStrings.GetString("DirectoryToSaveLayerFileNotSet"));
            }
            // Environment variables are expanded before the existence check, so a value such as
            // %TEMP% is checked and used as the real folder path.
            string resolvedDir = Environment.ExpandEnvironmentVariables(outputDirectory);
            DirectoryInfo dirInfo = new DirectoryInfo(resolvedDir);
            if (!dirInfo.Exists)
            {
                throw new ApplicationException(LocalizedStrings.GetString("DirectoryToSaveLayerFileNotExist"));
            }
            if (string.IsNullOrEmpty(Layer))
            {
                throw new ApplicationException(LocalizedStrings.GetString("LayerNameNotSet"));
            }

            // Reading Map may already store the current map's name when the property is empty. The
            // check below covers the case where that still leaves no name, such as when no
            // document is open.
            string map_name = this.Map;
            
            if (string.IsNullOrEmpty(this.Map))
            {
                map_name = AcMapMap.GetCurrentMap().Name;
            }

            // Maps are looked up in the working database's map service, so a Map value naming a
            // map that is not the current one is allowed as long as it exists there.
            AcMapMapManagementService man_serv = AcMapMapManagementService.GetInstance(
                 Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase);
            AcMapMapCollection map_coll = man_serv.GetMaps();
            if (!map_coll.Contains(map_name))
            {
                throw new System.ApplicationException(LocalizedStrings.GetString("MapDoesNotExist"));
            }

            AcMapMap myMap = map_coll.GetItem(map_name) as AcMapMap;
            OSGeo.MapGuide.MgLayerCollection layerCol = myMap.GetLayers();
            // Layer names are matched within the chosen map only; a missing layer stops the step
            // before any file is written.
            if (!layerCol.Contains(Layer))
            {
                throw new ApplicationException(LocalizedStrings.GetString("LayerNotExist"));
            }

            OSGeo.MapGuide.MgLayerBase layerToSave = layerCol.GetItem(Layer);

            // The file name comes from the layer object's Name, not from the Layer input string.
            // For example, folder D:\Out and layer Roads give D:\Out\Roads.layer. An existing file
            // of that name is handed to SaveLayer as is.
            LayerFile = resolvedDir + "\\" + layerToSave.Name + ".layer";

            WriteTrace("Saving layer " + Layer + "...");

            // LayerFile is set before the save, so the output holds the target path even if
            // SaveLayer throws.
            myMap.SaveLayer(layerToSave, LayerFile);
            
            WriteTrace("Saved layer " + Layer + "...");

        }

        /// <summary>
        /// Specifies the name of the map.
        /// If the property is not set, the current map is used.
        /// </summary>
        public static DependencyProperty MapProperty = DependencyProperty.Register("Map", typeof(string), typeof(SaveLayer));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [MapWorkflowDescription("Map")]
        [MapWorkflowDisplayName("Map")]
        [MapCategoryAttribute("Required Input Parameters")]
        [Browsable(false)]
        [BindEditorProperty(true, false, true)]
        [BindingRules(typeof(string), "Map")]
        public string Map
        {
            get
            {
                // A getter with a side effect: an empty value is replaced by the current map's
                // name and stored, so later reads and serialization see that name.
                string currentMapName = (string)GetValue(MapProperty);
                if (string.IsNullOrEmpty(currentMapName))
                {
                    string defaultName = null;
                    // With no open documents there is no current map, so null is stored and
                    // returned.
                    if (Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.Count > 0)
                    {
                        defaultName = AcMapMap.GetCurrentMap().Name;
                    }
                    SetValue(MapProperty, defaultName);
                }
                return (string)GetValue(MapProperty);
            }
            set
            {
                SetValue(MapProperty, value);
            }
        }

        /// <summary>
        /// Specifies the name of the layer
        /// If the property is not set, an exception will be thrown.
        /// </summary>
        public static DependencyProperty LayerProperty = DependencyProperty.Register("Layer", typeof(string), typeof(SaveLayer));
        [MapWorkflowDescription("Layer")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        [BindEditorProperty(true, false, true)]
        [BindingRules(typeof(string), "Layer")]
        [MapWorkflowDisplayName("LayerName")]
        [MapCategoryAttribute("Required Input Parameters")]
        public string Layer
        {
            get
            {
                return (string)GetValue(LayerProperty);
            }
            set
            {
                SetValue(LayerProperty, value);
            }
        }

        [MapWorkflowDisplayName("OutputDirectory")]
        [MapCategory("Required Input Parameters")]
        [MapWorkflowDescription("PathToSaveLayerFile")]
        [Editor(typeof(Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors.FolderUIEditor), typeof(Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors.UITypeEditor))]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string OutputDirectory
        {
            get
            {
                return outputDirectory;
            }
            set
            {
                outputDirectory = value;
            }
        }

        /// <summary>
        /// SavedLayer
        /// </summary>
        [MapWorkflowDescription("SavedLayer")]
        [BindingRules(typeof(string), ".Layer File Name")]
        [MapCategory("OutputParameters")]
        [Browsable(false)]
        [MapWorkflowDisplayName("SavedLayer")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string LayerFile
        {
            get
            {
                // The as cast yields null, instead of throwing, when no value has been set.
                return (GetValue(LayerFileProperty) as string);
            }
            set
            {
                SetValue(LayerFileProperty, value);
            }
        }
        public static DependencyProperty LayerFileProperty = DependencyProperty.Register("LayerFile", typeof(string), typeof(SaveLayer)); 
        
        
        /// <summary>
        /// Constructor
        /// </summary>
        public SaveLayer()
        {
            InitializeComponent();
            this.DisplayName = LocalizedStrings.GetString("SaveLayerFile");
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "SaveLayer";
        }

        protected override void Initialize(IServiceProvider provider)
        {
            base.Initialize(provider);
        }

        protected override void InitializeValidation()
        {
            ActivityValidationItems rules = new ActivityValidationItems();
            rules.Items.Add(new ActivityValidationItem("Layer", typeof(string), LocalizedStrings.GetString("LayerNameNotSet")));
            // Both required inputs are registered in one rule group before the base adds its own
            // checks; Map is not listed because an empty value falls back to the current map.
            rules.Items.Add(new ActivityValidationItem("OutputDirectory", typeof(string), LocalizedStrings.GetString("DirectoryNotSet")));

            validationInfo.RequiredProperties.Add(rules);

            base.InitializeValidation();
        }
    }
}
