/*
 * One option of a pick-list column: ID is the stored value and ReferenceData the displayed text;
 * instances sort by that text.
 */
using System;

namespace Autodesk.Aec.Content.CatalogEditor.CatalogData
{
    public class PropertyReferenceData : IComparable<PropertyReferenceData>
    {
        public PropertyReferenceData(string id, string referenceData)
        {
            ID = id;
            ReferenceData = referenceData;
        }

        public string ID { get; set; }

        public string ReferenceData { get; set; }

        /// <summary>
        /// Culture-sensitive comparison of the display text; a null ReferenceData sorts before any
        /// non-null one.
        /// </summary>
        public int CompareTo(PropertyReferenceData obj)
        {
            return String.Compare(ReferenceData, obj.ReferenceData);
        }
    }
}
