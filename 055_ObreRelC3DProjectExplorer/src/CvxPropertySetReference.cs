/*
 * Describes one object that carries a property set of a definition, with text columns for the
 * references list and two orderings. The default CompareTo sorts by the numeric value of the
 * reference type, then by parent name, then by name, all with the alphanumeric compare. The
 * overload that takes a column index compares only the text shown in one applied column. ToArray
 * builds that text from the layout's applied columns, and ToListViewItem passes the whole object
 * to the list view helper.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// An object that carries a property set of a given definition: its name, kind and parent.
    /// References sort by kind, then by name in natural order.
    /// </summary>
    internal class CvxPropertySetReference : IDisposable, IComparable<CvxPropertySetReference>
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
                Id = ObjectId.Null;
                DefinitionId = ObjectId.Null;
            }

            disposed = true;
        }

        #endregion

        #region Public properties ==================================================================

        internal string Name { get; set; }
        internal string ParentName { get; set; }

        /// <summary>
        /// The localized kind of object, e.g. "Alignment (Centerline)".
        /// </summary>
        internal string ObjectType { get; set; }

        /// <summary>
        /// Its integer value is the first sort key in CompareTo.
        /// </summary>
        internal PropertySetRefType ReferenceType { get; set; }

        /// <summary>
        /// The object the property set is attached to.
        /// </summary>
        internal ObjectId Id { get; set; }

        internal ObjectId DefinitionId { get; set; }
        internal int ImageIndex { get; set; }

        #endregion

        #region Constructor ========================================================================

        internal CvxPropertySetReference(string name, string parentName, string objectType, PropertySetRefType referenceType, ObjectId id, ObjectId definitionId, int imageIndex)
        {
            // Null texts become empty, so sorting and rows never receive null.
            Name = name ?? string.Empty;
            ParentName = parentName ?? string.Empty;
            ObjectType = objectType ?? string.Empty;
            ReferenceType = referenceType;
            Id = id;
            DefinitionId = definitionId;
            ImageIndex = imageIndex;
        }

        #endregion

        #region Public methods =====================================================================

        public int CompareTo(CvxPropertySetReference other)
        {
            // Returning 1 places this instance after a null one, so nulls sort first.
            if (other == null) { return 1; }
            // Compares the enum's integer values, so kind order follows the values of
            // PropertySetRefType, not the localized ObjectType text.
            int cmp = ((int)ReferenceType).CompareTo((int)other.ReferenceType);
            if (cmp != 0) { return cmp; }
            // Within one kind, parent name comes before the reference's own name. For example,
            // "Site 2/Parcel 10" sorts after "Site 2/Parcel 9".
            cmp = CvxUtilities.AlphanumericCompare(ParentName, other.ParentName);
            if (cmp != 0) { return cmp; }
            return CvxUtilities.AlphanumericCompare(Name, other.Name);
        }

        /// <summary>
        /// columnIndex is a position within the applied columns, not a column id, so it must be
        /// smaller than their count. Both rows are rebuilt on every comparison.
        /// </summary>
        internal int CompareTo(CvxPropertySetReference other, int columnIndex, LayoutStyle lStyle)
        {
            return CvxUtilities.AlphanumericCompare(this.ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }

        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] dataFields = lStyle.PropertySetReferenceDataColumns.AppliedIndexes;
            string[] strArr = new string[dataFields.Length];
            for (int i = 0; i < dataFields.Length; i++)
            {
                switch (dataFields[i])
                {
                    case 0: strArr[i] = Name; break;
                    case 1: strArr[i] = ObjectType; break;
                    case 2: strArr[i] = ParentName; break;
                    // The column shows the handle's text form.
                    case 3: strArr[i] = Id.Handle.ToString(); break;
                    // Ids this row has no value for stay blank.
                    default: strArr[i] = string.Empty; break;
                }
            }
            return strArr;
        }

        internal ListViewItem ToListViewItem(LayoutStyle lStyle)
        {
            return CvxListViewTools.CreateListViewItemForPropertySetReference(this, lStyle);
        }

        #endregion
    }
}
