/*
 * Rebuilds a list of objects as a List of a type known only at run time, using reflection to
 * create the list and call its Add method.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanvitec.Core.Extensions.ICollectionObjectExtensions
{
	internal class NamespaceDoc
	{
	}

	public static class ExtMethods
	{
		private const string ErrorStringWrongType = "List entry is of type {0} but should be of type {1}";

		public static object ConvertTo(this ICollection<object> list, Type targetValueType)
		{
			// For the object type, the input list itself is returned.
			if (typeof(object).Equals(targetValueType))
				return list;

			Type type = typeof(List<>).MakeGenericType(targetValueType);
			object newList = Activator.CreateInstance(type);
			var method = type.GetMethod("Add", new[] { targetValueType });

			foreach (object value in list)
			{
				// The first element not assignable to the target type stops the build with an
				// ArgumentException.
				if (targetValueType.IsAssignableFrom(value.GetType()))
				{
					method.Invoke(newList, new[] { value });
				}
				else
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ErrorStringWrongType, value.GetType().Name, targetValueType.Name));
				}
			}

			return newList;
		}
	}
}
