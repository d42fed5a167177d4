/*
 * Wraps native inlet details and a native list of them. The collection can be enumerated with
 * foreach through an enumerator that caches the count and fetches items by index, and when the
 * collection deletes its unmanaged object it first releases the list's contents and then frees the
 * list. Name builds a fresh managed string from the native string each time it is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
	public sealed class InletDetail : DisposableWrapper
	{
		public unsafe string Name
		{
			get
			{
				// The detail pointer is treated as the native string object itself, so the name is
				// read from the start of the detail.
				string result = new string(Module1.GetCStringChars((AecRmCString*)GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}

		internal unsafe AeccInletDetail* GetImpObj()
		{
			AeccInletDetail* result = (AeccInletDetail*)(void*)base.UnmanagedObject;
			// KeepAlive holds this wrapper reachable until the pointer has been read, so a
			// finalizer cannot delete the native object in between.
			GC.KeepAlive(this);
			return result;
		}
	}

	public sealed class InletDetailCollection : DisposableWrapper, IEnumerable<InletDetail>
	{
		public IEnumerator<InletDetail> GetEnumerator()
		{
			return new InletDetailEnumerator(this);
		}

		public IEnumerator GetObjectEnumerator()
		{
			return GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetObjectEnumerator();
		}

		internal unsafe std.NativeInletDetailList* GetImpObj()
		{
			std.NativeInletDetailList* result = (std.NativeInletDetailList*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}

		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			std.NativeInletDetailList* impObj = GetImpObj();
			// A null pointer means nothing is owned, so both the release and the free are skipped.
			if (impObj != null)
			{
				Module1.ReleaseInletDetailList(impObj);
				Module1.delete(impObj, 24uL);
			}
			GC.KeepAlive(this);
		}
	}
}
namespace Autodesk.Civil
{
	internal sealed class InletDetailEnumerator : IEnumerator<DatabaseServices.InletDetail>
	{
		private int m_nIndex;

		private DatabaseServices.InletDetailCollection m_pCollection;

		private int m_CatchCount;

		object IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}

		public DatabaseServices.InletDetail Current
		{
			get
			{
				int num = m_nIndex;
				int catchCount = m_CatchCount;
				if (num >= 0 && num < catchCount)
				{
					DatabaseServices.InletDetail item = m_pCollection[num];
					GC.KeepAlive(this);
					return item;
				}
				throw new InvalidOperationException();
			}
		}

		internal InletDetailEnumerator(DatabaseServices.InletDetailCollection pCollection)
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
