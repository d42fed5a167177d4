using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// point auto numbering
    /// Point name like P0,P1,..., LO200.EndPoint
    /// ID_Pattern: "^[Pp]\d+$|^[Ll][Oo]\d+(\.EndPoint)?$"
    /// </summary>
    internal sealed class PointAutoNumberingAttribute : GeometryAutoNumberingAttribute
    {
        /// <summary>
        /// Gets the ID pattern. Re:IDPattern
        /// </summary>
        public override string IDPattern
        {
            get
            {
                // Loop names such as LO3, or LO3.EndPoint, also match here and count as point
                // numbers. Their digits feed the point counter during the scan.
                return "^[Pp]\\d+$|^[Ll][Oo]\\d+(\\.EndPoint)?$";
            }
        }

        /// <summary>
        /// Gets the ID prefix.
        /// </summary>
        public override string IDPrefix
        {
            get
            {
                // Newly generated points always use the P form, never the loop form.
                return "P";
            }
        }

        /// <summary>
        /// Gets the validate prompt message.
        /// </summary>
        public override string ValidatePromptMessage
        {
            get
            {
                return ActivityLibrary.Resources.Resource.Message_Name_Point;
            }
        }
    }
}
