// Stand-in for the native content catalog API: the SQLite file a catalog is kept in.
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

namespace CaMgdContentData
{
    /// <summary>
    /// The tables of a catalog file. Definitions are read once; parts and reference rows are read
    /// from the file on every request, so unsaved edits never show through.
    /// </summary>
    public class CatalogStore : IDisposable
    {
        public const string Schema = @"
CREATE TABLE IF NOT EXISTS CatalogInfo(Key TEXT PRIMARY KEY, Value TEXT);
CREATE TABLE IF NOT EXISTS Terms(Industry TEXT NOT NULL, PartType TEXT NOT NULL DEFAULT '', Caption TEXT, PRIMARY KEY(Industry, PartType));
CREATE TABLE IF NOT EXISTS ReferenceTables(TableName TEXT PRIMARY KEY, Caption TEXT);
CREATE TABLE IF NOT EXISTS AttributeDefinitions(Scope TEXT NOT NULL, Owner TEXT NOT NULL, PartType TEXT NOT NULL DEFAULT '', Ordinal INTEGER NOT NULL,
    ColumnName TEXT NOT NULL, DisplayName TEXT, Description TEXT, AttributeType INTEGER NOT NULL, IsRequired INTEGER NOT NULL DEFAULT 0,
    IsReadOnly INTEGER NOT NULL DEFAULT 0, ReferencedTable TEXT, UnitType INTEGER NOT NULL DEFAULT 0, Unit INTEGER NOT NULL DEFAULT 0, DefaultValue);
CREATE TABLE IF NOT EXISTS ReferenceValues(TableName TEXT NOT NULL, RowId INTEGER NOT NULL, ColumnName TEXT NOT NULL, Value, PRIMARY KEY(TableName, RowId, ColumnName));
CREATE TABLE IF NOT EXISTS Parts(PId TEXT PRIMARY KEY, Industry TEXT NOT NULL, PartType TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS PartValues(PId TEXT NOT NULL, Point INTEGER NOT NULL, ColumnName TEXT NOT NULL, Value, PRIMARY KEY(PId, Point, ColumnName));";

        /// <summary>Definition scope of part columns (Owner = industry).</summary>
        public const string PartScope = "Part";
        /// <summary>Definition scope of connection point columns (Owner = industry).</summary>
        public const string ConnectionPointScope = "ConnectionPoint";
        /// <summary>Definition scope of reference table columns (Owner = table name).</summary>
        public const string ReferenceScope = "Reference";

        private readonly SqliteConnection connection;
        private SqliteTransaction transaction;

        public CatalogStore(string path, bool readOnly)
        {
            var builder = new SqliteConnectionStringBuilder
            {
                DataSource = path,
                Mode = readOnly ? SqliteOpenMode.ReadOnly : SqliteOpenMode.ReadWriteCreate,
                Pooling = false,
            };
            connection = new SqliteConnection(builder.ToString());
            connection.Open();
            if (!readOnly)
                Execute(Schema);
        }

        public bool InTransaction
        {
            get { return transaction != null; }
        }

        public void Begin()
        {
            if (transaction == null)
                transaction = connection.BeginTransaction();
        }

        public void Commit()
        {
            if (transaction != null)
            {
                transaction.Commit();
                transaction.Dispose();
                transaction = null;
            }
        }

        public void Rollback()
        {
            if (transaction != null)
            {
                transaction.Rollback();
                transaction.Dispose();
                transaction = null;
            }
        }

        /// <summary>
        /// Runs a statement with parameters given as name, value pairs ("$name", value, ...).
        /// </summary>
        public int Execute(string sql, params object[] parameters)
        {
            using (SqliteCommand command = Command(sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        public object Scalar(string sql, params object[] parameters)
        {
            using (SqliteCommand command = Command(sql, parameters))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Reads every row of a query as an array of column values.
        /// </summary>
        public List<object[]> Query(string sql, params object[] parameters)
        {
            var rows = new List<object[]>();
            using (SqliteCommand command = Command(sql, parameters))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    rows.Add(row);
                }
            }
            return rows;
        }

        private SqliteCommand Command(string sql, object[] parameters)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            for (int i = 0; i + 1 < parameters.Length; i += 2)
                command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
            return command;
        }

        public void Dispose()
        {
            Rollback();
            connection.Dispose();
        }
    }
}
