/*
 * Holds managed wrappers for pond contours, their collection and outfall details, plus two
 * native-layout value types whose destructor hooks call native release routines. A contour reads
 * its elevation, polyline and points from the same native linear geometry, and on deletion
 * releases that geometry before freeing it. The contour collection can be cleared or enumerated;
 * its enumerator caches the count on creation and fetches contours by index when Current is read.
 * An outfall detail reads its type directly from the native object and frees it on deletion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AeccDbTreeOid
{
	/// <summary>
	/// Eight bytes of opaque storage matching the native layout; managed code here never reads the
	/// field.
	/// </summary>
	private long member;

	[SpecialName]
	public unsafe static void DestructTreeOid(AeccDbTreeOid* pointer)
	{
		Module1.ReleaseTreeOid(pointer);
	}
}
namespace Autodesk.Civil.DatabaseServices
{
	public sealed class PondContour : DisposableWrapper
	{
		public unsafe double Elevation
		{
			get
			{
				// Elevation is read through the geometry elevation call, so it reports whatever that
				// native call returns.
				double result = Module1.GetGeometryElevation((AeccLinearGeometry*)(void*)base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe Polyline ToPolyline()
		{
			// Each call converts the native geometry again and returns the new result.
			Polyline result = Module1.ConvertLinearGeometryToPolyline((AeccLinearGeometry*)(void*)base.UnmanagedObject);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe Point3dCollection ToPoints()
		{
			Point3dCollection result = Module1.ConvertLinearGeometryToPoints((AeccLinearGeometry*)(void*)base.UnmanagedObject);
			GC.KeepAlive(this);
			return result;
		}

		internal unsafe AeccLinearGeometry* GetImpObj()
		{
			AeccLinearGeometry* result = (AeccLinearGeometry*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}

		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			AeccLinearGeometry* impObj = GetImpObj();
			// Skipped for a null pointer; otherwise the geometry is released before its memory is
			// freed.
			if (impObj != null)
			{
				Module1.ReleaseGeometry(impObj);
				Module1.delete(impObj, 80uL);
			}
			GC.KeepAlive(this);
		}
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AecRmCString
{
	private long member;

	[SpecialName]
	public unsafe static void DestructRmCString(AecRmCString* pointer)
	{
		Module1.ReleaseCString(pointer);
	}
}
namespace Autodesk.Civil.DatabaseServices
{
	public sealed class PondContourCollection : DisposableWrapper, IEnumerable<PondContour>
	{
		public unsafe void Clear()
		{
			// Hands the native container to the release routine; the wrapper keeps its pointer
			// afterwards.
			Module1.ReleasePondContours(GetImpObj());
			GC.KeepAlive(this);
		}

		public IEnumerator<PondContour> GetEnumerator()
		{
			return new PondContourEnumerator(this);
		}

		public IEnumerator GetObjectEnumerator()
		{
			return GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetObjectEnumerator();
		}

		internal unsafe AeccPondContours* GetImpObj()
		{
			AeccPondContours* result = (AeccPondContours*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}
	}
}
namespace Autodesk.Civil
{
	internal sealed class PondContourEnumerator : IEnumerator<DatabaseServices.PondContour>
	{
		private int m_nIndex;

		private DatabaseServices.PondContourCollection m_pCollection;

		/// <summary>
		/// Count read once in the constructor; after Clear, an enumerator created earlier still
		/// uses the old count.
		/// </summary>
		private int m_CatchCount;

		object IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}

		public DatabaseServices.PondContour Current
		{
			get
			{
				int num = m_nIndex;
				int catchCount = m_CatchCount;
				// Example: with a count of 3, indexes 0 to 2 return contours, and -1 or 3 throw
				// InvalidOperationException.
				if (num >= 0 && num < catchCount)
				{
					DatabaseServices.PondContour item = m_pCollection[num];
					GC.KeepAlive(this);
					return item;
				}
				throw new InvalidOperationException();
			}
		}

		internal PondContourEnumerator(DatabaseServices.PondContourCollection pCollection)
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
	public sealed class OutfallDetail : DisposableWrapper
	{
		public unsafe OutfallDetailOutfallType OutfallType
		{
			get
			{
				// The outfall type is the first int of the native detail, cast straight to the
				// enum without range checks.
				OutfallDetailOutfallType result = (OutfallDetailOutfallType)(*(int*)GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}

		internal unsafe AeccOutfallDetail* GetImpObj()
		{
			AeccOutfallDetail* result = (AeccOutfallDetail*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}

		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			// Frees the memory directly, with no separate release step.
			Module1.delete((AeccOutfallDetail*)(void*)base.UnmanagedObject, 4uL);
			GC.KeepAlive(this);
		}
	}
}
