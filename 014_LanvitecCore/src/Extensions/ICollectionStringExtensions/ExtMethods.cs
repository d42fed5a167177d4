using System.Collections.Generic;
using System.Data;
using System.IO;
using Lanvitec.Core.Extensions.GenericExtensions;
using Lanvitec.Core.Extensions.StringExtensions;

namespace Lanvitec.Core.Extensions.ICollectionStringExtensions
{
	internal class NamespaceDoc
	{
	}

	public static class ExtMethods
	{
		/// <summary>
		/// Creates a structure-only (no data) <see cref="DataTable"/> instance based on the specified
		/// collection list.
		/// </summary>
		/// <param name="list">The collection of strings to parse.</param>
		public static DataTable ToDataTableStructure(this ICollection<string> list)
		{
			list.ThrowIfNull(nameof(list));

			var dataTable = new DataTable();

			foreach (var headerItem in list)
			{
				// Every column is typed as string; a repeated header name throws.
				dataTable.Columns.Add(headerItem, typeof(string));
			}

			return dataTable;
		}

		/// <summary>
		/// Writes the collection to the target file.
		/// </summary>
		/// <param name="value">The collection of strings to write.</param>
		/// <param name="fileInfo">The <see cref="FileInfo"/> instance to write the collection to.</param>
		public static void ToFile(this ICollection<string> value, FileInfo fileInfo)
		{
			foreach (string line in value)
			{
				// Lines are written one at a time in collection order through the string overload
				// of ToFile.
				line.ToFile(fileInfo);
			}
		}
	}
}
