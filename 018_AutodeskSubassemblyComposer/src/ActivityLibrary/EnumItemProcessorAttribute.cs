/*
 * Attaches a processor Type to an enum or to one of its fields, at most once per target; the
 * attribute only stores the Type passed to its constructor.
 */
using System;
using System.Activities.Validation;
using System.Activities.Expressions;
using System.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// define attribute for enum item processor
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    class EnumItemProcessorAttribute : Attribute
    {
        public Type ProcessorType { get; private set; }

        public EnumItemProcessorAttribute(Type processorType)
        {
            this.ProcessorType = processorType;
        }
    }
}
