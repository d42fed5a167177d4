/*
 * Native-layout value type with opaque storage; its destructor hook passes its own address to the
 * native alignment-config release routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
internal struct SupportedHAlignmentConfig
{
	private long member;

	[SpecialName]
	public unsafe static void DestructHAlignmentConfig(SupportedHAlignmentConfig* pointer)
	{
		Module1.ReleaseAlignmentConfig(pointer);
	}
}
