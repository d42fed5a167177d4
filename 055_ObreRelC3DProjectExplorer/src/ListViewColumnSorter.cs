/*
 * Orders ListView rows by the text of one column. Cells are compared as numbers when both parse as
 * double, otherwise with an alphanumeric string comparer, and the chosen sort direction is then
 * applied.
 */
using System.Collections;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class ListViewColumnSorter : IComparer
    {
        private readonly CvxAlphanumericStringComparer StringCompare;
        internal int SortColumn { get; set; }
        internal SortOrder Order { get; set; }

        internal ListViewColumnSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
            StringCompare = new CvxAlphanumericStringComparer();
        }

        /// <summary>
        /// A numeric compare needs both cells to parse: "10" against "9" gives 10 &gt; 9, but "10"
        /// against "A" falls back to the string comparer. With SortOrder.None every pair compares
        /// equal.
        /// </summary>
        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            string listitemX = listviewX.SubItems[SortColumn].Text;
            string listitemY = listviewY.SubItems[SortColumn].Text;

            double doubleX = -1;
            double doubleY = -1;

            if (double.TryParse(listitemX, out doubleX) && double.TryParse(listitemY, out doubleY))
            {
                compareResult = doubleX.CompareTo(doubleY);

            }
            else
            {
                compareResult = StringCompare.Compare(listviewX.SubItems[SortColumn].Text,
                                                    listviewY.SubItems[SortColumn].Text);
            }

            if (Order == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (Order == SortOrder.Descending)
            {
                return (-compareResult);
            }
            else
            {
                return 0;
            }
        }
    }
}
