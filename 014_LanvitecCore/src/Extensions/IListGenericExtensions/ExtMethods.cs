using System;
using System.Collections.Generic;
using System.Text;
using Lanvitec.Core.Cryptography;
using Lanvitec.Core.Extensions.GenericExtensions;
using Lanvitec.Core.Extensions.IntExtensions;

namespace Lanvitec.Core.Extensions.IListGenericExtensions
{
	internal class NamespaceDoc
	{
	}

	/// <summary>
	/// Defines a class with extension methods for T collections.
	/// </summary>
	public static class ExtMethods
	{
		#region FIELDS

		private const string ErrorStringOutOfPosition = "The positions parameter is not a valid position value.";
		#endregion

		/// <summary>
		/// Returns the first element in the list or default if no element exists.
		/// </summary>
		public static T First<T>(this IList<T> list)
		{
			// An empty list gives default(T), which cannot be told apart from a stored default
			// value.
			if (list.Count == 0)
				return default(T);
			return list[0];
		}

		/// <summary>
		/// Returns the last element in the list or default if no element exists.
		/// </summary>
		public static T Last<T>(this IList<T> list)
		{
			if (list.Count == 0)
				return default(T);
			return list[list.Count - 1];
		}

		/// <summary>
		/// Removes the last element in the list.
		/// </summary>
		public static void RemoveLast<T>(this IList<T> list)
		{
			if (list.Count > 0)
				list.RemoveAt(list.Count - 1);
		}

		/// <summary>
		/// Adds a range of values to the collection specified.
		/// </summary>
		public static void AddRange<T>(this IList<T> list, params T[] values)
		{
			foreach (T value in values)
			{
				list.Add(value);
			}
		}

		/// <summary>
		/// Splits the list into sublists of count elements.
		/// 
		/// If the list size is evenly divisible by count,
		/// all the returned lists will have count elements.
		/// Otherwise, the last list will have fewer elements.
		/// </summary>
		/// <param name="count">The maximum number of elements per returned list.</param>
		public static IList<IList<T>> Split<T>(this IList<T> list, int count)
		{
			// Five items with count 2 give [a, b], [c, d], [e].
			var subListCurrent = new List<T>(count);
			var subLists = new List<IList<T>>();

			for (int i = 0, len = list.Count; i < len; i++)
			{
				if (subListCurrent.Count < count)
				{
					subListCurrent.Add(list[i]);
				}
				else
				{
					subLists.Add(subListCurrent);
					subListCurrent = new List<T>(count);
					subListCurrent.Add(list[i]);
				}
			}

			// Add the final sublist (will be partially full in all cases*)
			// (In the case of an empty source list, this will add an empty sublist.)
			// * Unless evenly divisible
			subLists.Add(subListCurrent);
			return subLists;
		}

		/// <summary>
		/// Removes the last element from the list and returns the value of the removed element
		/// </summary>
		public static T Pop<T>(this IList<T> list)
		{
			// An empty list throws rather than returning default.
			list.Count.ThrowIfZero("list.Count");
			int last = list.Count - 1;
			T value = list[last];
			list.RemoveAt(last);
			return value;
		}

		/// <summary>
		/// Adds an element to the list.
		/// </summary>
		public static void Push<T>(this IList<T> list, T value)
		{
			list.Add(value);
		}

		/// <summary>
		/// Euclid's greatest common divisor, e.g. (6, 4) gives 2; this is the number of cycles the
		/// rotation needs.
		/// </summary>
		private static int RotateValues(int first, int second)
		{
			while (second != 0)
			{
				int temp = first % second;
				first = second;
				second = temp;
			}

			return first;
		}

