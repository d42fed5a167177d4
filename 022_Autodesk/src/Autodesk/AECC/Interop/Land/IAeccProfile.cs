/*
 * Declares the COM interface for a profile: name, description, type, station range, owning
 * alignment, PVI collection, linked surface and design-criteria flags. It also declares
 * ElevationAt, which takes one station and returns a double. Alignment returns the AeccAlignment
 * type whose Profiles collection IAeccAlignment declares, so code can move between the two. As
 * elsewhere here, slot positions follow declaration order plus the _VtblGap reserves, so the order
 * must stay as it is.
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
    /// <summary>IAeccProfile </summary>
    [Guid("E93202C4-008B-4186-8DF9-3D5372B7DC57")]
    [TypeIdentifier]
    [ComImport]
    public interface IAeccProfile : IAeccEntity
    {
        /// <summary>
        /// Fifty reserved slots put Description at slot 50 past the IAeccEntity members.
        /// IAeccAlignment reaches the same slot with Handle, four gaps, ObjectID and 44 gaps (1 + 4
        /// + 1 + 44 = 50).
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

        [SpecialName]
        void _VtblGap2_10();

        /// <summary>_Type </summary>
        [DispId(10049705)]
        AeccProfileType Type
        {
            // The AeccProfileType enum crosses the COM boundary as its underlying integer value,
            // in both directions.
            [DispId(10049705)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(10049705)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [SpecialName]
        void _VtblGap3_2();

        /// <summary>StartingStation </summary>
        [DispId(10049706)]
        double StartingStation { [DispId(10049706), MethodImpl(MethodImplOptions.InternalCall)] get; }


        /// <summary>EndingStation </summary>
        [DispId(10049707)]
        double EndingStation { [DispId(10049707), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [SpecialName]
        void _VtblGap4_5();

        /// <summary>_Alignment </summary>
        [DispId(10049711)]
        AeccAlignment Alignment { [DispId(10049711), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [SpecialName]
        void _VtblGap5_2();

        /// <summary>_PVIs </summary>
        [DispId(10049714)]
        AeccProfilePVIs PVIs { [DispId(10049714), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }


        /// <summary>ElevationAt </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10049717)]
        double ElevationAt([In] double Station);

        /// <summary>
        /// Two reserved slots follow ElevationAt, so Surface lands two positions past it.
        /// </summary>
        [SpecialName]
        void _VtblGap6_2();

        /// <summary>_Surface </summary>
        [DispId(10049723)]
        AeccSurface Surface { [DispId(10049723), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [SpecialName]
        void _VtblGap7_7();

        /// <summary>DesignSpeedBased </summary>
        [DispId(10049732)]
        bool DesignSpeedBased
        {
            // With no MarshalAs, a bool in a COM interface method marshals as VARIANT_BOOL, so
            // true and false cross as -1 and 0.
            [DispId(10049732)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(10049732)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// This flag uses the same bool marshaling as DesignSpeedBased, and the two occupy adjacent
        /// slots with no gap between them.
        /// </summary>
        [DispId(10049733)]
        bool UseDesignCriteriaFile
        {
            [DispId(10049733)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(10049733)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
