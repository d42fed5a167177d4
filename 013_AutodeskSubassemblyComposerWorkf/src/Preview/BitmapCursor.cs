/*
 * Turns a GDI+ bitmap into a WPF cursor by wrapping the bitmap's icon handle in a SafeHandle that
 * destroys the icon when it is released. The value -1 marks the handle as invalid, both before the
 * icon is created and after it has been destroyed.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows.Interop;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview {
    internal class BitmapCursor : SafeHandle {
        public static Cursor CreateBmpCursor(Bitmap cursorBitmap) {
            return CursorInteropHelper.Create(new BitmapCursor(cursorBitmap));
        }

        public override bool IsInvalid => handle.Equals(new IntPtr(-1));

        protected override bool ReleaseHandle() {
            var result = DestroyIcon(handle);
            handle = new IntPtr(-1);
            return result;
        }

        protected BitmapCursor(Bitmap cursorBitmap)
            : base(new IntPtr(-1), true) {
            handle = cursorBitmap.GetHicon();
        }

        [DllImport("user32", EntryPoint = "DestroyIcon")]
        private static extern bool DestroyIcon(IntPtr hIcon);
    }
}
