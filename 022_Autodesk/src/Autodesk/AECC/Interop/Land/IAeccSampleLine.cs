/*
 * Declares the COM interface for a sample line: its name, its station, and the section and vertex
 * collections read from it. Name reuses DispId 10000051 as on the alignment, profile and group
 * interfaces, but here it comes after 52 reserved slots rather than after Description.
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
    /// <summary>IAeccSampleLine </summary>
    [Guid("E9320311-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier]
    [ComImport]
    public interface IAeccSampleLine : IAeccEntity
    {
        /// <summary>
        /// Fifty-two reserved slots put Name at slot 52, one position later than in IAeccProfile,
        /// where Description at 50 is followed by Name at 51.
        /// </summary>
        [SpecialName]
        void _VtblGap1_52();

        [DispId(10000051)]
        string Name
        {
            [DispId(10000051)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(10000051)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [SpecialName]
        void _VtblGap2_7();

        /// <summary>_Sections </summary>
        [DispId(10008651)]
        AeccSections Sections { [DispId(10008651), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [SpecialName]
        void _VtblGap3_1();

        /// <summary>_Vertices </summary>
        [DispId(10008653)]
        AeccSampleLineVertices Vertices { [DispId(10008653), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [SpecialName]
        void _VtblGap4_5();

        /// <summary>
        /// Station is read-write, and its [In] setter passes a double by value with nothing copied
        /// back.
        /// </summary>
        [DispId(10008658)]
        double Station
        {
            [DispId(10008658)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(10008658)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
