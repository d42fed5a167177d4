using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Civil.HydroCalcsMgd;
/// <summary>
/// Size fixes the opaque block length; the single field only gives the struct content, so layout
/// must match the native size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
struct _s__CatchableType
{
    int yg;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
[UnsafeValueType]
struct _s__RTTIBaseClassDescriptor
{
    int xu;
}
namespace Autodesk { namespace Civil { namespace HydroCalcsMgd {
/// <summary>
/// Native type held as an opaque 40-byte block; managed code never reads the field, only passes the
/// memory through.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
struct AeccFAAFlowData
{
    long xf;
}
/// <summary>
/// This one is 32 bytes, smaller than the other flow types, so sizes must not be copied between
/// them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
struct AeccKirpichFlowData
{
    long xe;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
struct AeccTimeOfConcentrationWithFlowSegments
{
    long yc;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
struct AeccTimeOfConcentration_FAA
{
    long ya;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
struct AeccTimeOfConcentration_Kirpich
{
    long xz;
}
}}}
namespace std
{
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
struct bad_alloc
{
    private long ww;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
    struct bad_array_new_length
{
    long  wx;
}
}
