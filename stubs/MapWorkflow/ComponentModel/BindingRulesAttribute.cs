// Stand-in for the host GIS layer's workflow framework: which outputs of other activities an input may bind to.
using System;

namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public sealed class BindingRulesAttribute : Attribute
    {
        public BindingRulesAttribute(Type type, string category) : this(type, category, true)
        {
        }

        public BindingRulesAttribute(Type type, string category, bool bindable)
        {
            Type = type;
            Category = category;
            Bindable = bindable;
        }

        public Type Type { get; }
        public string Category { get; }
        public bool Bindable { get; }
    }
}
