/*
 * Storm water control wrapper for native underground storage; it adds only a constructor that
 * forwards to the base and a GetImpObj cast to the underground storage type.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
	[Wrapper("AeccDbUndergroundStorage")]
	public sealed class UndergroundStorage : StormWaterControl
	{
		internal UndergroundStorage(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe AeccDbUndergroundStorage* GetImpObj()
		{
			AeccDbUndergroundStorage* result = (AeccDbUndergroundStorage*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}
	}
}
