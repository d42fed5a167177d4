/*
 * Declares the document-level database interface. It resolves a handle string or a 64-bit object
 * ID back to an object, and hands out the point, surface, site and settings collections.
 * HandleToObject and ObjectIdToObject accept the same types that IAeccAlignment exposes as Handle
 * and ObjectID, and return a late-bound IDispatch object that the caller must cast.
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
    /// <summary>IAeccDatabase </summary>
    [Guid("E932003A-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier]
    [ComImport]
    public interface IAeccDatabase : Autodesk.AEC.Interop.Base.IAecBaseDatabase
    {
        /// <summary>
        /// Twenty reserved slots follow the inherited base database members, so HandleToObject
        /// lands on its expected position.
        /// </summary>
        [SpecialName]
        void _VtblGap1_20();

        /// <summary>HandleToObject </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x12)]
        object HandleToObject([In][MarshalAs(UnmanagedType.BStr)] string Handle);

        /// <summary>ObjectIdToObject </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x13)]
        object ObjectIdToObject([In] long ObjectID);

        /// <summary>
        /// Thirty-seven reserved slots separate the two lookup methods from Points.
        /// </summary>
        [SpecialName]
        void _VtblGap2_37();

        /// <summary>_Points </summary>
        [DispId(10000621)]
        AeccPoints Points { [DispId(10000621), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [SpecialName]
        void _VtblGap3_2();

        /// <summary>_Surfaces </summary>
        [DispId(10000619)]
        AeccSurfaces Surfaces { [DispId(10000619), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [SpecialName]
        void _VtblGap4_2();

        /// <summary>_Sites </summary>
        [DispId(10000627)]
        AeccSites Sites { [DispId(10000627), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Six reserved slots sit between Sites and Settings, and Settings is the last slot this
        /// declaration reaches.
        /// </summary>
        [SpecialName]
        void _VtblGap5_6();
        /// <summary>_Settings </summary>
        [DispId(10000634)]
        AeccSettingsRoot Settings { [DispId(10000634), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
