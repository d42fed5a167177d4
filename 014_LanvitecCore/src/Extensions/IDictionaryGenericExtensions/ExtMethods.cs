using System;
using System.Collections.Generic;

namespace Lanvitec.Core.Extensions.IDictionaryGenericExtensions
{
	internal class NamespaceDoc
	{
	}

	public static class ExtMethods
	{
		/// <summary>
		/// If the key is not in the dictionary, an instance of the value type is created, added to the
		/// dictionary, and returned.
		/// </summary>
		/// <typeparam name="TKey">The <see cref="Type"/> of the key in the dictionary.</typeparam>
		/// <typeparam name="TValue">The <see cref="Type"/> of the value in the dictionary.</typeparam>
		/// <param name="dictionary">The dictionary to search for the specified key.</param>
		/// <param name="key">The key to search for in the dictionary.</param>
		public static TValue GetOrCreate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
			where TValue : new()
		{
			if (!dictionary.TryGetValue(key, out TValue result))
			{
				result = new TValue();
				// The indexer adds the new value; it never throws for a missing key.
				dictionary[key] = result;
			}
			return result;
		}

		/// <summary>
		/// If the key is not in the dictionary, the value provided is added to the
		/// dictionary and also returned.
		/// </summary>
		/// <typeparam name="TKey">The <see cref="Type"/> of the key in the dictionary.</typeparam>
		/// <typeparam name="TValue">The <see cref="Type"/> of the value in the dictionary.</typeparam>
		/// <param name="dictionary">The dictionary to search for the specified key.</param>
		/// <param name="key">The key to search for in the dictionary.</param>
		/// <param name="valueProvider">The value provider to use in the event the key value does not exist.</param>
		public static TValue GetOrCreate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> valueProvider)
		{
			if (!dictionary.TryGetValue(key, out TValue result))
			{
				// valueProvider is only called when the key is missing.
				result = valueProvider();
				dictionary[key] = result;
			}
			return result;
		}

		/// <summary>
		/// If the key is not in the dictionary, the value provided is added to the
		/// dictionary and also returned.
		/// </summary>
		/// <typeparam name="TKey">The <see cref="Type"/> of the key in the dictionary.</typeparam>
		/// <typeparam name="TValue">The <see cref="Type"/> of the value in the dictionary.</typeparam>
		/// <param name="dictionary">The dictionary to search for the specified key.</param>
		/// <param name="key">The key to search for in the dictionary.</param>
		/// <param name="missingValue">The missing value to use in the event the key value does not exist.</param>
		public static TValue GetOrCreate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue missingValue)
		{
			if (!dictionary.TryGetValue(key, out TValue result))
			{
				result = missingValue;
				dictionary[key] = result;
			}
			return result;
		}

		public static TValue GetOrLookUp<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> lookup)
		{
			if (!dictionary.TryGetValue(key, out TValue result))
			{
				result = lookup(key);
				// Add throws if lookup itself has already stored this key.
				dictionary.Add(key, result);
			}
			return result;
		}

		public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
		{
			// A missing key returns default without adding it to the dictionary.
			if(!dictionary.TryGetValue(key, out TValue result))
			{
				result = default(TValue);
			}
			return result;
		}

		public static void AddIfDoesNotExist<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> lookup)
		{
			// lookup is only called when the key is missing.
			if (!dictionary.ContainsKey(key))
				dictionary.Add(key, lookup(key));			
		}

		/// <summary>
		/// Returns a string representation of the dictionary types in a user friendly format.
		/// </summary>
		public static string PrettyString<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
		{
			if (dictionary == null)
				return string.Empty;

			string result = "[";
			ICollection<TKey> keys = dictionary.Keys;
			int count = 0;
			foreach (TKey key in keys)
			{
				result += key + "=" + dictionary[key];
				// Separators go between entries only, e.g. "[a=1, b=2]".
				if (count++ < keys.Count - 1)
					result += ", ";
			}

			return result += "]";
		}
	}
}
