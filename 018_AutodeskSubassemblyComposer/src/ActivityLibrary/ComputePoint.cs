using System;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Defines the CanReferGeometryName custom attribute, which enables ValidationBehavior for given properties
    /// that do not possess other behaviors that satisfy the ValidationBehaviorRequirements.
    /// </summary>
    /// <seealso cref="System.Attribute" />
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    sealed class CanReferGeometryNameAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CanReferGeometryNameAttribute" /> class.
        /// </summary>
        public CanReferGeometryNameAttribute()
            : base()
        {
        }

    }

    /// <summary>
    /// Defines the CanReferParameterName custom attribute, which enables ValidationBehavior for given properties
    /// that do not possess other behaviors that satisfy the ValidationBehaviorRequirements.
    /// </summary>
    /// <seealso cref="System.Attribute" />
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    sealed class CanReferParameterNameAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CanReferParameterNameAttribute" /> class.
        /// </summary>
        public CanReferParameterNameAttribute()
            : base()
        {
        }
    }

    /// <summary>
    /// Defines the CanReferVariableName custom attribute, which enables ValidationBehavior for given properties
    /// that do not possess other behaviors that satisfy the ValidationBehaviorRequirements.
    /// </summary>
    /// <seealso cref="System.Attribute" />
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    sealed class CanReferVariableNameAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CanReferVariableNameAttribute" /> class.
        /// </summary>
        public CanReferVariableNameAttribute()
            : base()
        {
        }
    }

    /// <summary>
    /// Defines the CanReferPointCodeName custom attribute, which enables ValidationBehavior for given properties
    /// that do not possess other behaviors that satisfy the ValidationBehaviorRequirements.
    /// </summary>
    /// <seealso cref="System.Attribute" />
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    sealed class CanReferPointCodeNameAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CanReferPointCodeNameAttribute" /> class.
        /// </summary>
        public CanReferPointCodeNameAttribute()
            : base()
        {
        }
    }

    /// <summary>
    /// Defines the CanReferLinkCodeName custom attribute, which enables ValidationBehavior for given properties
    /// that do not possess other behaviors that satisfy the ValidationBehaviorRequirements.
    /// </summary>
    /// <seealso cref="System.Attribute" />
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    sealed class CanReferLinkCodeNameAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CanReferLinkCodeNameAttribute" /> class.
        /// </summary>
        public CanReferLinkCodeNameAttribute()
            : base()
        {
        }
    }

    /// <summary>
    /// Defines the CanReferShapeCodeName custom attribute, which enables ValidationBehavior for given properties
    /// that do not possess other behaviors that satisfy the ValidationBehaviorRequirements.
    /// </summary>
    /// <seealso cref="System.Attribute" />
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    sealed class CanReferShapeCodeNameAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CanReferShapeCodeNameAttribute" /> class.
        /// </summary>
        public CanReferShapeCodeNameAttribute()
            : base()
        {
        }
    }
}
