/*
 * Declares value types with a fixed byte size. Each has a single field, and the Size in
 * StructLayout, not that field, sets how many bytes the type occupies. Managed code can therefore
 * hold, copy or pass these values without reaching any inner members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Civil.HydroCalcsMgd;
/// <summary>
/// Size pads the struct out to the given byte count even though its one int field needs only four
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
struct _s__CatchableType
{
    int data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
[UnsafeValueType]
struct _s__RTTIBaseClassDescriptor
{
    int data;
}
namespace Autodesk { namespace Civil { namespace HydroCalcsMgd {
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
struct AeccFAAFlowData
{
    long data;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
struct AeccKirpichFlowData
{
    long data;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
struct AeccTimeOfConcentrationWithFlowSegments
{
    long data;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
struct AeccTimeOfConcentration_FAA
{
    long data;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
struct AeccTimeOfConcentration_Kirpich
{
    long data;
}
}}}
namespace std
{
/// <summary>
/// These types share the names of C++ standard library exceptions and, like the types above, are
/// sized only by their layout attribute.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
struct bad_alloc
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
    struct bad_array_new_length
{
    long  data;
}
}
