using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Link auto numbering
    /// ID_Pattern: "^[Ll]\d+$"
    /// </summary>
    internal class LinkAutoNumberingAttribute : GeometryAutoNumberingAttribute
    {
        /// <summary>
        /// Gets the validate prompt message.
        /// </summary>
        public override string ValidatePromptMessage
        {
            get
            {
                // The prompt text comes from the resource file.
                return ActivityLibrary.Resources.Resource.Message_Name_Link;
            }
        }

        /// <summary>
        /// Gets the ID pattern. Re:IDPattern
        /// </summary>
        public override string IDPattern
        {
            get
            {
                // Anchored digits only, so loop names starting with "LO" do not match here.
                return "^[Ll]\\d+$";
            }
        }

        /// <summary>
        /// Gets the ID prefix.
        /// </summary>
        public override string IDPrefix
        {
            get
            {
                // Gives names such as L5, which IDPattern matches.
                return "L";
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkAutoNumberingAttribute" /> class.
        /// </summary>
        /// <param name="startPointPropertyName">The start point property.</param>
        /// <param name="endPointPropertyName">The end point property.</param>
        public LinkAutoNumberingAttribute(string startPointPropertyName, string endPointPropertyName)
            : base()
        {
            // These hold the names of the properties that carry the link ends, not the point names
            // themselves.
            this.StartPointPropertyName = startPointPropertyName;
            this.EndPointPropertyName = endPointPropertyName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkAutoNumberingAttribute"/> class.
        /// </summary>
        /// <param name="checkPropertyName">Name of the check property.</param>
        /// <param name="startPointPropertyName">The start point property.</param>
        /// <param name="endPointPropertyName">The end point property.</param>
        /// <param name="allowNull">if set to <c>true</c> [allow null].</param>
        public LinkAutoNumberingAttribute(string checkPropertyName, string startPointPropertyName, string endPointPropertyName, bool allowNull)
            : this(startPointPropertyName, endPointPropertyName)
        {
            // This is set after chaining to the other constructor, which sets it to empty through
            // the base constructor.
            this.CheckPropertyName = checkPropertyName;
            this.AllowNull = allowNull;
        }

        /// <summary>
        /// Gets the name of the start point property.
        /// </summary>
        /// <value>
        /// The name of the start point property.
        /// </value>
        public string StartPointPropertyName { get; protected set; }

        /// <summary>
        /// Gets the name of the end point property.
        /// </summary>
        /// <value>
        /// The name of the end point property.
        /// </value>
        public string EndPointPropertyName { get; protected set; }
    }
}
