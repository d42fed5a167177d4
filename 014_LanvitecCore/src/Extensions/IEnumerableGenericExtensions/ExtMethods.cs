using System;
using System.Collections.Generic;
using System.Linq;
using Lanvitec.Core.Extensions.GenericExtensions;
using Lanvitec.Core.Extensions.IntExtensions;
using Lanvitec.Core.Extensions.ObjectExtensions;
using System.Collections.ObjectModel;
using System.Data;
using System.Reflection;
using Lanvitec.Core.Helpers;
using Lanvitec.Core.Extensions.StringExtensions;

namespace Lanvitec.Core.Extensions.IEnumerableGenericExtensions
{
	internal class NamespaceDoc
	{
	}

	/// <summary>
	/// Defines a class with extension methods for T collections.
	/// </summary>
	public static class ExtMethods
	{
		/// <summary>
		/// Converts each item of the collection to the target <see cref="Type"/>.
		/// </summary>
		/// <typeparam name="TSource">The <see cref="Type"/> of the source items.</typeparam>
		/// <typeparam name="TTarget">The <see cref="Type"/> to convert each item to.</typeparam>
		/// <param name="source">The collection to convert.</param>
		public static IEnumerable<TTarget> ConvertList<TSource, TTarget>(this IEnumerable<TSource> source)
		{
			foreach (TSource item in source)
			{
				// Boxing to object routes the call through the object overload of ConvertTo.
				yield return ((object)item).ConvertTo<TTarget>();
			}
		}

		/// <summary>
		/// Runs the specified action on each item of the collection.
		/// </summary>
		/// <param name="source">The collection to iterate.</param>
		/// <param name="action">The <see cref="Action{T}"/> to apply to each item.</param>
		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
		{
			source.ThrowIfNull(nameof(source));
			action.ThrowIfNull(nameof(action));

			foreach (T item in source)
			{
				action(item);
			}
		}

		/// <summary>
		/// Runs the specified action on each item of the collection, passing the item index.
		/// </summary>
		/// <param name="source">The collection to iterate.</param>
		/// <param name="action">The <see cref="Action{T1,T2}"/> to apply to each item and its index.</param>
		public static void ForEach<T>(this IEnumerable<T> source, Action<T, int> action)
		{
			source.ThrowIfNull(nameof(source));
			action.ThrowIfNull(nameof(action));

			int index = 0;
			foreach (T item in source)
			{
				action(item, index);
				index++;
			}
		}

