using System;
using System.Collections.Generic;

namespace Lanvitec.Core.Extensions.ICollectionGenericExtensions
{
	internal class NamespaceDoc
	{
	}

	/// <summary>
	/// Defines a class that contains extension methods that extend the
	/// <see cref="ICollection{T}"/> interface type.
	/// </summary>
	public static class ExtMethods
	{
		/// <summary>
		/// Evaluates if the current collection contains any of the items in the collection
		/// to find.
		/// </summary>
		/// <typeparam name="T">The designated collection <see cref="System.Type"/></typeparam>
		/// <param name="collection">The collection to compare with.</param>
		/// <param name="toFind">The collection of items to use for the comparison.</param>
		/// <returns>True if the current collection contains any of the provided collection items,
		/// false if none are found.</returns>
		public static bool ContainsAny<T>(this ICollection<T> collection, ICollection<T> toFind)
		{
			bool contains = false;
			// An empty toFind returns false.
			foreach (T item in toFind)
			{
				if (collection.Contains(item))
				{
					contains = true;
					break;
				}
			}

			return contains;
		}

		/// <summary>
		/// Evaluates if the current collection contains all of the items in the collection
		/// to find.
		/// </summary>
		/// <typeparam name="T">The designated collection <see cref="System.Type"/></typeparam>
		/// <param name="collection">The collection to compare with.</param>
		/// <param name="toFind">The collection of items to use for the comparison.</param>
		/// <returns>True if the current collection contains all of the provided collection items,
		/// false if they are not all contained.</returns>
		public static bool ContainsAll<T>(this ICollection<T> collection, ICollection<T> toFind)
		{
			bool result;
			// An empty toFind counts as not contained, so the result is false.
			if (toFind.Count == 0)
			{
				result = false;
			}
			else
			{
				result = true;
				foreach (var item in toFind)
				{
					if (!collection.Contains(item))
					{
						result = false;
						break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Adds a range of values to the collection specified.
		/// </summary>
		public static void AddRange<T>(this ICollection<T> list, params T[] values)
		{
			foreach (T value in values)
			{
				list.Add(value);
			}
		}

		/// <summary>
		/// Returns a string representation of the T collection list.
		/// </summary>
		public static string PrettyString<T>(this IList<T> list)
		{
			string result = "[";

			for (int i = 0; i < list.Count; i++)
			{
				result += list[i].ToString();
				if (i < list.Count - 1)
					result += ", ";
			}

			return result += "]";
		}

		/// <summary>
		/// Converts a collection of type <see cref="T"/> to an array of type <see cref="K"/>.
		/// </summary>
		/// <typeparam name="T">The <see cref="Type"/> of the collection being converted.</typeparam>
		/// <typeparam name="K">The <see cref="Type"/> of the resulting converted array.</typeparam>
		/// <param name="collection">The collection to convert.</param>
		/// <param name="converter">The <see cref="Converter{TInput,TOutput}"/> to use for the
		/// conversion from one <see cref="Type"/> to another.</param>
		public static K[] ToArray<T, K>(this ICollection<T> collection, Converter<T, K> converter)
		{
			// The array is sized from Count, so the collection must not change while it is copied.
			K[] result = new K[collection.Count];
			int index = 0;

			foreach (var item in collection)
			{
				result[index++] = converter(item);
			}

			return result;
		}
	}
}
