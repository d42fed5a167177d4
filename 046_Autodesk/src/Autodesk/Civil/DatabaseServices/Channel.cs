/*
 * Managed entity wrapper for the native channel object; the constructor passes the pointer and
 * ownership flag to Entity, and GetImpObj casts it back to the channel type.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
	[Wrapper("AeccDbChannel")]
	public sealed class Channel : Entity
	{
		internal Channel(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe AeccDbChannel* GetImpObj()
		{
			AeccDbChannel* result = (AeccDbChannel*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}
	}
}
