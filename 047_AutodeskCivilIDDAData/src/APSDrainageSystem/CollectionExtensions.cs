using System.Collections.Concurrent;
using System.Collections.Generic;

using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.Civil.IDDA.Data.Utils;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

internal static class CollectionExtensions
{
	/// <summary>
	/// Enqueue range extension method for generic Queue
	/// </summary>
	public static void EnqueueRange<T>(this Queue<T> queue, IEnumerable<T> items)
	{
		// Items are enqueued in enumeration order; an empty sequence leaves the queue unchanged.
		foreach (var item in items)
			queue.Enqueue(item);
	}

	/// <summary>
	/// List extension method to add only valid ObjectIds (those that are not null and not deleted)
	/// </summary>
	public static void AddIfValid(this List<ObjectId> list, ObjectId oid)
	{
        // The rule for validity lives in the IsValid extension; invalid ids are dropped without
        // any error.
        if (oid.IsValid())
        {
            list.Add(oid);
        }
    }
}
