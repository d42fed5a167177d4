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
        /// Reading a data store's schema needs the GIS layer's feature service, which this build does not have.
        /// </summary>
        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            base.SubExecute(executionContext);
            throw new NotSupportedException("The feature classes of a data store cannot be read here.");
        }
    }
}
