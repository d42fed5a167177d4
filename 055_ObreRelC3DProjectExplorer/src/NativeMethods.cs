using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace ObreRel.C3D.ProjectExplorer;

/// <summary>
/// Thin P/Invoke wrappers over user32, comctl32 and the host's roadway module. Signatures must
/// match the native exports exactly, or calls corrupt the stack or fail to bind. Where a native
/// library is not present (another platform), a call leaves the managed controls as they are and
/// returns zero (-1, "no colour", for the image list background).
/// </summary>
internal static class NativeMethods
{
    /// <summary>
    /// Sends a message to the UI.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true, CharSet = CharSet.Auto)]
    private static extern IntPtr sendMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam);
    internal static IntPtr SendMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam)
    {
        try { return sendMessage(hWnd, msg, wParam, lParam); }
        catch (DllNotFoundException) { return IntPtr.Zero; }
    }

    /// <summary>
    /// Sends a message to the UI.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true, CharSet = CharSet.Auto)]
    private static extern IntPtr sendMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, ref CvxListViewExtensions.HDITEM lParam);
    internal static IntPtr SendMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, ref CvxListViewExtensions.HDITEM lParam)
    {
        try { return sendMessage(hWnd, msg, wParam, ref lParam); }
        catch (DllNotFoundException) { return IntPtr.Zero; }
    }

    /// <summary>
    /// Sends a message to the UI.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    private static extern IntPtr sendMessageLVItem(IntPtr hWnd, int msg, int wParam, ref CvxListViewExtensions.LVITEM lvi);
    internal static IntPtr SendMessageLVItem(IntPtr hWnd, int msg, int wParam, ref CvxListViewExtensions.LVITEM lvi)
    {
        try { return sendMessageLVItem(hWnd, msg, wParam, ref lvi); }
        catch (DllNotFoundException) { return IntPtr.Zero; }
    }

    /// <summary>
    /// Clears the subassembly info cache so that manual changes are synchronized.
    /// </summary>
    [DllImport("AeccRoadway.dbx", EntryPoint = "aecc_SAInfoCache_clearCacheToSyncManualChanges")]
    private static extern void clearCacheToSyncManualChanges();
    internal static void aecc_SAInfoCache_clearCacheToSyncManualChanges()
    {
        try { clearCacheToSyncManualChanges(); }
        catch (DllNotFoundException) { }
    }

    /// <summary>
    /// Sets the background color of an image list.
    /// </summary>
    [DllImport("COMCTL32.dll", EntryPoint = "ImageList_SetBkColor")]
    private static extern int imageListSetBkColor(IntPtr himl, int clrBk);
    internal static int SetImageListBackColor(IntPtr himl, int clrBk = -1)
    {
        try { return imageListSetBkColor(himl, clrBk); }
        catch (DllNotFoundException) { return -1; }
    }

}
