// Stand-in for the host CAD program's API: the saved state of a database object, for undoing an aborted transaction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal sealed class ObjectState
    {
        private readonly DBObject target;
        private readonly List<KeyValuePair<FieldInfo, object>> values = new List<KeyValuePair<FieldInfo, object>>();

        private ObjectState(DBObject target)
        {
            this.target = target;
        }

        public DBObject Target => target;

        public static ObjectState Capture(DBObject obj)
        {
            var state = new ObjectState(obj);
            foreach (var field in Fields(obj.GetType()))
            {
                if (field.Name == nameof(DBObject.database) || field.Name == nameof(DBObject.handle) || field.Name == nameof(DBObject.openMode))
                    continue;
                state.values.Add(new KeyValuePair<FieldInfo, object>(field, CopyValue(field.GetValue(obj))));
            }
            return state;
        }

        public void Restore()
        {
            foreach (var kv in values)
                kv.Key.SetValue(target, CopyValue(kv.Value));
        }

        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly && !f.FieldType.IsValueType && !(typeof(IEnumerable).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(string)))
                        continue;
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType))
                        continue;
                    yield return f;
                }
            }
        }

        /// <summary>Collections are copied one level deep so later edits of the live object leave the saved state alone.</summary>
        internal static object CopyValue(object value)
        {
            if (value == null || value is string || value.GetType().IsValueType)
                return value;
            if (value is Array array)
                return array.Clone();
            var type = value.GetType();
            if (type.IsGenericType && value is IEnumerable)
            {
                try
                {
                    var comparer = type.GetProperty("Comparer")?.GetValue(value);
                    if (comparer != null)
                        return Activator.CreateInstance(type, value, comparer);
                    return Activator.CreateInstance(type, value);
                }
                catch (Exception)
                {
                    return value;
                }
            }
            return value;
        }
    }
}
