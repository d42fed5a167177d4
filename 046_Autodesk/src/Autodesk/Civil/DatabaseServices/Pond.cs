/*
 * Managed wrapper for the native pond, a storm water control; Location only defers to the base,
 * and GetImpObj casts the stored pointer to the pond type.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
	[Wrapper("AeccDbPond")]
	public sealed class Pond : StormWaterControl
	{
		public override Point3d Location
		{
			get
			{
				return base.Location;
			}
		}

		internal Pond(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe AeccDbPond* GetImpObj()
		{
			AeccDbPond* result = (AeccDbPond*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}
	}
}
