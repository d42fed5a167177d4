/*
 * Toolbox entry labeled with the localized ChangeLayerProperties text for the activity type it is
 * given. The serialization constructor restores a stored entry for the workflow designer.
 */
using System;

namespace Autodesk.Gis.Map.Workflow.Activities
{
    public class ChangeGisLayerPropertiesToolboxItem : System.Workflow.ComponentModel.Design.ActivityToolboxItem
    {
        public ChangeGisLayerPropertiesToolboxItem(Type type)
            : base(type)
        {
            this.DisplayName = Autodesk.Gis.Map.Workflow.Resource.LocalizedStrings.GetString("ChangeLayerProperties");
        }

        public ChangeGisLayerPropertiesToolboxItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
