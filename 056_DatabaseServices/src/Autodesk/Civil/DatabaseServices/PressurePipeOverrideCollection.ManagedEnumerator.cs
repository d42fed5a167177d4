/*
 * Overrides the base enumeration so pressure pipe overrides are iterated by their own enumerator
 * type.
 */
using Autodesk.AutoCAD.Runtime;
using System.Collections.Generic;
using System.Reflection;

namespace Autodesk.Civil.DatabaseServices;

[DefaultMember("Item")]
public sealed class PressurePipeOverrideCollection : GraphOverrideCollection<PressurePipeOverride>
{
	public sealed override IEnumerator<PressurePipeOverride> GetEnumerator()
	{
		// Passing this ties the enumerator to this collection instance.
		return new PressurePipeOverrideEnumerator(this);
	}
}
