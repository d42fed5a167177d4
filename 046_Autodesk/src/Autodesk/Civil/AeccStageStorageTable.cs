/*
 * Supplies foreach support for the stage storage collection through an enumerator that fixes the
 * count when created and calls the collection's indexer on every Current access, so reading
 * Current twice fetches the item twice. GetImpObj on the collection exposes the native
 * depth-area-volume table pointer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil
{
	internal sealed class StageStorageEnumerator : IEnumerator<DatabaseServices.StageStorageItem>
	{
		private int m_nIndex;

		private DatabaseServices.StageStorageCollection m_pCollection;

		private int m_CatchCount;

		object IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}

		public DatabaseServices.StageStorageItem Current
		{
			get
			{
				int num = m_nIndex;
				int catchCount = m_CatchCount;
				if (num >= 0 && num < catchCount)
				{
					DatabaseServices.StageStorageItem item = m_pCollection[num];
					GC.KeepAlive(this);
					return item;
				}
				throw new InvalidOperationException();
			}
		}

		internal StageStorageEnumerator(DatabaseServices.StageStorageCollection pCollection)
		{
			m_nIndex = -1;
			m_pCollection = pCollection;
			m_CatchCount = pCollection.Count;
			if (null == pCollection)
			{
				throw new ArgumentNullException();
			}
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool MoveNext()
		{
			// Advances before comparing, so the first call moves from -1 to 0; it returns false
			// once the index equals the cached count and keeps advancing on later calls until
			// Reset puts it back at -1.
			int num = m_nIndex + 1;
			m_nIndex = num;
			return num < m_CatchCount;
		}

		public void Reset()
		{
			m_nIndex = -1;
		}

		/// <summary>
		/// Nothing to release here; the enumerator holds only managed references.
		/// </summary>
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
namespace Autodesk.Civil.DatabaseServices
{
	public sealed class StageStorageCollection : DisposableWrapper, IEnumerable<StageStorageItem>
	{
		public IEnumerator<StageStorageItem> GetEnumerator()
		{
			return new StageStorageEnumerator(this);
		}

		public IEnumerator GetObjectEnumerator()
		{
			return GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetObjectEnumerator();
		}

		internal unsafe AeccDepthAreaVolumeTable* GetImpObj()
		{
			AeccDepthAreaVolumeTable* result = (AeccDepthAreaVolumeTable*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}
	}
}
