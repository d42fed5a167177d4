using System;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// String-table key of the title of the dialog a property's editor opens.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TitleValueAttribute : Attribute
    {
        private string title;

        public TitleValueAttribute(string title)
        {
            this.title = title;
        }

        public string Title
        {
            get { return title; }
        }
    }
}
