/*
 * Managed wrappers for three kinds of outlet flow control. Each constructor casts its specific
 * native pointer to the shared flow-control pointer and passes it with the autoDelete ownership
 * flag to the base class; the orifice and weir wrappers cast the stored pointer back to their own
 * native type through GetImpObj, while the free-discharge wrapper adds no typed accessor.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Civil.DatabaseServices
{
	public sealed class OutletDetailFlowControlFreeDischarge : OutletDetailFlowControl
	{
		internal unsafe OutletDetailFlowControlFreeDischarge(AeccOutletDetailFlowControl.FreeDischarge* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base((AeccOutletDetailFlowControl.FlowControl*)unmanagedPointer, autoDelete)
		{
		}
	}

	public sealed class OutletDetailFlowControlOrifice : OutletDetailFlowControl
	{
		internal unsafe OutletDetailFlowControlOrifice(AeccOutletDetailFlowControl.Orifice* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base((AeccOutletDetailFlowControl.FlowControl*)unmanagedPointer, autoDelete)
		{
		}

		internal unsafe AeccOutletDetailFlowControl.Orifice* GetImpObj()
		{
			// Valid because the constructor stored an orifice pointer; this cast just reverses
			// that one.
			AeccOutletDetailFlowControl.Orifice* result = (AeccOutletDetailFlowControl.Orifice*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}
	}

	public sealed class OutletDetailFlowControlWeir : OutletDetailFlowControl
	{
		internal unsafe OutletDetailFlowControlWeir(AeccOutletDetailFlowControl.Weir* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base((AeccOutletDetailFlowControl.FlowControl*)unmanagedPointer, autoDelete)
		{
		}

		internal unsafe AeccOutletDetailFlowControl.Weir* GetImpObj()
		{
			AeccOutletDetailFlowControl.Weir* result = (AeccOutletDetailFlowControl.Weir*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}
	}
}
