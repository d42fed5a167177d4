using System.Runtime.InteropServices;

/// <summary>
/// Native functions the context calls: the host's drawing window and the user32 window calls.
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>The host program's drawing window.</summary>
    [DllImport("acad.exe", CallingConvention = CallingConvention.Cdecl)]
    internal static extern HWND__* adsw_acadDocWnd();

    [DllImport("user32.dll")]
    internal static extern int UpdateWindow(HWND__* hWnd);

    [DllImport("user32.dll")]
    internal static extern int InvalidateRect(HWND__* hWnd, tagRECT* lpRect, int bErase);

    [DllImport("user32.dll")]
    internal static extern HWND__* SetFocus(HWND__* hWnd);
}

/// <summary>A native window handle.</summary>
internal struct HWND__
{
    public int unused;
}

/// <summary>A native rectangle.</summary>
internal struct tagRECT
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}
