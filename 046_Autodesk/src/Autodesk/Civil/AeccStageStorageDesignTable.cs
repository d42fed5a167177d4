/*
 * Lets the stage design collection be walked with foreach: GetEnumerator hands out an enumerator
 * that records the item count once, steps an index upward from -1, and asks the collection for an
 * item only when Current is read. The collection also returns its wrapped native table pointer for
 * other wrapper code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil
{
	internal sealed class StageDesignEnumerator : IEnumerator<DatabaseServices.StageDesignItem>
	{
		private int m_nIndex;

		private DatabaseServices.StageDesignCollection m_pCollection;

		/// <summary>
		/// Count cached at construction; MoveNext compares against it, so later changes to the
		/// collection do not shorten or lengthen the walk.
		/// </summary>
		private int m_CatchCount;

		object IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}

		public DatabaseServices.StageDesignItem Current
		{
			get
			{
				int num = m_nIndex;
				int catchCount = m_CatchCount;
				// With a cached count of 2, indexes 0 and 1 return items, while -1 (before the
				// first MoveNext) or 2 (past the end) throw.
				if (num >= 0 && num < catchCount)
				{
					DatabaseServices.StageDesignItem item = m_pCollection[num];
					GC.KeepAlive(this);
					return item;
				}
				throw new InvalidOperationException();
			}
		}

		internal StageDesignEnumerator(DatabaseServices.StageDesignCollection pCollection)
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
			int num = m_nIndex + 1;
			m_nIndex = num;
			return num < m_CatchCount;
		}

		public void Reset()
		{
			m_nIndex = -1;
		}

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
	public sealed class StageDesignCollection : DisposableWrapper, IEnumerable<StageDesignItem>
	{
		public IEnumerator<StageDesignItem> GetEnumerator()
		{
			return new StageDesignEnumerator(this);
		}

		public IEnumerator GetObjectEnumerator()
		{
			return GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetObjectEnumerator();
		}

		internal unsafe AeccStageStorageDesignTable* GetImpObj()
		{
			AeccStageStorageDesignTable* result = (AeccStageStorageDesignTable*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}
	}
}
