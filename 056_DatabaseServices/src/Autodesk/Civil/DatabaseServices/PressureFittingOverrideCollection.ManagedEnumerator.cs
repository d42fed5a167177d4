/*
 * Lets foreach walk pressure fitting overrides through an enumerator made for this element type.
 */
using Autodesk.AutoCAD.Runtime;
using System.Collections.Generic;
using System.Reflection;

namespace Autodesk.Civil.DatabaseServices;

[DefaultMember("Item")]
public sealed class PressureFittingOverrideCollection : GraphOverrideCollection<PressureFittingOverride>
{
	public sealed override IEnumerator<PressureFittingOverride> GetEnumerator()
	{
		// A new enumerator is created on every call, tied to this collection.
		return new PressureFittingOverrideEnumerator(this);
	}
}
