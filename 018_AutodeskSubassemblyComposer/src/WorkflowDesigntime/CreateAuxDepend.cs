/*
 * Gives an activity a new geometry name. The auto-numbering attribute on its PointNumber property
 * draws the next number for its type. That name is written to both PointNumber and DisplayName,
 * replacing the whole display name, and then the property grid refreshes.
 */
using System.Activities;
using System.Activities.Presentation.Model;
using System.ComponentModel;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    internal class CreateAuxDepend : ArgumentDependenceAttribute
    {
        public override void Execute(ActivityDesigntime designTime, ModelProperty modelProperty)
        {
            ModelItem parentModelItem = modelProperty.Parent;
            GeometryAutoNumberingAttribute geoAutoNumberObj = TypeDescriptor.GetProperties(parentModelItem.GetCurrentValue())["PointNumber"].Attributes[typeof(GeometryAutoNumberingAttribute)] as GeometryAutoNumberingAttribute;
            string name = geoAutoNumberObj.GetNextGeometryName(geoAutoNumberObj.GetType());
            parentModelItem.Properties["PointNumber"].SetValue(new InArgument<string>(name));
            parentModelItem.Properties["DisplayName"].SetValue(name);
            ActivityDesigntime.Instance.RefreshPropertyGrid();
        }
    }
}
