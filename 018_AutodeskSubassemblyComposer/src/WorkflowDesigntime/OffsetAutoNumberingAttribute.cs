using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// offset auto numbering
    /// ID_Pattern: "^[Oo]\d+$"
    /// </summary>
    internal sealed class OffsetAutoNumberingAttribute : GeometryAutoNumberingAttribute
    {
        /// <summary>
        /// Gets the validate prompt message.
        /// </summary>
        public override string ValidatePromptMessage
        {
            get
            {
                // The prompt text comes from the resource file.
                return ActivityLibrary.Resources.Resource.Message_Name_Offset;
            }
        }

        /// <summary>
        /// Gets the ID pattern. Re:IDPattern
        /// </summary>
        public override string IDPattern
        {
            get
            {
                // Anchored, so only O followed by digits counts as an offset.
                return "^[Oo]\\d+$";
            }
        }


        /// <summary>
        /// Gets the ID prefix.
        /// </summary>
        public override string IDPrefix
        {
            get
            {
                // Gives offset names such as O1.
                return "O";
            }
        }
    }
}
