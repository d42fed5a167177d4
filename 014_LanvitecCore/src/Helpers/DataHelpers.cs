using System.Data;
using System.Reflection;

namespace Lanvitec.Core.Helpers
{
	/// <summary>
	/// Builds <see cref="DataTable"/> instances from the public properties of a type.
	/// </summary>
	public static class DataHelpers
	{
		/// <summary>
		/// Creates an empty table with one column per property, typed as the property
		/// (a nullable property gives a column of its underlying type that allows null).
		/// </summary>
		/// <typeparam name="T">The <see cref="Type"/> whose properties define the columns.</typeparam>
		/// <param name="tableName">The name of the table.</param>
		/// <param name="properties">The properties that become columns.</param>
		public static DataTable CreateDataTable<T>(string tableName, PropertyInfo[] properties)
		{
			var dataTable = new DataTable(tableName);

			foreach (PropertyInfo property in properties)
			{
				Type columnType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
				dataTable.Columns.Add(property.Name, columnType);
			}

			return dataTable;
		}

		/// <summary>
		/// Fills the row with the item's property values, one column per property; null values
		/// become <see cref="DBNull"/>.
		/// </summary>
		/// <param name="row">The row to fill, made by the table of the properties.</param>
		/// <param name="item">The item whose values are read.</param>
		/// <param name="properties">The properties to read.</param>
		/// <returns>The filled row.</returns>
		public static DataRow FillDataRow<T>(DataRow row, T item, PropertyInfo[] properties)
		{
			foreach (PropertyInfo property in properties)
			{
				row[property.Name] = property.GetValue(item, null) ?? DBNull.Value;
			}

			return row;
		}
	}
}
