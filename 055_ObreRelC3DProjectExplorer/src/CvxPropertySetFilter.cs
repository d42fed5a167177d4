/*
 * Describes a property set search as a search type, a search string and an optional list of
 * sub-object ids. It turns those three pieces into raw strings with '|' separators and into
 * localized text for list-view items. The raw form places the integer value of the search type
 * first and the search string second. The sub-object form adds a third field of comma-terminated
 * handles. The display methods fall back to strNone when the search string is empty or no valid
 * sub-object is set. The helpers map a base object type to its sub-object label, tell whether a
 * base type uses sub-objects, and split the search type into flags.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxPropertySetFilter : IDisposable
    {
        /// <summary>
        /// Ensures the work in Dispose(bool) runs at most once.
        /// </summary>
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// On an explicit Dispose, this only swaps SubObjectIds for a new empty list. Later calls
        /// return at once because the disposed flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
                SubObjectIds = new List<ObjectId>();

            disposed = true;
        }

        internal CvxPropertySetSearchType SearchType { get; set; }
        internal string               SearchString { get; set; }
        /// <summary>
        /// Ids of the sub-objects the filter is limited to. The display and raw-string methods
        /// treat an empty list as "no sub-object".
        /// </summary>
        internal List<ObjectId>       SubObjectIds { get; set; }

        //
        // constructors
        //
        internal CvxPropertySetFilter() { Initialize(); }

        internal CvxPropertySetFilter(
            CvxPropertySetSearchType searchType,
            string                   searchString)
        {
            Initialize();

            SearchType = searchType;
            SearchString = searchString;
        }

        /// <summary>
        /// Sets the defaults: a name-and-value search with an empty string and no sub-objects.
        /// </summary>
        internal void   Initialize()
        {
            SearchType = CvxPropertySetSearchType.PropertyNameAndValue;
            SearchString = string.Empty;
            SubObjectIds = new List<ObjectId>();
        }

        /// <summary>
        /// Any '|' is stripped from the search string so the separator stays unique. For example,
        /// if SearchType has the value 2 and SearchString is "a|b", the result is "2|ab".
        /// </summary>
        internal string ToBaseObjectRawFilterString()
        {
            return
                ((int)SearchType).ToString() +
                "|" +
                SearchString.Replace("|", string.Empty);
        }

        /// <summary>
        /// With sub-objects present, a third field lists each handle followed by a comma, giving
        /// for example "2|ab|1A,2B,". With no sub-objects the base string is returned unchanged.
        /// </summary>
        internal string ToSubObjectRawFilterString()
        {
            string filterString = ToBaseObjectRawFilterString();

            if (SubObjectIds.Count > 0)
            {
                filterString += "|";
                foreach (ObjectId subObjId in SubObjectIds)
                    filterString += subObjId.Handle.ToString() + ",";
            }

            return filterString;
        }

        /// <summary>
        /// Returns strNone for an empty search. Otherwise it returns the localized search-type
        /// text, an equals sign and the search string in double quotes.
        /// </summary>
        internal string ToBaseObjectListViewItemFilterString()
        {
            if (string.IsNullOrEmpty(SearchString))
                return CvxStringConversions.strNone;
            return string.Format("{0} = \"{1}\"",
                CvxLocalize.PropertySetSearchTypeEnumToText(SearchType),
                SearchString);
        }

        /// <summary>
        /// Builds "type: name" from GetSubObjectType and GetSubObjectName, passing a localized
        /// "varies" text for the case of several sub-objects. The search clause is appended after a
        /// semicolon only when a search string is set.
        /// </summary>
        internal string ToSubObjectListViewItemFilterString(CvxBaseObjectType objectType)
        {
            string   itemTitle = string.Format("{0}: {1}",
                GetSubObjectType(objectType),
                GetSubObjectName(objectType, Localizer.GetString("C3D_PropertyValueVaries")));

            if (string.IsNullOrEmpty(SearchString))
                return itemTitle;

            return string.Format("{0}; {1} = \"{2}\"",
                itemTitle,
                CvxLocalize.PropertySetSearchTypeEnumToText(SearchType),
                SearchString);
        }

        internal string GetSubObjectType(CvxBaseObjectType objectType)
        {
            string subObjectType;
            switch (objectType)
            {
                case CvxBaseObjectType.PointGroup:
                    subObjectType = Localizer.GetString("LAYS_Point_Number");
                    break;
                case CvxBaseObjectType.PipeNetwork:
                    subObjectType = Localizer.GetString("C3D_NetworkPart");
                    break;
                case CvxBaseObjectType.PressureNetwork:
                    subObjectType = Localizer.GetString("C3D_PressurePart");
                    break;
                case CvxBaseObjectType.BlockTableRecord:
                    subObjectType = Localizer.GetString("LAYS_Block_Reference");
                    break;
                case CvxBaseObjectType.PropertySetDefinition:
                    subObjectType = Localizer.GetString("C3D_PropertySetReference");
                    break;
                default:
                    subObjectType = Localizer.GetString("EXOS_Sub_Object_Type");
                    break;
            }
            return subObjectType;
        }

        /// <summary>
        /// Zero ids, or a single invalid id, gives strNone. More than one id gives the caller's
        /// text. Exactly one valid id gives the name NetApi reports, with strNoName as its
        /// fallback.
        /// </summary>
        internal string GetSubObjectName(CvxBaseObjectType objectType, string strMultipleObjects)
        {
            if (SubObjectIds.Count == 0)
                return CvxStringConversions.strNone;
            if (SubObjectIds.Count > 1)
                return strMultipleObjects;

            ObjectId subObjectId = SubObjectIds[0];
            if (NetApi.IsValidObjectId(subObjectId) == false)
                return CvxStringConversions.strNone;

            return NetApi.GetSubObjectName(objectType, subObjectId, CvxStringConversions.strNoName);
        }

        /// <summary>
        /// True for exactly the five base types that GetSubObjectType gives a specific label. Every
        /// other type returns false.
        /// </summary>
        internal bool   IsSubObjectMode(CvxBaseObjectType baseObjectType)
        {
            switch (baseObjectType)
            {
                case CvxBaseObjectType.PointGroup:
                case CvxBaseObjectType.PipeNetwork:
                case CvxBaseObjectType.PressureNetwork:
                case CvxBaseObjectType.BlockTableRecord:
                case CvxBaseObjectType.PropertySetDefinition:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// All four outputs stay false when the search string is empty. Otherwise exactly one flag
        /// is set, the one that matches SearchType. A search type not listed leaves all four false.
        /// </summary>
        internal void   GetPropertySetFilterType(out bool isFilterBySet,
                                                out bool isFilterByPropertyName, out bool isFilterByPropertyValue,
                                                out bool isFilterByPropertyNameAndValue)
        {
            isFilterBySet = false;
            isFilterByPropertyName = false;
            isFilterByPropertyValue = false;
            isFilterByPropertyNameAndValue = false;

            if (string.IsNullOrEmpty(SearchString.ToLower()))
                return;

            switch (SearchType)
            {
                case CvxPropertySetSearchType.PropertyNameAndValue:
                    isFilterByPropertyNameAndValue = true;
                    break;
                case CvxPropertySetSearchType.PropertyValue:
                    isFilterByPropertyValue = true;
                    break;
                case CvxPropertySetSearchType.PropertyName:
                    isFilterByPropertyName = true;
                    break;
                case CvxPropertySetSearchType.PropertySetName:
                    isFilterBySet = true;
                    break;
            }
        }
    }
}
