using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace ObreRel.C3D.ProjectExplorer;

/// <summary>
/// Thin P/Invoke wrappers over user32, comctl32 and the host's roadway module. Signatures must
/// match the native exports exactly, or calls corrupt the stack or fail to bind.
/// </summary>
internal static class NativeMethods
{
    /// <summary>
    /// Sends a message to the UI.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true, CharSet = CharSet.Auto)]
    internal static extern IntPtr SendMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// Sends a message to the UI.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true, CharSet = CharSet.Auto)]
    internal static extern IntPtr SendMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, ref CvxListViewExtensions.HDITEM lParam);

    /// <summary>
    /// Sends a message to the UI.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    internal static extern IntPtr SendMessageLVItem(IntPtr hWnd, int msg, int wParam, ref CvxListViewExtensions.LVITEM lvi);

    /// <summary>
    /// Clears the subassembly info cache so that manual changes are synchronized.
    /// </summary>
    [DllImport("AeccRoadway.dbx", EntryPoint = "aecc_SAInfoCache_clearCacheToSyncManualChanges")]
    internal static extern void aecc_SAInfoCache_clearCacheToSyncManualChanges();

    /// <summary>
    /// Sets the background color of an image list.
    /// </summary>
    [DllImport("COMCTL32.dll", EntryPoint = "ImageList_SetBkColor")]
    internal static extern int SetImageListBackColor(IntPtr himl, int clrBk = -1);

}
