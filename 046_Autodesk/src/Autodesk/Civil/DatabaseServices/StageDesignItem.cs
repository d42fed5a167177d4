/*
 * Wraps one native stage storage design record and can remember the collection it came from.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
	public sealed class StageDesignItem : DisposableWrapper
	{
		/// <summary>
		/// Weak, so an item does not keep its collection alive.
		/// </summary>
		private WeakReference m_parentTable;

		private ulong m_recordIndex;

		internal unsafe AeccStageStorageDesignRecord* GetImpObj()
		{
			AeccStageStorageDesignRecord* result = (AeccStageStorageDesignRecord*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}

		internal void SetParentTable(StageDesignCollection parentTable)
		{
			m_parentTable = new WeakReference(parentTable);
		}
	}
}
