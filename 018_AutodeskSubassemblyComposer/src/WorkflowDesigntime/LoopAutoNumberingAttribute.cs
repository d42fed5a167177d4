using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// loop auto numbering
    /// ID_Pattern: "^(LO|lo)\d+$"
    /// </summary>
    internal sealed class LoopAutoNumberingAttribute : GeometryAutoNumberingAttribute
    {
        /// <summary>
        /// Gets the validate prompt message.
        /// </summary>
        public override string ValidatePromptMessage
        {
            get
            {
                // The prompt text comes from the resource file.
                return ActivityLibrary.Resources.Resource.Message_Name_Loop;
            }
        }

        /// <summary>
        /// Gets the ID pattern. Re:IDPattern
        /// </summary>
        public override string IDPattern
        {
            get
            {
                // Only all-upper or all-lower "LO" matches, unlike the per-letter classes used by
                // the other patterns.
                return "^(LO|lo)\\d+$";
            }
        }

        /// <summary>
        /// Gets the ID prefix.
        /// </summary>
        public override string IDPrefix
        {
            get
            {
                // Gives loop names such as LO2.
                return "LO";
            }
        }
    }
}
