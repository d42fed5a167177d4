/*
 * Wraps one native depth-area-volume entry: Depth reads the entry's first double, and deletion
 * frees the entry's memory.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
	public sealed class StageStorageItem : DisposableWrapper
	{
		public unsafe double Depth
		{
			get
			{
				// Depth is the double at offset zero of the native entry.
				double result = *(double*)GetImpObj();
				GC.KeepAlive(this);
				return result;
			}
		}

		internal unsafe AeccDepthAreaVolumeEntry* GetImpObj()
		{
			AeccDepthAreaVolumeEntry* result = (AeccDepthAreaVolumeEntry*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}

		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			Module1.delete((AeccDepthAreaVolumeEntry*)(void*)base.UnmanagedObject, 24uL);
			GC.KeepAlive(this);
		}
	}
}