		/// <summary>
		/// Rotates the collection through a right or left direction
		/// by the number of positions specified.
		/// </summary>
		/// <typeparam name="T"><see cref="Type"/> of the collection in use.</typeparam>
		/// <param name="value">The collection to rotate.</param>
		/// <param name="positions">The number of positions to rotate the collection by.</param>
		/// <param name="directionFlag">The direction to rotate the collection. True is to the right, false the left.</param>
		public static void Rotate<T>(this IList<T> value, int positions, bool directionFlag)
		{
			value.ThrowIfNull(nameof(value));

			int count = value.Count;

			// positions must be between 1 and Count; a value equal to Count is accepted and leaves
			// the list unchanged.
			if (positions <= 0 || positions > count)
			{
				throw new ArgumentException(ErrorStringOutOfPosition, nameof(positions));
			}

			if (value.Count > 1 && positions % count != 0)
			{
				if (directionFlag)
				{
					// A right rotation is turned into the matching left rotation, e.g. 5 items
					// right by 2 equals left by 3.
					positions = value.Count - positions;
				}

				// Each cycle moves every element it visits once; 6 items by 2 form 2 cycles of 3
				// elements.
				for (int index = 0; index < RotateValues(positions, count); index++)
				{
					T tempValue = value[index];
					int current = index;
					while (true)
					{
						// Left rotation: slot i takes the value from i + positions, wrapping at
						// count.
						int replacementIndex = (current + positions) % count;
						if (replacementIndex == index)
							break;

						value[current] = value[replacementIndex];
						current = replacementIndex;
					}
					value[current] = tempValue;
				}
			}
		}

		/// <summary>
		/// Shuffles a collection of items using the provided <see cref="Random"/> value.
		/// </summary>
		/// <typeparam name="T">The <see cref="Type"/> of the collection being shuffled.</typeparam>
		/// <param name="value">The collection to shuffle.</param>
		/// <param name="random">The <see cref="Random"/> instance to use for shuffling.</param>
		public static void Shuffle<T>(this IList<T> value, Random random)
		{
			value.ThrowIfNull(nameof(value));
			random.ThrowIfNull(nameof(random));

			// Fisher-Yates: each pass fixes slot n with an item picked from slots 0..n.
			var n = value.Count;  // The number of items left to shuffle.
			while (n > 1)
			{
				n--;
				var k = random.Next(n + 1);  // 0 <= k <= n.
				value.Swap(k, n);
			}
		}

		/// <summary>
		/// Shuffles a collection of items using a <see cref="SecureRandom"/> instance.
		/// </summary>
		/// <typeparam name="T">The <see cref="Type"/> of the collection being shuffled.</typeparam>
		/// <param name="value">The collection to shuffle.</param>
		public static void Shuffle<T>(this IList<T> value)
		{
			value.ThrowIfNull(nameof(value));

			value.Shuffle(new SecureRandom());
		}

		/// <summary>
		/// Swaps the items in the collection located at the specified index positions.
		/// </summary>
		/// <typeparam name="T">The <see cref="Type"/> of the collection being swapped.</typeparam>
		/// <param name="value">The collection who's items are being swapped.</param>
		/// <param name="x">The index to the first collection member location to swap with the second position.</param>
		/// <param name="y">The index to the second collection member location to swap with the first position.</param>
		public static void Swap<T>(this IList<T> value, int x, int y)
		{
			value.ThrowIfNull(nameof(value));

			// Swapping an index with itself is skipped.
			if (x != y)
			{
				var temp = value[x];
				value[x] = value[y];
				value[y] = temp;
			}
		}

		/// <summary>
		/// Returns a string representation of the T collection list.
		/// </summary>
		public static string PrettyString<T>(this IList<T> list)
		{
			string result = "[";

			// Each element's ToString is called, so a null element throws.
			for (int i = 0; i < list.Count; i++)
			{
				result += list[i].ToString();
				if (i < list.Count - 1)
					result += ", ";
			}

			return result += "]";
		}

		/// <summary>
		/// Convert the collection to a delimited string.
		/// </summary>
		public static string ToDelimitedString<T>(this IList<T> value, char separator)
		{
			var builder = new StringBuilder();
			for (int i = 0; i < value.Count; i++)
			{
				builder.Append(value[i].ToString());
				if (i < value.Count - 1)
					builder.Append(separator);
			}

			return builder.ToString();
		}
	}
}
