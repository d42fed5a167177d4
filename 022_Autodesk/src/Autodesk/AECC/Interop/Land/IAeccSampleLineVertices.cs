/*
 * Declares the vertex collection of a sample line, with Count, an indexed Item, and IEnumerable so
 * that foreach works over it. Item has DispId 0 and is named by DefaultMember, which makes it the
 * default member for late-bound indexing.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Autodesk.AECC.Interop.Land
{
    /// <summary>IAeccSampleLineVertices </summary>
    [DefaultMember("Item")]
    [Guid("E932030D-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier]
    [ComImport]
    public interface IAeccSampleLineVertices : IEnumerable
    {
        /// <summary>Count </summary>
        [DispId(10008451)]
        int Count { [DispId(10008451), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Two reserved slots sit between Count and Item. Whether Index starts at 0 or 1 is set by
        /// the COM object, not by this declaration.
        /// </summary>
        [SpecialName]
        void _VtblGap1_2();

        /// <summary>Item </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AeccSampleLineVertex Item([In] int Index);
    }
}
