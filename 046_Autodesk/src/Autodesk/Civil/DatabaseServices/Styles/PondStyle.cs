/*
 * Pond style wrapper; the constructor just hands the native pointer and ownership flag to
 * StyleBase.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices.Styles
{
	[Wrapper("AeccDbPondStyle")]
	public sealed class PondStyle : StyleBase
	{
		internal PondStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
