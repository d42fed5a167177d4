/*
 * Finds the index of a string entry containing a substring, searching forward from a start index
 * or backward, or returns -1.
 */
using System;
using System.Collections.Generic;

namespace Lanvitec.Core.Extensions.IListStringExtensions
{
	internal class NamespaceDoc
	{
	}

	public static class ExtMethods
	{
		public static int IndexOfNextContaining(this IList<string> items, string value, int startIndex)
		{
			for (var i = startIndex; i < items.Count; i++)
			{
				if (items[i].Contains(value))
					return i;
			}
			return -1;
		}

		public static int IndexOfPreviousContaining(this IList<string> items, string value, int fromIndex)
		{
			// Begins one below fromIndex, so that entry itself is never checked.
			for (var i = fromIndex - 1; i > -1; i--)
			{
				if (items[i].Contains(value))
					return i;
			}
			return -1;
		}
	}
}
