/*
 * A workflow activity that renames one map of the active AutoCAD drawing. Map and NewMapName are
 * bindable designer properties, and both are registered as required during validation. At run time
 * SubExecute runs the base step and finds the map by its current name in the drawing's map
 * collection, throwing if the map is absent. It then sets the new name inside a document lock and
 * writes a trace line before and after the change. A custom toolbox item gives the activity its
 * localized toolbox name.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using Autodesk.Gis.Map.Platform;
using OSGeo.MapGuide;
using Autodesk.Gis.Map.Workflow.ComponentModel;
using Autodesk.Gis.Map.Workflow.Resource;
using Autodesk.Gis.Map.Workflow.Services;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors;
using Autodesk.Gis.Map.Workflow.TypeConverters;

namespace Autodesk.Gis.Map.Workflow.Activities
{
    [System.ComponentModel.Description("Rename to a Map")]
    [System.Drawing.ToolboxBitmap(typeof(RenameMap), "Resources.rename_map.ico")]
    [System.ComponentModel.ToolboxItem(typeof(RenameMapToolboxItem))]
    public class RenameMap : MapSequence
    {
        #region DependencyProperties Initializations

        /// <summary>
        /// Keys for the Map and NewMapName values; the properties below read and write through
        /// them.
        /// </summary>
        public static DependencyProperty MapProperty = DependencyProperty.Register("Map", typeof(string), typeof(RenameMap));
        public static DependencyProperty NewMapNameProperty = DependencyProperty.Register("NewMapName", typeof(string), typeof(RenameMap));

        #endregion

        #region Arguments

        [MapCategory(@"Required Input Parameters")]
        [MapWorkflowDescription("Map")]
        [MapWorkflowDisplayName("Map")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [BindingRules(typeof(string), "Map")]
        [BindEditorProperty(true, false, true)]
        public string Map
        {
            get { return ((string)(base.GetValue(RenameMap.MapProperty))); }
            set { base.SetValue(RenameMap.MapProperty, value); }
        }

        [MapCategory(@"Required Input/Output Parameters")]
        [MapWorkflowDescription("NewName")]
        [MapWorkflowDisplayName("NewName")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [BindingRules(typeof(string), "Map")]
        [BindEditorProperty(true, false, true)]
        public string NewMapName
        {
            get { return ((string)(base.GetValue(RenameMap.NewMapNameProperty))); }
            set { base.SetValue(RenameMap.NewMapNameProperty, value); }
        }

        #endregion

        #region Constructor

        public RenameMap()
        {
            InitializeComponent();
            DisplayName = LocalizedStrings.GetString("RenameMap");
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "RenameMap";
        }

        #endregion

        #region Initialize Validation


        /// <summary>
        /// Adds both names as required items in one group, so the designer reports a missing map
        /// name or a missing new name before the workflow runs.
        /// </summary>
        protected override void InitializeValidation()
        {
            ActivityValidationItems mapNameNotSet = new ActivityValidationItems();
            mapNameNotSet.Items.Add(new ActivityValidationItem("Map", typeof(string), LocalizedStrings.GetString("MapNameNotSet")));
            mapNameNotSet.Items.Add(new ActivityValidationItem("NewMapName", typeof(string), LocalizedStrings.GetString("NewMapNameNotSet")));
            this.validationInfo.RequiredProperties.Add(mapNameNotSet);

            base.InitializeValidation();
        }


        #endregion

        #region Handle Events

        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            // Runs the shared base step before any map lookup.
            base.SubExecute(executionContext);

            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            // The map service is obtained for the active document's database, so the map must
            // belong to the drawing that is active when the activity runs.
            AcMapMapManagementService mapMgmt = AcMapMapManagementService.GetInstance(db);
            AcMapMapCollection mapCol = mapMgmt.GetMaps();
            // When no map of that name is found, execution stops with MapDoesNotExist before any
            // trace line is written or anything is changed.
            if (!mapCol.Contains(Map))
            {
                throw new ApplicationException(LocalizedStrings.GetString("MapDoesNotExist"));
            }
            WriteTrace("Renaming " + Map + " to " + NewMapName);
            // The active document stays locked while the name is assigned, and the lock is
            // released when the using block ends.
            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                AcMapMap currentMap = mapCol.GetItem(Map) as AcMapMap;
                currentMap.Name = NewMapName;
            }
            // Map still holds the old name here because only the map object was renamed. For
            // example, the trace reads Renamed Parcels to Zoning.
            WriteTrace("Renamed " + Map + " to " + NewMapName);
        }


        #endregion
    }

    #region Customized Toolboxitem

    public class RenameMapToolboxItem : System.Workflow.ComponentModel.Design.ActivityToolboxItem
    {
        /// <summary>
        /// Called with the activity type to build the toolbox entry, replacing the default display
        /// name with the localized one.
        /// </summary>
        public RenameMapToolboxItem(Type type)
            : base(type)
        {
            this.DisplayName = Autodesk.Gis.Map.Workflow.Resource.LocalizedStrings.GetString("RenameMap");
        }
        /// <summary>
        /// Deserialization constructor that leaves restoring the item's state to the base class and
        /// does not set the display name again.
        /// </summary>
        public RenameMapToolboxItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    #endregion
}
