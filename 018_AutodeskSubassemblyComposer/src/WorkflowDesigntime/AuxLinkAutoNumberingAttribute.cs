using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Aux Link auto numbering 
    /// ID_Pattern:"^A[Ll]\d+$"
    /// </summary>
    internal sealed class AuxLinkAutoNumberingAttribute : LinkAutoNumberingAttribute
    {
        /// <summary>
        /// Gets the validate prompt message.
        /// </summary>
        public override string ValidatePromptMessage
        {
            get
            {
                // The message comes from the shared resource file, so renaming that entry breaks
                // this property.
                return ActivityLibrary.Resources.Resource.Message_Name_AuxLink;
            }
        }

        /// <summary>
        /// Gets the ID pattern. Re:IdPattern
        /// </summary>
        public override string IDPattern
        {
            get
            {
                // The "A" prefix keeps aux links apart from plain links, whose pattern is anchored
                // at "L" and so cannot match these names.
                return "^A[Ll]\\d+$";
            }
        }


        /// <summary>
        /// Gets the ID prefix.
        /// </summary>
        public override string IDPrefix
        {
            get
            {
                // The generated name is this prefix followed by the aux link counter, such as AL3.
                // It must match IDPattern or the engine will not see it on the next scan.
                return "AL";
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="AuxLinkAutoNumberingAttribute" /> class.
        /// </summary>
        /// <param name="startPointPropertyName">The start point property.</param>
        /// <param name="endPointPropertyName">The end point property.</param>
        public AuxLinkAutoNumberingAttribute(string startPointPropertyName, string endPointPropertyName)
            : base(startPointPropertyName, endPointPropertyName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuxLinkAutoNumberingAttribute"/> class.
        /// </summary>
        /// <param name="checkPropertyName">Name of the check property.</param>
        /// <param name="startPointPropertyName">The start point property.</param>
        /// <param name="endPointPropertyName">The end point property.</param>
        /// <param name="allowNull">if set to <c>true</c> [allow null].</param>
        public AuxLinkAutoNumberingAttribute(string checkPropertyName, string startPointPropertyName, string endPointPropertyName, bool allowNull)
            : base(checkPropertyName, startPointPropertyName, endPointPropertyName, allowNull)
        {
        }
    }
}
