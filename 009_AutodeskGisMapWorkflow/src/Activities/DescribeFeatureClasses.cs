/*
 * Traces the schema of a data store reached through an open connection. SubExecute checks that Id
 * names a connection ConnectImpl knows. It then asks the feature service to describe the schema
 * for that Id and writes one trace line per feature class, listing that class's properties.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Workflow.ComponentModel;
using Autodesk.Gis.Map.Platform;
using Autodesk.Gis.Map.Workflow.ComponentModel;
using Autodesk.Gis.Map.Workflow.Resource;
using Autodesk.Gis.Map.Workflow.Services;
using OSGeo.MapGuide;

namespace Autodesk.Gis.Map.Workflow.Activities
{
    /// <summary>
    /// Lists the feature classes of a connected data store.
    /// </summary>
    [Description("Lists the feature classes of a connected data store.")]
    public class DescribeFeatureClasses : MapSequence
    {
        public static DependencyProperty IdProperty = DependencyProperty.Register("Id", typeof(string), typeof(DescribeFeatureClasses));

        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("Id")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Id
        {
            get { return ((string)(base.GetValue(IdProperty))); }
            set { base.SetValue(IdProperty, value); }
        }

        public DescribeFeatureClasses()
        {
            this.Name = "DescribeFeatureClasses";
            this.DisplayName = LocalizedStrings.GetString("DescribeFeatureClasses");
        }

        /// <summary>
        /// Writes each feature class of the connection's data store, with its properties, to the
        /// workflow trace.
        /// </summary>
        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            base.SubExecute(executionContext);
            // Id must be non-empty and ConnectImpl must return a connection for it; otherwise
            // ConnectionNotExist is thrown before any schema is read.
            if (string.IsNullOrEmpty(Id) || ConnectImpl.GetConnection(Id) == null)
                throw new ApplicationException(LocalizedStrings.GetString("ConnectionNotExist"));
            foreach (MgClassDefinition featureClass in MgFeatureService.DescribeSchema(Id))
            {
                // Properties are joined with ", " as "Name (Type)"; a class with no properties
                // ends right after the colon, e.g. "Feature class Parcels: ".
                WriteTrace("Feature class " + featureClass.Name + ": "
                    + string.Join(", ", featureClass.Properties.Select(p => p.Name + " (" + p.Type + ")")));
            }
        }
    }
}
