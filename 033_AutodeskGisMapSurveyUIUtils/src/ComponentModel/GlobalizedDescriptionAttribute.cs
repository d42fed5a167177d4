using System;
using System.ComponentModel;
using Autodesk.Gis.Map.Survey.Resources;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// Grid description given by a key of the survey string table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GlobalizedDescriptionAttribute : DescriptionAttribute
    {
        private string key;

        public GlobalizedDescriptionAttribute(string key)
        {
            this.key = key;
        }

        public override string Description
        {
            get { return LocalizedStrings.GetString(key); }
        }
    }
}
