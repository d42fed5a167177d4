/*
 * Declares the COM interface for one sample line vertex, exposing only its Location after two
 * reserved slots. It has no base interface, so those slots count from the start of its own
 * members.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Autodesk.AECC.Interop.Land
{
    /// <summary>IAeccSampleLineVertex </summary>
    [Guid("E932030C-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier]
    [ComImport]
    public interface IAeccSampleLineVertex
    {
        [SpecialName]
        void _VtblGap1_2();
        /// <summary>Location </summary>
        [DispId(10008402)]
        object Location
        {
            // MarshalAs Struct means a VARIANT, so the getter returns a boxed object whose runtime
            // type the caller must check before use.
            [DispId(10008402)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(10008402)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
