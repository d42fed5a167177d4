// Stand-in for the Sylvan.Data library: a data reader over a sequence of objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;

namespace Sylvan.Data
{
    /// <summary>
    /// Each object of the sequence is a row; each public readable, non-indexed property of T a
    /// column.
    /// </summary>
    public sealed class ObjectDataReader<T> : DbDataReader
    {
        private readonly IEnumerator<T> _rows;
        private readonly PropertyInfo[] _columns;
        private bool _closed;

        public ObjectDataReader(IEnumerable<T> data)
        {
            _rows = data.GetEnumerator();
            _columns = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .OrderBy(p => p.MetadataToken)
                .ToArray();
        }

        public override bool Read()
        {
            return !_closed && _rows.MoveNext();
        }

        public override bool NextResult()
        {
            return false;
        }

        public override void Close()
        {
            _closed = true;
            _rows.Dispose();
        }

        public override int FieldCount => _columns.Length;
        public override int Depth => 0;
        public override bool HasRows => true;
        public override bool IsClosed => _closed;
        public override int RecordsAffected => -1;

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        public override string GetName(int ordinal) => _columns[ordinal].Name;
        public override int GetOrdinal(string name) => Array.FindIndex(_columns, c => c.Name == name);
        public override Type GetFieldType(int ordinal) => _columns[ordinal].PropertyType;
        public override string GetDataTypeName(int ordinal) => GetFieldType(ordinal).Name;

        public override object GetValue(int ordinal)
        {
            return _columns[ordinal].GetValue(_rows.Current) ?? DBNull.Value;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, _columns.Length);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        public override bool IsDBNull(int ordinal) => GetValue(ordinal) == DBNull.Value;
        public override bool GetBoolean(int ordinal) => (bool)GetValue(ordinal);
        public override byte GetByte(int ordinal) => (byte)GetValue(ordinal);
        public override char GetChar(int ordinal) => (char)GetValue(ordinal);
        public override DateTime GetDateTime(int ordinal) => (DateTime)GetValue(ordinal);
        public override decimal GetDecimal(int ordinal) => (decimal)GetValue(ordinal);
        public override double GetDouble(int ordinal) => (double)GetValue(ordinal);
        public override float GetFloat(int ordinal) => (float)GetValue(ordinal);
        public override Guid GetGuid(int ordinal) => (Guid)GetValue(ordinal);
        public override short GetInt16(int ordinal) => (short)GetValue(ordinal);
        public override int GetInt32(int ordinal) => (int)GetValue(ordinal);
        public override long GetInt64(int ordinal) => (long)GetValue(ordinal);
        public override string GetString(int ordinal) => Convert.ToString(GetValue(ordinal));

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var bytes = (byte[])GetValue(ordinal);
            int count = (int)Math.Min(length, bytes.Length - dataOffset);
            if (buffer != null && count > 0)
                Array.Copy(bytes, dataOffset, buffer, bufferOffset, count);
            return bytes.Length;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            var chars = GetString(ordinal).ToCharArray();
            int count = (int)Math.Min(length, chars.Length - dataOffset);
            if (buffer != null && count > 0)
                Array.Copy(chars, dataOffset, buffer, bufferOffset, count);
            return chars.Length;
        }

        public override IEnumerator GetEnumerator()
        {
            while (Read())
                yield return this;
        }
    }
}
