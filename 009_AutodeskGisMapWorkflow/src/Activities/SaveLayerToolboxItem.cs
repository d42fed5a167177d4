/*
 * A workflow designer toolbox entry whose label is the localized "SaveLayerFile" string.
 */
using System;

namespace Autodesk.Gis.Map.Workflow.Activities
{
    public class SaveLayerToolboxItem : System.Workflow.ComponentModel.Design.ActivityToolboxItem
    {
        public SaveLayerToolboxItem(Type type)
            : base(type)
        {
            this.DisplayName = Autodesk.Gis.Map.Workflow.Resource.LocalizedStrings.GetString("SaveLayerFile");
        }

        /// <summary>
        /// Rebuilds the item from serialized toolbox data through the base constructor.
        /// </summary>
        public SaveLayerToolboxItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
