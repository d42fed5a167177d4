using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// ListView helpers the control does not offer: the sort arrow in a column header and
    /// selecting every item at once (also in virtual mode). On Windows both go through the list
    /// view's messages; elsewhere the arrow is left out and items are selected one by one.
    /// </summary>
    internal static class CvxListViewExtensions
    {
        #region Native structures and constants

        /// <summary>
        /// A header item, as the header control's get/set item messages read and write it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct HDITEM
        {
            public uint mask;
            public int cxy;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public IntPtr lParam;
            public int iImage;
            public int iOrder;
            public uint type;
            public IntPtr pvFilter;
            public uint state;
        }

        /// <summary>
        /// A list view item, as the set-item-state message reads it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct LVITEM
        {
            public int mask;
            public int iItem;
            public int iSubItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pszText;
            public int cchTextMax;
            public int iImage;
            public IntPtr lParam;
            public int iIndent;
            public int iGroupId;
            public int cColumns;
            public IntPtr puColumns;
        }

        private const uint LVM_FIRST = 0x1000;
        private const uint LVM_GETHEADER = LVM_FIRST + 31;
        private const int LVM_SETITEMSTATE = (int)LVM_FIRST + 43;
        private const uint HDM_FIRST = 0x1200;
        private const uint HDM_GETITEM = HDM_FIRST + 11;
        private const uint HDM_SETITEM = HDM_FIRST + 12;
        private const uint HDI_FORMAT = 0x0004;
        private const int HDF_SORTUP = 0x0400;
        private const int HDF_SORTDOWN = 0x0200;
        private const int LVIF_STATE = 0x0008;
        private const int LVIS_SELECTED = 0x0002;

        private static bool isWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        #endregion

        #region Extension methods

        /// <summary>
        /// Shows the sort arrow of the given order on one column and clears it on the others.
        /// </summary>
        internal static void SetSortIcon(this ListView listView, int columnIndex, SortOrder order)
        {
            if (!isWindows || !listView.IsHandleCreated) { return; }
            IntPtr header = NativeMethods.SendMessage(listView.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            if (header == IntPtr.Zero) { return; }
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                var item = new HDITEM { mask = HDI_FORMAT };
                NativeMethods.SendMessage(header, HDM_GETITEM, new IntPtr(i), ref item);
                item.fmt &= ~(HDF_SORTUP | HDF_SORTDOWN);
                if (i == columnIndex)
                {
                    if (order == SortOrder.Ascending) { item.fmt |= HDF_SORTUP; }
                    else if (order == SortOrder.Descending) { item.fmt |= HDF_SORTDOWN; }
                }
                NativeMethods.SendMessage(header, HDM_SETITEM, new IntPtr(i), ref item);
            }
        }

        /// <summary>
        /// Selects every item; a multi-select list only. Index -1 of the set-item-state message
        /// addresses all items, which is fast in virtual mode.
        /// </summary>
        internal static void SelectAllItems(this ListView listView)
        {
            if (listView == null || !listView.MultiSelect) { return; }
            if (isWindows && listView.IsHandleCreated)
            {
                var item = new LVITEM { mask = LVIF_STATE, state = LVIS_SELECTED, stateMask = LVIS_SELECTED };
                NativeMethods.SendMessageLVItem(listView.Handle, LVM_SETITEMSTATE, -1, ref item);
                return;
            }
            int count = listView.VirtualMode ? listView.VirtualListSize : listView.Items.Count;
            listView.BeginUpdate();
            for (int i = 0; i < count; i++)
            {
                if (!listView.SelectedIndices.Contains(i)) { listView.SelectedIndices.Add(i); }
            }
            listView.EndUpdate();
        }

        #endregion
    }
}