		/// <summary>
		/// Finds the first item of the collection matching the specified <see cref="Predicate{T}"/>,
		/// or default if none matches.
		/// </summary>
		/// <param name="collection">The collection to search.</param>
		/// <param name="condition">The <see cref="Predicate{T}"/> to use for the item search.</param>
		public static T Find<T>(this IEnumerable<T> collection, Predicate<T> condition)
		{
			var result = default(T);
			foreach (T item in collection)
			{
				if (condition(item))
				{
					result = item;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Evaluates if the collection contains at least the specified number of items.
		/// </summary>
		/// <param name="enumeration">The collection to evaluate.</param>
		/// <param name="count">The minimum number of items.</param>
		public static bool ContainsAtLeast<T>(this IEnumerable<T> enumeration, int count)
		{
			enumeration.ThrowIfNull(nameof(enumeration));

			// Take stops after count items, so long or endless sequences are not read in full.
			return enumeration.Take(count).Select(t => t).Count() == count;
		}

		/// <summary>
		/// Evaluates if at least the specified number of items match the condition.
		/// </summary>
		/// <param name="source">The collection to evaluate.</param>
		/// <param name="number">The minimum number of matching items.</param>
		/// <param name="condition">The condition the items must match.</param>
		public static bool AtLeast<T>(this IEnumerable<T> source, int number, Func<T, bool> condition)
		{
			source.ThrowIfNull(nameof(source));
			condition.ThrowIfNull(nameof(condition));

			int found = 0;
			IEnumerator<T> enumerator = source.GetEnumerator();
			// Stops reading as soon as number matches are found.
			while (found < number && enumerator.MoveNext())
			{
				if (condition(enumerator.Current))
					found++;
			}

			return found == number;
		}

		/// <summary>
		/// Evaluates if the collection contains at least the specified number of items.
		/// </summary>
		/// <param name="source">The collection to evaluate.</param>
		/// <param name="number">The minimum number of items.</param>
		public static bool AtLeast<T>(this IEnumerable<T> source, int number)
		{
			source.ThrowIfNull(nameof(source));

			int found = 0;
			IEnumerator<T> enumerator = source.GetEnumerator();
			while (found < number && enumerator.MoveNext())
			{
				found++;
			}

			return found == number;
		}

		/// <summary>
		/// Evaluates the collection for at most the specified number of items matching the condition.
		/// </summary>
		/// <param name="source">The collection to evaluate.</param>
		/// <param name="number">The maximum number of matching items.</param>
		/// <param name="condition">The condition the items must match.</param>
		public static bool AtMost<T>(this IEnumerable<T> source, int number, Func<T, bool> condition)
		{
			source.ThrowIfNull(nameof(source));
			condition.ThrowIfNull(nameof(condition));

			int found = 0;
			IEnumerator<T> enumerator = source.GetEnumerator();
			while (found <= number && enumerator.MoveNext())
			{
				if (condition(enumerator.Current))
					found++;
			}

			return found <= number;
		}

		/// <summary>
		/// Evaluates if the collection contains at most the specified number of items.
		/// </summary>
		/// <param name="source">The collection to evaluate.</param>
		/// <param name="number">The maximum number of items.</param>
		public static bool AtMost<T>(this IEnumerable<T> source, int number)
		{
			source.ThrowIfNull(nameof(source));

			int found = 0;
			IEnumerator<T> enumerator = source.GetEnumerator();
			while (found < number && enumerator.MoveNext())
			{
				found++;
			}

			return found <= number && !enumerator.MoveNext();
		}

		/// <summary>
		/// Groups the collection into arrays of the specified size. The last array is
		/// padded with default values when the collection is not evenly divisible.
		/// </summary>
		/// <param name="enumeration">The collection to group.</param>
		/// <param name="count">The size of each group.</param>
		public static IEnumerable<T[]> GroupEvery<T>(this IEnumerable<T> enumeration, int count)
		{
			enumeration.ThrowIfNull(nameof(enumeration));
			count.ThrowIfLessThanOrEqualToZero(nameof(count));

			int index = 0;
			// Five items with count 2 give [a, b], [c, d], [e, default].
			T[] group = new T[count];
			foreach (T item in enumeration)
			{
				group[index++] = item;
				if (index == count)
				{
					yield return group;
					index = 0;
					// A new array per group, because yielded arrays stay with the caller.
					group = new T[count];
				}
			}

			if (index != 0)
				yield return group;
		}

		/// <summary>
		/// Splits the collection into chunks of the specified size. The last chunk
		/// holds only the remaining items.
		/// </summary>
		/// <param name="source">The collection to split.</param>
		/// <param name="size">The size of each chunk.</param>
		public static IEnumerable<IEnumerable<T>> Clump<T>(this IEnumerable<T> source, int size)
		{
			source.ThrowIfNull(nameof(source));

			T[] items = new T[size];
			int index = 0;
			foreach (T item in source)
			{
				items[index] = item;
				index++;
				if (index == size)
				{
					yield return items;
					items = new T[size];
					index = 0;
				}
			}

			if (index > 0)
			{
				// The last chunk is trimmed, e.g. five items with size 2 end with [e].
				T[] remainder = new T[index];
				Array.Copy(items, remainder, index);
				yield return remainder;
			}
		}

		/// <summary>
		/// Combines each item of the collection with its predecessor.
		/// </summary>
		/// <param name="source">The collection to scan.</param>
		/// <param name="combine">The function combining the previous and the current item.</param>
		public static IEnumerable<TResult> Scan<T, TResult>(this IEnumerable<T> source, Func<T, T, TResult> combine)
		{
			source.ThrowIfNull(nameof(source));
			combine.ThrowIfNull(nameof(combine));

			IEnumerator<T> data = source.GetEnumerator();
			// Fewer than two items yield nothing; n items yield n - 1 results.
			if (data.MoveNext())
			{
				T previous = data.Current;
				while (data.MoveNext())
				{
					yield return combine(previous, data.Current);
					previous = data.Current;
				}
			}
		}

		/// <summary>
		/// Combines the items of two collections pairwise until either is exhausted.
		/// </summary>
		/// <param name="source1">The first collection.</param>
		/// <param name="source2">The second collection.</param>
		/// <param name="combine">The function combining an item of each collection.</param>
		public static IEnumerable<TResult> Zip<T1, T2, TResult>(this IEnumerable<T1> source1, IEnumerable<T2> source2, Func<T1, T2, TResult> combine)
		{
			source1.ThrowIfNull(nameof(source1));
			source2.ThrowIfNull(nameof(source2));
			combine.ThrowIfNull(nameof(combine));

			IEnumerator<T1> data1 = source1.GetEnumerator();
			IEnumerator<T2> data2 = source2.GetEnumerator();
			// data1 is advanced first, so when source2 ends one extra item of source1 has already
			// been read.
			while (data1.MoveNext() && data2.MoveNext())
			{
				yield return combine(data1.Current, data2.Current);
			}
		}

		/// <summary>
		/// Repeats the collection from the start until the specified number of items has been returned.
		/// </summary>
		/// <param name="source">The collection to cycle.</param>
		/// <param name="count">The total number of items to return.</param>
		public static IEnumerable<T> Cycle<T>(this IEnumerable<T> source, int count)
		{
			source.ThrowIfNull(nameof(source));

			int i = 0;
			IEnumerator<T> data = source.GetEnumerator();
			while (i < count)
			{
				bool yielded = false;
				while (i < count && data.MoveNext())
				{
					yielded = true;
					yield return data.Current;
					i++;
				}

				// Guard against an empty source, which would otherwise loop forever.
				if (!yielded)
					yield break;

				// Restarting takes a fresh enumerator, so the source must be enumerable more than
				// once.
				data = source.GetEnumerator();
			}
		}

		/// <summary>
		/// Returns the index of the first item equal to the value, or -1 if none is found.
		/// </summary>
		public static int IndexOf<T>(this IEnumerable<T> enumeration, T value) where T : IEquatable<T>
		{
			return enumeration.IndexOf(value, EqualityComparer<T>.Default);
		}

		/// <summary>
		/// Returns the index of the first item equal to the value according to the comparer,
		/// or -1 if none is found.
		/// </summary>
		public static int IndexOf<T>(this IEnumerable<T> enumeration, T value, IEqualityComparer<T> comparer)
		{
			int index = 0;
			foreach (T item in enumeration)
			{
				if (comparer.Equals(item, value))
					return index;
				index++;
			}
			return -1;
		}

		/// <summary>
		/// Returns the index of the first item equal to the value starting at the specified index,
		/// or -1 if none is found.
		/// </summary>
		public static int IndexOf<T>(this IEnumerable<T> enumeration, T value, int startIndex) where T : IEquatable<T>
		{
			return enumeration.IndexOf(value, startIndex, EqualityComparer<T>.Default);
		}

		/// <summary>
		/// Returns the index of the first item equal to the value according to the comparer,
		/// starting at the specified index, or -1 if none is found.
		/// </summary>
		public static int IndexOf<T>(this IEnumerable<T> enumeration, T value, int startIndex, IEqualityComparer<T> comparer)
		{
			// Count and ElementAt may re-enumerate the source on every step for non-list sources.
			for (int i = startIndex; i < enumeration.Count(); i++)
			{
				T item = enumeration.ElementAt(i);
				if (comparer.Equals(item, value))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Returns the index of the nearest item before the specified index that equals the value,
		/// or -1 if none is found.
		/// </summary>
		public static int IndexOfPrevious<T>(this IEnumerable<T> items, T value, int fromIndex)
		{
			// fromIndex itself is skipped; the search runs backward from the item before it.
			for (int i = fromIndex - 1; i > -1; i--)
			{
				T item = items.ElementAt(i);
				if (EqualityComparer<T>.Default.Equals(item, value))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Applies an iterator for the specified number of times.
		/// </summary>
		/// <typeparam name="T">The <see cref="Type"/> being iterated.</typeparam>
		/// <param name="source">The item to start the iteration.</param>
		/// <param name="count">The number of times to iterate.</param>
		/// <param name="iterator">The iterator <see cref="Func{T, TResult}"/> to use for the iteration.</param>
		public static IEnumerable<T> Iterate<T>(T source, int count, Func<T, T> iterator)
		{
			int i = 0;
			T result = source;
			while (i < count)
			{
				// The seed is yielded first: count 3 gives x, f(x), f(f(x)).
				yield return result;
				result = iterator(result);
				i++;
			}
		}

		/// <summary>
		/// Repeats the provided item for a total number of times.
		/// </summary>
		/// <typeparam name="T">The <see cref="Type"/> being repeated.</typeparam>
		/// <param name="source">The item to repeat.</param>
		/// <param name="count">The number of times to repeat.</param>
		public static IEnumerable<T> Repeat<T>(T source, int count)
		{
			int i = 0;
			while (i < count)
			{
				yield return source;
				i++;
			}
		}

		/// <summary>
		/// Converts an collection to a <see cref="DataSet"/> instance.
		/// </summary>
		public static DataSet ToDataSet<T>(this IEnumerable<T> items, string tableName)
		{
			items.ThrowIfNull(nameof(items));
			tableName.ThrowIfNullOrEmpty(nameof(tableName));

			var dataResult = new DataSet();
			var newTable = items.ToDataTable(tableName);
			dataResult.Tables.Add(newTable);

			return dataResult;
		}

		/// <summary>
		/// Converts the collection to a <see cref="DataTable"/> instance.
		/// </summary>
		public static DataTable ToDataTable<T>(this IEnumerable<T> items, string tableName)
		{
			// The public properties of T define the table columns.
			PropertyInfo[] properties = typeof(T).GetProperties();
			DataTable dataTable = DataHelpers.CreateDataTable<T>(tableName, properties);

			foreach (T item in items)
			{
				dataTable.Rows.Add(DataHelpers.FillDataRow(dataTable.NewRow(), item, properties));
			}

			return dataTable;
		}

		/// <summary>
		/// Returns a read-only wrapper around the collection value specified.
		/// </summary>
		/// <param name="value">The collection to expose as read-only.</param>
		/// <typeparam name="T">The underlying <see cref="Type"/> in the collection.</typeparam>
		public static ReadOnlyCollection<T> AsReadOnly<T>(this IEnumerable<T> value)
		{
			value.ThrowIfNull(nameof(value));

			// Items are copied into a new List, so later changes to the source are not seen
			// through the wrapper.
			return new ReadOnlyCollection<T>(new List<T>(value));
		}
	}
}
