/*
 * Holds one property set definition of the drawing, with its counts and violation texts. It
 * decides, under a filter, whether the definitions list shows it. ToArray maps the layout's
 * applied column ids through the private indexer to display strings, and ToListViewItem hands the
 * whole object to the list view helper. IsReferenced, which is derived from the two reference
 * counts, drives the referenced and unreferenced filters. The length of Violations drives the
 * violated and unviolated filters and the violation count column.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A property set definition of the drawing with its counts and violations, one row of the
    /// property set definitions list.
    /// </summary>
    internal class CvxPropertySetDefinition : IDisposable
    {
        #region Miscellaneous ======================================================================

        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false, only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // Reset to an empty array rather than null, so IsDisplayed and the count column
                // still work after disposal.
                Violations = new string[0];
                Id = ObjectId.Null;
            }

            disposed = true;
        }

        #endregion

        #region Public properties ==================================================================

        internal string Name { get; set; }
        internal string Description { get; set; }
        internal ObjectId Id { get; set; }
        internal bool IsVisible { get; set; }

        /// <summary>
        /// Number of object classes the definition applies to; -1 means all classes and 0 none.
        /// </summary>
        internal int AppliesToCount { get; set; }

        /// <summary>
        /// The counts start at 0, so until they are set AppliesToCount reads as none and
        /// IsReferenced is false.
        /// </summary>
        internal int PropertyCount { get; set; }
        internal int SupportedReferencesCount { get; set; }
        internal int UnsupportedReferencesCount { get; set; }

        /// <summary>
        /// Never null; the list reads its length for the warning icon.
        /// </summary>
        internal string[] Violations { get; set; }

        /// <summary>
        /// Counts the object kinds the host supports and those it does not alike. For example, 0
        /// supported and 2 unsupported still give true.
        /// </summary>
        internal bool IsReferenced => SupportedReferencesCount + UnsupportedReferencesCount > 0;

        #endregion

        #region Constructor ========================================================================

        internal CvxPropertySetDefinition(string name, string description, ObjectId id)
        {
            Name = name ?? string.Empty;
            // Null texts become empty, so the name and description columns never hold null.
            Description = description ?? string.Empty;
            Id = id;
            IsVisible = true;
            Violations = new string[0];
        }

        #endregion

        #region Public methods =====================================================================

        /// <summary>
        /// Whether the definitions list shows this definition under the given filter.
        /// </summary>
        internal bool IsDisplayed(CvxPropertySetDefsFilter filter)
        {
            // Each filter pairs with its opposite, and any other value, including a show-all
            // filter, falls to the default and shows the definition.
            switch (filter)
            {
                case CvxPropertySetDefsFilter.ShowVisiblePropertySetDefs: return IsVisible;
                case CvxPropertySetDefsFilter.ShowHiddenPropertySetDefs: return !IsVisible;
                case CvxPropertySetDefsFilter.ShowReferencedPropertySetDefs: return IsReferenced;
                case CvxPropertySetDefsFilter.ShowUnreferencedPropertySetDefs: return !IsReferenced;
                case CvxPropertySetDefsFilter.ShowViolatedPropertySetDefs: return Violations.Length > 0;
                case CvxPropertySetDefsFilter.ShowUnviolatedPropertySetDefs: return Violations.Length == 0;
                default: return true;
            }
        }

        internal string[] ToArray(LayoutStyle lStyle)
        {
            // One string per applied column id, in the layout's display order.
            int[] dataFields = lStyle.PropertySetDefinitionDataColumns.AppliedIndexes;
            string[] strArr = new string[dataFields.Length];
            for (int i = 0; i < dataFields.Length; i++)
            {
                // The indexer is looked up by column id, not by position. Ids [3, 0] with
                // AppliesToCount 5 give ["5", Name].
                strArr[i] = this[dataFields[i], lStyle];
            }
            return strArr;
        }

        internal ListViewItem ToListViewItem(LayoutStyle lStyle, PreferencesStyle pStyle)
        {
            return CvxListViewTools.CreateListViewItemForPropertySetDefinition(this, lStyle, pStyle);
        }

        #endregion

        #region Private methods ====================================================================

        /// <summary>
        /// Maps a column id to its display text; unknown ids give an empty string.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0: return Name;
                    case 1: return Description;
                    // The text for true or false comes from the layout style rather than from
                    // bool.ToString.
                    case 2: return CvxStringConversions.ConvertBooleanToString(IsVisible, lStyle);
                    case 3:
                        // Negative counts show the style's "all" label. For example, -1 shows
                        // GenericLabelAll, 0 shows "0" and 4 shows "4". Invariant culture keeps
                        // the digits free of local grouping.
                        return AppliesToCount < 0
                            ? lStyle.GenericLabelAll
                            : AppliesToCount.ToString(CultureInfo.InvariantCulture);
                    case 4: return PropertyCount.ToString(CultureInfo.InvariantCulture);
                    case 5: return SupportedReferencesCount.ToString(CultureInfo.InvariantCulture);
                    case 6: return UnsupportedReferencesCount.ToString(CultureInfo.InvariantCulture);
                    // The count of violations; their text goes to the tooltip.
                    case 7: return Violations.Length.ToString(CultureInfo.InvariantCulture);
                    // Ids the definition row has no value for stay blank.
                    default: return string.Empty;
                }
            }
        }

        #endregion
    }
}
