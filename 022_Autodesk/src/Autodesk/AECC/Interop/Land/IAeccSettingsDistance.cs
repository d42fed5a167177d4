/*
 * Declares the distance display settings: unit, precision, rounding and sign, each returned as a
 * property object rather than a plain value. The interface has no gaps and no setters, so the four
 * getters fill its first four slots in declaration order.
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
    /// <summary>IAeccSettingsDistance </summary>
    [Guid("E932032B-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier]
    [ComImport]
    public interface IAeccSettingsDistance
    {
        /// <summary>
        /// Each getter marshals its result as a COM interface pointer, which reaches .NET code
        /// wrapped in a runtime callable wrapper.
        /// </summary>
        [DispId(10017801)]
        AeccPropertyEnumCoordinateUnit Unit { [DispId(10017801), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }


        [DispId(10017802)]
        AeccPropertyLong Precision { [DispId(10017802), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }


        [DispId(10017803)]
        AeccPropertyEnumRounding Rounding { [DispId(10017803), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }


        [DispId(10017804)]
        AeccPropertyEnumSign Sign { [DispId(10017804), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
