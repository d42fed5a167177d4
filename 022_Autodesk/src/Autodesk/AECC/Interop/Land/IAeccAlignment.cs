/*
 * Declares the COM interface for an alignment object. It exposes identity (Handle, ObjectID), name
 * and description, station range and length, and conversion between easting/northing coordinates
 * and station/offset pairs. It also gives access to the alignment's entities, station equations,
 * profiles and sample line groups. Each member is an InternalCall on the COM object, so
 * early-bound calls go by vtable slot, and that slot is set by declaration order plus the reserved
 * _VtblGap slots; reordering, adding or removing members breaks every later call.
 */
namespace Autodesk.AECC.Interop.Land;

using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
/// <summary>IAeccAlignment </summary>
[Guid("E9320016-008B-4186-8DF9-3D5372B7DC57")]
[TypeIdentifier]
[ComImport]
public interface IAeccAlignment : IAeccEntity
{
  /// <summary>_Handle </summary>
  [DispId(1024)]
  string Handle { [DispId(1024), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

  /// <summary>
  /// Reserves four vtable slots so ObjectID lands on the slot the COM object expects; deleting this
  /// line would shift ObjectID and every later member onto the wrong function.
  /// </summary>
  [SpecialName]
  void _VtblGap1_4();

  /// <summary>_ObjectID </summary>
  [DispId(1029)]
  long ObjectID { [DispId(1029), MethodImpl(MethodImplOptions.InternalCall)] get; }

  /// <summary>
  /// Forty-four reserved slots precede Description; the count must be exact, because a vtable call
  /// has no name check and an off-by-one gap calls a different function with mismatched arguments.
  /// </summary>
  [SpecialName]
  void _VtblGap2_44();

  /// <summary>
  /// DispId 65536 is used only for late-bound IDispatch calls; early-bound calls through this
  /// interface ignore it and go by slot.
  /// </summary>
  [DispId(65536)]
  string Description
  {
    [DispId(65536)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get;
    // The [In] BStr setter hands the COM object a BSTR copy of the .NET string, and nothing is
    // copied back.
    [DispId(65536)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set;
  }


  [DispId(10000051)]
  string Name
  {
    [DispId(10000051)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get;
    [DispId(10000051)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set;
  }


  /// <summary>
  /// Only a getter is declared, so the display string cannot be assigned through this interface.
  /// </summary>
  [DispId(10000052)]
  string DisplayName { [DispId(10000052), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

  [SpecialName]
  void _VtblGap3_13();

  /// <summary>StartingStation </summary>
  [DispId(10002606)]
  double StartingStation { [DispId(10002606), MethodImpl(MethodImplOptions.InternalCall)] get; }


  /// <summary>EndingStation </summary>
  [DispId(10002607)]
  double EndingStation { [DispId(10002607), MethodImpl(MethodImplOptions.InternalCall)] get; }


  /// <summary>Length </summary>
  [DispId(10002608)]
  double Length { [DispId(10002608), MethodImpl(MethodImplOptions.InternalCall)] get; }

  /// <summary>
  /// After two reserved slots come StationOffset and PointLocation, whose parameter lists mirror
  /// each other: one takes Easting/Northing and returns Station/Offset as out values, the other
  /// takes Station/Offset and returns Easting/Northing.
  /// </summary>
  [SpecialName]
  void _VtblGap4_2();

  /// <summary>StationOffset </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(10002612)]
  void StationOffset([In] double Easting, [In] double Northing, out double Station, out double Offset);

  /// <summary>PointLocation </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(10002613)]
  void PointLocation([In] double Station, [In] double Offset, out double Easting, out double Northing);

  /// <summary>_Entities </summary>
  [DispId(10002614)]
  AeccAlignmentEntities Entities { [DispId(10002614), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }


  /// <summary>GetStations </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  [DispId(10002615)]
  AeccAlignmentStations GetStations([In] AeccStationType StationType, [In] double MajorInterval, [In] double MinorInterval);

  [SpecialName]
  void _VtblGap5_1();

  /// <summary>_StationEquations </summary>
  [DispId(10002617)]
  AeccStationEquations StationEquations { [DispId(10002617), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

  /// <summary>
  /// Slot order and DispId order differ here: Profiles (10002624) is declared before
  /// SampleLineGroups (10002619), and for early binding only the declaration position counts.
  /// </summary>
  [SpecialName]
  void _VtblGap6_1();

  /// <summary>_Profiles </summary>
  [DispId(10002624)]
  AeccProfiles Profiles { [DispId(10002624), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

  [SpecialName]
  void _VtblGap7_1();

  /// <summary>_SampleLineGroups </summary>
  [DispId(10002619)]
  AeccSampleLineGroups SampleLineGroups { [DispId(10002619), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

  /// <summary>
  /// Three reserved slots precede the Ex variants, which add a Tolerance input and return an
  /// AeccAlignmentReturnValue instead of void; PointLocationEx also yields a Bearing.
  /// </summary>
  [SpecialName]
  void _VtblGap8_3();

  /// <summary>StationOffsetEx </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(10002626)]
  AeccAlignmentReturnValue StationOffsetEx([In] double Easting, [In] double Northing, [In] double Tolerance, out double Station, out double Offset);

  /// <summary>PointLocationEx </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(10002627)]
  AeccAlignmentReturnValue PointLocationEx([In] double Station, [In] double Offset, [In] double Tolerance, out double Easting, out double Northing, out double Bearing);

  [SpecialName]
  void _VtblGap9_2();

  /// <summary>GetStationStringWithEquations </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.BStr)]
  [DispId(10002633)]
  string GetStationStringWithEquations([In] double dRawStation);

  [SpecialName]
  void _VtblGap10_3();

  /// <summary>StationIndexIncrement </summary>
  [DispId(10002637)]
  double StationIndexIncrement
  {
    [DispId(10002637), MethodImpl(MethodImplOptions.InternalCall)] get;
    [DispId(10002637), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
  }
}
