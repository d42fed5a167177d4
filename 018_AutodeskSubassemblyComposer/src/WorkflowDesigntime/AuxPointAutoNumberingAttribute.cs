using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Aux point auto numbering
    ///  ID_Pattern: "^A[Pp]\d+$"
    /// </summary>
    internal sealed class AuxPointAutoNumberingAttribute : GeometryAutoNumberingAttribute
    {
        /// <summary>
        /// Gets the validate prompt message.
        /// </summary>
        public override string ValidatePromptMessage
        {
            get
            {
                // Like the other geometry kinds, the message is read from the resource file.
                return ActivityLibrary.Resources.Resource.Message_Name_AuxPoint;
            }
        }

        /// <summary>
        /// Gets the ID pattern. Re:IDPattern
        /// </summary>
        public override string IDPattern
        {
            get
            {
                // Anchored at both ends, so text such as "AP1x" or "MAP1" is not counted.
                return "^A[Pp]\\d+$";
            }
        }

        /// <summary>
        /// Gets the ID prefix.
        /// </summary>
        public override string IDPrefix
        {
            get
            {
                // Prefix plus the aux point counter, such as AP4, which IDPattern matches.
                return "AP";
            }
        }
    }
}
