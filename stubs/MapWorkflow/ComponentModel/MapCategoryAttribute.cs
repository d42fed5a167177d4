// Stand-in for the host GIS layer's workflow framework: a string-table key shown for an activity input in the designer.
using System;

namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class MapCategoryAttribute : Attribute
    {
        public MapCategoryAttribute(string category)
        {
            Category = category;
        }

        public string Category { get; }
    }
}
