/*
 * Gives foreach over this override collection a type-specific enumerator built from the collection
 * itself.
 */
using Autodesk.AutoCAD.Runtime;
using System.Collections.Generic;
using System.Reflection;

namespace Autodesk.Civil.DatabaseServices;

[DefaultMember("Item")]
public sealed class PressureAppurtenanceOverrideCollection : GraphOverrideCollection<PressureAppurtenanceOverride>
{
	public sealed override IEnumerator<PressureAppurtenanceOverride> GetEnumerator()
	{
		// Each call creates a new enumerator that holds this collection.
		return new PressureAppurtenanceOverrideEnumerator(this);
	}
}
