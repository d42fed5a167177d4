/*
 * Abstract base for storm water controls such as Pond and UndergroundStorage: it forwards the
 * native pointer and ownership flag to GeoEntity and declares two abstract hooks, one returning a
 * style root id and one validating a style id together with a parameter name.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
	[Wrapper("AeccDbStormWaterControl")]
	public abstract class StormWaterControl : GeoEntity
	{
		protected abstract unsafe AcDbObjectId* GetStyleRootId(AcDbObjectId* p0);

		protected abstract unsafe AcDbObjectId* ValidateStyleId(AcDbObjectId* p0, ObjectId styleId, string paramName);

		internal StormWaterControl(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe AeccDbStormWaterControl* GetImpObj()
		{
			AeccDbStormWaterControl* result = (AeccDbStormWaterControl*)(void*)base.UnmanagedObject;
			GC.KeepAlive(this);
			return result;
		}
	}
}
