/*
 * Returns fixed results whatever the input: Execute gives a new empty ModelItem for any id, and
 * VerifyGeometryName leaves the name unchanged and returns false.
 */
namespace System.Activities.Presentation.Model
{
    internal class FindActivityOnIdHelper
    {
        public static ModelItem Execute(int activityId) => new ModelItem();
    }

    internal class GeometryNameChangedHelper
    {
        public GeometryNameChangedHelper(
            Autodesk.SubassemblyComposer.WorkflowDesigntime.CodePathTreeNode CodePathTree, ModelItem modelItem,
            string propertyName)
        {
        }

        public bool VerifyGeometryName(ref string name)
        {
            return false;
        }
    }
}
