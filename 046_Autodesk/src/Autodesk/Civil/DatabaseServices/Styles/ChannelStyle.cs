/*
 * Style wrapper for channels that forwards its native pointer and ownership flag to StyleBase.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices.Styles
{
	[Wrapper("AeccDbChannelStyle")]
	public sealed class ChannelStyle : StyleBase
	{
		internal ChannelStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
