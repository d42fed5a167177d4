/*
 * Declares the COM interface for a group of sample lines: description, name, the SampleLines
 * collection, and Parent, which returns the owning AeccAlignment. Together with
 * IAeccAlignment.SampleLineGroups, this allows navigation in both directions between an alignment
 * and its groups, and SampleLines leads on to IAeccSampleLine.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Autodesk.AECC.Interop.Land
{
    /// <summary>IAeccSampleLineGroup </summary>
    [Guid("E9320313-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier]
    [ComImport]
    public interface IAeccSampleLineGroup : IAeccEntity
    {
        /// <summary>
        /// The layout matches IAeccProfile up to Name: 50 reserved slots, then Description and Name
        /// at slots 50 and 51.
        /// </summary>
        [SpecialName]
        void _VtblGap1_50();
        [DispId(65536)]
        string Description
        {
            [DispId(65536)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(65536)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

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

        /// <summary>
        /// Fourteen reserved slots separate Name from SampleLines, and one more separates
        /// SampleLines from Parent.
        /// </summary>
        [SpecialName]
        void _VtblGap2_14();

        /// <summary>_SampleLines </summary>
        [DispId(10008801)]
        AeccSampleLines SampleLines { [DispId(10008801), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [SpecialName]
        void _VtblGap3_1();

        /// <summary>_Parent </summary>
        [DispId(10008805)]
        AeccAlignment Parent { [DispId(10008805), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    }
}
