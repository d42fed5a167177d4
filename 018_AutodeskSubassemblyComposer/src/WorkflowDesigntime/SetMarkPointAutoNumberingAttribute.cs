using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of set mark point activities
    /// </summary>
    class SetMarkPointAutoNumberingAttribute : CustomActivityAutoNumberingAttribute
    {
        public override void SetActivityProperties(ModelItem modelItem)
        {
            base.SetActivityProperties(modelItem);

            // Geometry binding is set here because this type does not go through the geometry-name
            // path.
            SetSubassembly(modelItem);

            SetDisplayName(modelItem, Resource.DisplayName_SetMarkPoint);
        }
    }
}
