using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Shape auto numbering
    /// ID_Pattern: "^[Ss]\d+$"
    /// </summary>
    internal sealed class ShapeAutoNumberingAttribute : GeometryAutoNumberingAttribute
    {
        /// <summary>
        /// Gets the validate prompt message.
        /// </summary>
        public override string ValidatePromptMessage
        {
            get
            {
                // The prompt text comes from the resource file.
                return ActivityLibrary.Resources.Resource.Message_Name_Shape;
            }
        }

        /// <summary>
        /// Gets the ID pattern. Re:IDPattern
        /// </summary>
        public override string IDPattern
        {
            get
            {
                // Anchored pattern, so only S followed by digits counts as a shape.
                return "^[Ss]\\d+$";
            }
        }

        /// <summary>
        /// Gets the ID prefix.
        /// </summary>
        public override string IDPrefix
        {
            get
            {
                // Gives shape names such as S2.
                return "S";
            }
        }
    }
}
