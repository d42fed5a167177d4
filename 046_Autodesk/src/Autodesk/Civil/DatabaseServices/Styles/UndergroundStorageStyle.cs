/*
 * Style wrapper for underground storage, adding nothing beyond a constructor that passes the
 * native pointer and ownership flag to StyleBase.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices.Styles
{
	[Wrapper("AeccDbUndergroundStorageStyle")]
	public sealed class UndergroundStorageStyle : StyleBase
	{
		internal UndergroundStorageStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
