/*
 * Saves and loads a project by reflecting over Module1's settable public static fields, so adding
 * such a field adds it to the file with no other change. SaveFile turns each value into invariant
 * text through Write and writes one line per field to FILN. OpenFile parses those lines, finds
 * each field by name, rebuilds arrays from their stored lengths and sets values through Read.
 * Write and Read must stay each other's inverse. Both entry points clear INeedSaved once they
 * finish.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Express
{
    /// <summary>
    /// Project files (FILN): every input and result kept in Module1, one line per value set, as
    /// "name=dimensions:value;value;...", in US customary units.
    /// </summary>
    internal static class FileModule
    {
        /// <summary>
        /// Constants and readonly fields are left out because a load could not set them.
        /// </summary>
        private static IEnumerable<FieldInfo> Fields() =>
            typeof(Module1).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly);

        /// <summary>
        /// Null, of any type, is written as empty text.
        /// </summary>
        private static string Write(object value)
        {
            if (value == null) return string.Empty;
            var type = value.GetType();
            // Enums are stored as their numbers, not their names.
            if (type.IsEnum) return Convert.ToInt32(value).ToString(CultureInfo.InvariantCulture);
            var eng = type.GetField("EngValue");
            // A type with an EngValue field is stored as that float alone, with the round-trip
            // format, so it reads back bit for bit; its other fields are not kept.
            if (eng != null) return ((float)eng.GetValue(value)).ToString("R", CultureInfo.InvariantCulture);
            // Escaping keeps =, :, ; and line breaks inside a string from breaking the line
            // format.
            if (value is string s) return Uri.EscapeDataString(s);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object Read(Type type, string text)
        {
            // Strings are handled before the empty-text check, so a null string saved as empty
            // text reads back as an empty string.
            if (type == typeof(string)) return Uri.UnescapeDataString(text);
            // Empty text gives the type's default, such as 0 or false, for value types and null
            // otherwise.
            if (text.Length == 0) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsEnum) return Enum.ToObject(type, int.Parse(text, CultureInfo.InvariantCulture));
            var eng = type.GetField("EngValue");
            if (eng != null)
            {
                // The float is set on the boxed copy, which is what gets returned.
                object boxed = Activator.CreateInstance(type);
                eng.SetValue(boxed, float.Parse(text, CultureInfo.InvariantCulture));
                return boxed;
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>Writes the project to FILN.</summary>
        public static void SaveFile()
        {
            var text = new StringBuilder();
            foreach (var field in Fields())
            {
                object value = field.GetValue(null);
                if (field.FieldType.IsArray)
                {
                    // A null array writes no line, so a later load leaves that field as it was.
                    if (!(value is Array array)) continue;
                    // Lengths are written per dimension. For example, a 2 by 3 array writes
                    // "name=2,3:" followed by six items separated by semicolons, in row-major
                    // order.
                    var dims = Enumerable.Range(0, array.Rank).Select(r => array.GetLength(r).ToString(CultureInfo.InvariantCulture));
                    var items = array.Cast<object>().Select(Write);
                    text.Append(field.Name).Append('=').Append(string.Join(",", dims)).Append(':').Append(string.Join(";", items)).AppendLine();
                }
                else
                {
                    // Scalars have an empty dimension part, giving "name=:value".
                    text.Append(field.Name).Append("=:").Append(Write(value)).AppendLine();
                }
            }
            File.WriteAllText(Module1.FILN, text.ToString(), Encoding.UTF8);
            // Reached only after a successful write, so a failed write leaves the project marked
            // unsaved.
            Module1.INeedSaved = false;
        }

        /// <summary>Reads the project in FILN back into Module1.</summary>
        public static void OpenFile()
        {
            // Lines are matched to fields by name, so line order in the file does not matter.
            var fields = Fields().ToDictionary(f => f.Name);
            foreach (string line in File.ReadAllLines(Module1.FILN))
            {
                int eq = line.IndexOf('=');
                int colon = line.IndexOf(':', eq + 1);
                // Lines without a name before "=", without a ":" after it, or naming no current
                // field are skipped.
                if (eq <= 0 || colon < 0 || !fields.TryGetValue(line.Substring(0, eq), out var field)) continue;
                string dims = line.Substring(eq + 1, colon - eq - 1);
                string data = line.Substring(colon + 1);
                // The stored path is ignored, so FILN keeps the path of the file just opened.
                if (field.Name == nameof(Module1.FILN)) continue;
                if (field.FieldType.IsArray)
                {
                    var lengths = dims.Split(',').Select(d => int.Parse(d, CultureInfo.InvariantCulture)).ToArray();
                    var elementType = field.FieldType.GetElementType();
                    var array = Array.CreateInstance(elementType, lengths);
                    // An empty data part for a zero-length array gives no items; otherwise
                    // splitting empty text would give one empty item.
                    var items = data.Length == 0 && array.Length == 0 ? new string[0] : data.Split(';');
                    var index = new int[lengths.Length];
                    // Items beyond the array's size are ignored; missing items leave their
                    // elements at the default.
                    for (int i = 0; i < array.Length && i < items.Length; i++)
                    {
                        int rest = i;
                        // The flat position is split into one index per dimension, last dimension
                        // fastest, matching the order written. For lengths 2,3 and i = 4, index[1]
                        // = 4 % 3 = 1, rest becomes 1, and index[0] = 1 % 2 = 1, giving [1,1].
                        for (int r = lengths.Length - 1; r >= 0; r--)
                        {
                            index[r] = rest % lengths[r];
                            rest /= lengths[r];
                        }
                        array.SetValue(Read(elementType, items[i]), index);
                    }
                    // The field gets a new array, not the old one refilled.
                    field.SetValue(null, array);
                }
                else
                {
                    field.SetValue(null, Read(field.FieldType, data));
                }
            }
            Module1.INeedSaved = false;
        }
    }
}
