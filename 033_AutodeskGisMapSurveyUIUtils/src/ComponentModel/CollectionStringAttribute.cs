using System;
using System.Collections.Generic;
using System.Text;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// Choices of a property as one comma-separated list; a choice holding a comma or spaces may be
    /// quoted ("decimal degrees"). Exclusive (the default) allows only the listed choices.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CollectionStringAttribute : Attribute
    {
        private string[] values;
        private bool exclusive;

        public CollectionStringAttribute(string list) : this(list, true)
        {
        }

        public CollectionStringAttribute(string list, bool exclusive)
        {
            this.values = Split(list);
            this.exclusive = exclusive;
        }

        public string[] Values
        {
            get { return values; }
        }

        public bool Exclusive
        {
            get { return exclusive; }
        }

        private static string[] Split(string list)
        {
            List<string> items = new List<string>();
            StringBuilder item = new StringBuilder();
            bool quoted = false;
            foreach (char c in list)
            {
                if (c == '"')
                    quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    items.Add(item.ToString().Trim());
                    item.Length = 0;
                }
                else
                    item.Append(c);
            }
            items.Add(item.ToString().Trim());
            return items.ToArray();
        }
    }
}
