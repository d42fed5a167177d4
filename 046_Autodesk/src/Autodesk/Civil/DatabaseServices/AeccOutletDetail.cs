/*
 * Wraps native outlet details and their collection. Each detail owns its native object and, on
 * deletion, releases it before freeing its memory; the collection only exposes its native pointer
 * and enumeration. The enumerator fixes the count at creation, starts before the first item, and
 * reads each item through the collection indexer whenever Current is requested.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
	public sealed class OutletDetail : DisposableWrapper
	{
		public unsafe string Name
		{
			get
			{
				// Reads the name by treating the detail's native object as a string object,
				// copying its characters into a new managed string on each call.
				string result = new string(Module1.GetCStringChars((AecRmCString*)GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}

		internal unsafe AeccOutletDetail* GetImpObj()
		{
			AeccOutletDetail* result = (AeccOutletDetail*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}

		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			AeccOutletDetail* impObj = GetImpObj();
			if (impObj != null)
			{
				Module1.ReleaseOutletDetail(impObj);
				Module1.delete(impObj, 64uL);
			}
			GC.KeepAlive(this);
		}
	}

	public sealed class OutletDetailCollection : DisposableWrapper, IEnumerable<OutletDetail>
	{
		public IEnumerator<OutletDetail> GetEnumerator()
		{
			return new OutletDetailEnumerator(this);
		}

		public IEnumerator GetObjectEnumerator()
		{
			return GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetObjectEnumerator();
		}

		internal unsafe AeccOutletDetails* GetImpObj()
		{
			AeccOutletDetails* result = (AeccOutletDetails*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}
	}
}
namespace Autodesk.Civil
{
	internal sealed class OutletDetailEnumerator : IEnumerator<DatabaseServices.OutletDetail>
	{
		private int m_nIndex;

		private DatabaseServices.OutletDetailCollection m_pCollection;

		/// <summary>
		/// Captured once from Count; Current and MoveNext both check against this value rather than
		/// the live count.
		/// </summary>
		private int m_CatchCount;

		object IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}

		public DatabaseServices.OutletDetail Current
		{
			get
			{
				int num = m_nIndex;
				int catchCount = m_CatchCount;
				if (num >= 0 && num < catchCount)
				{
					DatabaseServices.OutletDetail item = m_pCollection[num];
					GC.KeepAlive(this);
					return item;
				}
				throw new InvalidOperationException();
			}
		}

		internal OutletDetailEnumerator(DatabaseServices.OutletDetailCollection pCollection)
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
