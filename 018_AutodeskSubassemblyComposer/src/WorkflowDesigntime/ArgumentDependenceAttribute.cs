using System;
using System.Activities.Presentation.Model;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// activity argument dependence attribute, used for update argument in special event
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    internal class ArgumentDependenceAttribute : Attribute
    {
        /// <summary>
        /// The default does nothing; subclasses react when the marked property changes.
        /// </summary>
        public virtual void Execute(ActivityDesigntime designTime, ModelProperty modelProperty) { }
    }
}
