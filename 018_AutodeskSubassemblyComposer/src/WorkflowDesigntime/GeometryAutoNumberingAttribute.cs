using System;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Read per property through TypeDescriptor, both by the numbering engine and by the dependency
    /// handlers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class GeometryAutoNumberingAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GeometryAutoNumberingAttribute" /> class.
        /// </summary>
        public GeometryAutoNumberingAttribute()
        {
            // An empty check property means the geometry name is always counted, without any
            // gating boolean.
            CheckPropertyName = string.Empty;
            AllowNull = false;
        }

        /// <summary>
        /// Gets the name of the check property.
        /// </summary>
        /// <value>
        /// The name of the check property.
        /// </value>
        public string CheckPropertyName { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether [allow null].
        /// </summary>
        public bool AllowNull
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the ID pattern.
        /// </summary>
        public virtual string IDPattern
        {
            get
            {
                // The base class has no pattern, so subclasses that number geometry must override
                // it.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the ID prefix.
        /// </summary>
        public virtual string IDPrefix
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the validate prompt message.
        /// </summary>
        public virtual string ValidatePromptMessage
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the name of the next geometry.
        /// </summary>
        /// <returns>return number string with default prefix</returns>
        public string GetNextGeometryName(Type type)
        {
            // The type passed in must be one of the seeded attribute types, or the engine lookup
            // throws. Each call uses up a number even if the name is never assigned.
            return IDPrefix + AutoNumberEngine.NextGeometryNumber(type).ToString();
        }
    }
}
