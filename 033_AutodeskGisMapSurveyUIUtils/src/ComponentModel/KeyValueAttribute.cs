using System;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// Kind of file a property names, shown in the file filter of its editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KeyValueAttribute : Attribute
    {
        private string key;

        public KeyValueAttribute(string key)
        {
            this.key = key;
        }

        public string Key
        {
            get { return key; }
        }
    }
}
