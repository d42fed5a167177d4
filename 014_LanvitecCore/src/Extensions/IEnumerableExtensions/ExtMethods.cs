using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Lanvitec.Core.Extensions.IEnumerableExtensions
{
	internal class NamespaceDoc
	{
	}

	/// <summary>
	/// Defines a class with extension methods for IEnumerable collections.
	/// </summary>
	public static class ExtMethods
	{
		/// <summary>
		/// Runs a specified action on all items on the collections list provided.
		/// <para>
		/// Since no return is required, the referenced enumerations are changed directly
		/// by the specified action.
		/// </para>
		/// </summary>
		/// <typeparam name="TCommon">The <see cref="Type"/> common to all collections being iterated.</typeparam>
		/// <param name="action">The <see cref="Action{T}"/> being applied to each iterated item with a type
		/// equal to the <see cref="TCommon"/> <see cref="Type"/>.</param>
		/// <param name="collections">The <see cref="IEnumerable"/> collections to iterate.</param>
		public static void ForEach<TCommon>(Action<TCommon> action, params IEnumerable[] collections)
		{
			foreach (var collection in collections)
			{
				// Each item is cast to TCommon; an item of another type throws
				// InvalidCastException.
				foreach (TCommon item in collection)
				{
					action(item);
				}
			}
		}

		/// <summary>
		/// Finds a specific item from the collection based on the specified <see cref="Predicate{T}"/>.
		/// </summary>
		/// <typeparam name="T">The <see cref="Type"/> of the collection being searched.</typeparam>
		/// <param name="collection">The collection to find the item from.</param>
		/// <param name="condition">The <see cref="Predicate{T}"/> to use for the item search.</param>
		public static T Find<T>(this IEnumerable collection, Predicate<T> condition)
		{
			var result = default(T);
			// Each item is cast to T; an item of another type throws InvalidCastException.
			foreach (T item in collection)
			{
				if (condition.Invoke(item))
				{
					result = item;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Converts the collection to a collection of type <see cref="IEnumerable"/> of type <see cref="T"/>.
		/// </summary>
		public static IEnumerable<T> AsEnumerable<T>(this IEnumerable collection)
		{
			// The cast is lazy and happens only as the result is enumerated.
			foreach (var value in collection)
				yield return (T) value;
		}
	}
}
