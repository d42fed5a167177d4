// Stand-in for the host CAD program's API: the drawing file format of the stand-in database (plain text, one JSON object a line).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Colors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// A drawing is a text file: blank lines and lines starting with '#' are ignored; the line
    /// {"Header":{...}} holds the header values and table ids; every other line is one object:
    /// {"Type":"Line","Handle":"1F","Owner":"2","Data":{"StartPoint":[0,0,0],"Layer":"0",...}}.
    /// Type is the object's class (full or short name, host or civil layer). Handle and ids are
    /// upper-case hex. Data holds the public read/write properties and the [DrawingField] fields:
    /// points and vectors as number arrays, ids as handles, enums by name, colours as "BYLAYER",
    /// an index, or "r,g,b", typed values as [code, kind, value]. A drawing written by hand may
    /// leave out the tables: missing ones are made, an entity without an owner goes to model space,
    /// and entities and records are listed in their owner as they are read.
    /// </summary>
    internal static class DrawingFile
    {
        private static readonly string[] SkippedProperties = { "OwnerId", "XData", "LayerId", "LinetypeId", "ColorIndex", "Data" };
        private static readonly string[] SkippedHeader = { "Filename", "OriginalFileName", "OriginalFileVersion", "LastSavedAsVersion", "Readonly" };
        private static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

        /// <summary>
        /// Drawings are written and read as lines of JSON text, unlike AutoCAD's binary DWG files,
        /// so a drawing file from one cannot be opened by the other.
        /// </summary>
        public static void Write(Database db, TextWriter writer)
        {
            writer.WriteLine("# CadApi drawing 1");
            var header = new JObject();
            foreach (var p in HeaderProperties())
            {
                var token = ToToken(p.GetValue(db), p.PropertyType, 0);
                if (token != null)
                    header[p.Name] = token;
            }
            writer.WriteLine(new JObject { ["Header"] = header }.ToString(Formatting.None));
            foreach (var obj in db.Objects.Where(o => !o.IsErased))
            {
                var line = new JObject
                {
                    ["Type"] = obj.GetType().FullName,
                    ["Handle"] = obj.Handle.ToString(),
                };
                if (!obj.OwnerId.IsNull)
                    line["Owner"] = obj.OwnerId.Handle.ToString();
                var data = new JObject();
                foreach (var p in SavedProperties(obj.GetType()))
                {
                    object value;
                    try
                    {
                        value = p.GetValue(obj);
                    }
                    catch (TargetInvocationException)
                    {
                        continue;
                    }
                    var token = ToToken(value, p.PropertyType, 0);
                    if (token != null)
                        data[p.Name] = token;
                }
                foreach (var f in SavedFields(obj.GetType()))
                {
                    if (f.Name == nameof(DBObject.ownerId) || f.Name == nameof(DBObject.isErased))
                        continue;
                    var value = f.GetValue(obj);
                    // Empty containers and null ids are left out to keep lines short.
                    if (value is ObjectId id && id.IsNull || value is ICollection c && c.Count == 0)
                        continue;
                    var token = ToToken(value, f.FieldType, 0);
                    if (token != null)
                        data[f.Name] = token;
                }
                line["Data"] = data;
                writer.WriteLine(line.ToString(Formatting.None));
            }
        }

        public static void Read(Database db, TextReader reader)
        {
            var lines = new List<JObject>();
            string text;
            int number = 0;
            while ((text = reader.ReadLine()) != null)
            {
                number++;
                text = text.Trim();
                if (text.Length == 0 || text.StartsWith("#", StringComparison.Ordinal))
                    continue;
                try
                {
                    using (var json = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None })
                        lines.Add(JObject.Load(json));
                }
                catch (JsonException ex)
                {
                    throw new Runtime.Exception(Runtime.ErrorStatus.FilerError, "Drawing line " + number + ": " + ex.Message);
                }
            }

            var read = new List<KeyValuePair<DBObject, JObject>>();
            JObject header = null;
            foreach (var line in lines)
            {
                if (line["Header"] is JObject h)
                {
                    header = h;
                    continue;
                }
                string typeName = (string)line["Type"];
                var type = ResolveType(typeName);
                if (type == null)
                    throw new Runtime.Exception(Runtime.ErrorStatus.FilerError, "Unknown object type in drawing: " + typeName);
                var obj = (DBObject)Activator.CreateInstance(type, true);
                long handle = ParseHandle((string)line["Handle"]);
                if (handle == 0)
                    handle = Math.Max(db.NextHandle, 1000);
                long owner = ParseHandle((string)line["Owner"]);
                db.AddRead(obj, handle, db.IdOf(owner));
                read.Add(new KeyValuePair<DBObject, JObject>(obj, line));
            }

            if (header != null)
            {
                foreach (var p in HeaderProperties())
                    if (header[p.Name] != null)
                        p.SetValue(db, FromToken(header[p.Name], p.PropertyType, db));
            }

            foreach (var kv in read)
            {
                if (!(kv.Value["Data"] is JObject data))
                    continue;
                var obj = kv.Key;
                foreach (var p in SavedProperties(obj.GetType()))
                    if (data[p.Name] != null)
                        SetSaved(p, obj, FromToken(data[p.Name], p.PropertyType, db));
                foreach (var f in SavedFields(obj.GetType()))
                    if (data[f.Name] != null)
                        f.SetValue(obj, FromToken(data[f.Name], f.FieldType, db));
            }

            CompleteTables(db, read.Select(kv => kv.Key).ToList());
        }

        /// <summary>Sets a kept property unless it already has the value; a value the object refuses (a setter
        /// that does not apply to this kind of object) is left as the object has it.</summary>
        private static void SetSaved(PropertyInfo p, object obj, object value)
        {
            try
            {
                if (Equals(p.GetValue(obj), value))
                    return;
            }
            catch (TargetInvocationException)
            {
            }
            try
            {
                p.SetValue(obj, value);
            }
            catch (TargetInvocationException)
            {
            }
        }

        /// <summary>Makes the tables a hand-written drawing leaves out and files each object with its owner.</summary>
        private static void CompleteTables(Database db, List<DBObject> read)
        {
            T Table<T>(Func<ObjectId> get, Action<ObjectId> set) where T : SymbolTable, new()
            {
                var id = get();
                if (id.IsNull || !(db.Find(id.OldId) is T))
                {
                    var existing = read.OfType<T>().FirstOrDefault();
                    if (existing != null)
                    {
                        set(existing.ObjectId);
                        return existing;
                    }
                    var table = new T();
                    set(db.AddObject(table, ObjectId.Null));
                    return table;
                }
                return (T)db.Find(id.OldId);
            }

            var bt = Table<BlockTable>(() => db.BlockTableId, v => db.BlockTableId = v);
            var lt = Table<LayerTable>(() => db.LayerTableId, v => db.LayerTableId = v);
            var ltt = Table<LinetypeTable>(() => db.LinetypeTableId, v => db.LinetypeTableId = v);
            var tst = Table<TextStyleTable>(() => db.TextStyleTableId, v => db.TextStyleTableId = v);
            var rat = Table<RegAppTable>(() => db.RegAppTableId, v => db.RegAppTableId = v);
            var dst = Table<DimStyleTable>(() => db.DimStyleTableId, v => db.DimStyleTableId = v);
            var vpt = Table<ViewportTable>(() => db.ViewportTableId, v => db.ViewportTableId = v);
            Table<ViewTable>(() => db.ViewTableId, v => db.ViewTableId = v);
            Table<UcsTable>(() => db.UcsTableId, v => db.UcsTableId = v);
            if (db.NamedObjectsDictionaryId.IsNull || !(db.Find(db.NamedObjectsDictionaryId.OldId) is DBDictionary))
            {
                var nod = read.OfType<DBDictionary>().FirstOrDefault(d => d.OwnerId.IsNull);
                db.NamedObjectsDictionaryId = nod != null ? nod.ObjectId : db.AddObject(new DBDictionary(), ObjectId.Null);
            }

            db.EnsureNamedDictionaries();

            // Records and entities are listed in their owner, in file order, when the owner does not list them.
            foreach (var obj in read)
            {
                if (obj is SymbolTableRecord rec)
                {
                    SymbolTable table = db.Find(rec.OwnerId.OldId) as SymbolTable ?? TableFor(rec, bt, lt, ltt, tst, rat, dst);
                    if (table != null)
                    {
                        rec.ownerId = table.ObjectId;
                        if (!table.entries.Contains(rec.ObjectId))
                            table.entries.Add(rec.ObjectId);
                    }
                }
            }

            ObjectId Ensure(SymbolTable table, SymbolTableRecord record)
            {
                var id = table.Lookup(record.Name);
                if (!id.IsNull)
                    return id;
                id = db.AddObject(record, table.ObjectId);
                table.entries.Add(id);
                return id;
            }

            var ms = Ensure(bt, new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
            Ensure(bt, new BlockTableRecord { Name = BlockTableRecord.PaperSpace });
            Ensure(ltt, new LinetypeTableRecord { Name = "ByBlock" });
            Ensure(ltt, new LinetypeTableRecord { Name = "ByLayer" });
            var continuous = Ensure(ltt, new LinetypeTableRecord { Name = "Continuous", AsciiDescription = "Solid line" });
            var layer0 = Ensure(lt, new LayerTableRecord { Name = "0", LinetypeObjectId = continuous });
            var standard = Ensure(tst, new TextStyleTableRecord { Name = "Standard", FileName = "txt" });
            Ensure(rat, new RegAppTableRecord { Name = "ACAD" });
            var dimStandard = Ensure(dst, new DimStyleTableRecord { Name = "Standard" });
            Ensure(vpt, new ViewportTableRecord { Name = "*Active" });
            foreach (var layer in read.OfType<LayerTableRecord>())
                if (layer.LinetypeObjectId.IsNull)
                    layer.LinetypeObjectId = continuous;
            if (db.Clayer.IsNull || !db.Clayer.IsValid) db.Clayer = layer0;
            if (db.Celtype.IsNull || !db.Celtype.IsValid) db.Celtype = ltt.Lookup("ByLayer");
            if (db.Textstyle.IsNull || !db.Textstyle.IsValid) db.Textstyle = standard;
            if (db.Dimstyle.IsNull || !db.Dimstyle.IsValid) db.Dimstyle = dimStandard;

            LayoutManager.EnsureLayouts(db);

            foreach (var obj in read)
            {
                if (!(obj is Entity e))
                    continue;
                var owner = db.Find(e.OwnerId.OldId);
                if (owner == null)
                {
                    e.ownerId = ms;
                    owner = db.Find(ms.OldId);
                }
                if (owner is BlockTableRecord btr && !btr.entities.Contains(e.ObjectId))
                    btr.entities.Add(e.ObjectId);
                // Layers named by entities of a hand-written drawing exist.
                if (!string.IsNullOrEmpty(e.Layer) && lt.Lookup(e.Layer).IsNull)
                    Ensure(lt, new LayerTableRecord { Name = e.Layer, LinetypeObjectId = continuous });
            }

            foreach (var obj in db.Objects)
                obj.openMode = OpenMode.ForRead;
        }

        private static SymbolTable TableFor(SymbolTableRecord rec, BlockTable bt, LayerTable lt, LinetypeTable ltt, TextStyleTable tst, RegAppTable rat, DimStyleTable dst)
        {
            switch (rec)
            {
                case BlockTableRecord _: return bt;
                case LayerTableRecord _: return lt;
                case LinetypeTableRecord _: return ltt;
                case TextStyleTableRecord _: return tst;
                case RegAppTableRecord _: return rat;
                case DimStyleTableRecord _: return dst;
            }
            return null;
        }

        private static long ParseHandle(string text)
        {
            if (string.IsNullOrEmpty(text))
                return 0;
            return long.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        private static IEnumerable<PropertyInfo> HeaderProperties()
        {
            return typeof(Database).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
                .Where(p => p.CanRead && p.GetSetMethod(true) != null && p.GetIndexParameters().Length == 0 && !SkippedHeader.Contains(p.Name));
        }

        private static IEnumerable<PropertyInfo> SavedProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.CanRead && p.CanWrite && p.GetSetMethod() != null && p.GetGetMethod() != null
                    && p.GetIndexParameters().Length == 0 && !SkippedProperties.Contains(p.Name));
        }

        private static IEnumerable<FieldInfo> SavedFields(Type type)
        {
            return ObjectState.Fields(type).Where(f => f.GetCustomAttribute<DrawingFieldAttribute>() != null);
        }

        private static Type ResolveType(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            lock (typeCache)
            {
                if (typeCache.TryGetValue(name, out var cached))
                    return cached;
                var type = FindType(name);
                if (type == null)
                {
                    // Civil objects live in the civil layer's assembly, which a host may not have loaded yet.
                    try
                    {
                        Assembly.Load("CivilApi");
                    }
                    catch (Exception)
                    {
                    }
                    type = FindType(name);
                }
                if (type != null)
                    typeCache[name] = type;
                return type;
            }
        }

        private static Type FindType(string name)
        {
            Type shortMatch = null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    var exact = asm.GetType(name, false);
                    if (exact != null && typeof(DBObject).IsAssignableFrom(exact))
                        return exact;
                    types = asm.GetTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var t in types)
                {
                    if (t.Name != name || !typeof(DBObject).IsAssignableFrom(t) || t.IsAbstract)
                        continue;
                    if (t.Namespace == "Autodesk.AutoCAD.DatabaseServices")
                        return t;
                    if (shortMatch == null || t.Namespace == "Autodesk.Civil.DatabaseServices")
                        shortMatch = t;
                }
            }
            return shortMatch;
        }

        private static bool IsGeometry(Type t) => t.IsValueType && t.Namespace == "Autodesk.AutoCAD.Geometry";

        /// <summary>Converts a value to its text form; null when the value's type is not kept.</summary>
        private static JToken ToToken(object value, Type declared, int depth)
        {
            if (depth > 8)
                return null;
            if (value == null)
                return JValue.CreateNull();
            var type = value.GetType();
            switch (value)
            {
                case string s: return new JValue(s);
                case bool b: return new JValue(b);
                case Enum e: return new JValue(e.ToString());
                case ObjectId id: return new JValue(id.IsNull ? "0" : id.Handle.ToString());
                case Handle h: return new JValue(h.ToString());
                case Color c: return new JValue(c.ToString());
                case Transparency t: return new JValue(t.ToString());
                case DateTime d: return new JValue(d.ToString("o", CultureInfo.InvariantCulture));
                case Guid g: return new JValue(g.ToString());
                case TypedValue tv: return TypedValueToken(tv, depth);
                case ResultBuffer rb: return new JArray(rb.AsArray().Select(v => TypedValueToken(v, depth)));
            }
            if (type.IsPrimitive || value is decimal)
                return new JValue(value);
            if (IsGeometry(type))
            {
                var toArray = type.GetMethod("ToArray", Type.EmptyTypes);
                if (toArray != null && toArray.ReturnType == typeof(double[]))
                    return new JArray(((double[])toArray.Invoke(value, null)).Cast<object>().ToArray());
                var coords = new List<object>();
                foreach (var n in new[] { "X", "Y", "Z" })
                {
                    var p = type.GetProperty(n);
                    if (p != null && p.PropertyType == typeof(double))
                        coords.Add(p.GetValue(value));
                }
                return coords.Count > 0 ? new JArray(coords.ToArray()) : null;
            }
            if (value is IDictionary dict)
            {
                var o = new JObject();
                var valueType = ElementType(type, 1) ?? typeof(object);
                foreach (DictionaryEntry de in dict)
                {
                    var t = ToToken(de.Value, valueType, depth + 1);
                    if (t != null)
                        o[Convert.ToString(de.Key, CultureInfo.InvariantCulture)] = t;
                }
                return o;
            }
            if (value is IEnumerable list)
            {
                var itemType = ElementType(type, 0) ?? typeof(object);
                var a = new JArray();
                foreach (var item in list)
                {
                    var t = ToToken(item, itemType, depth + 1);
                    if (t == null)
                        return null;
                    a.Add(t);
                }
                return a;
            }
            if (!type.IsValueType && !typeof(DBObject).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                var o = new JObject();
                foreach (var p in SavedProperties(type))
                {
                    var t = ToToken(p.GetValue(value), p.PropertyType, depth + 1);
                    if (t != null)
                        o[p.Name] = t;
                }
                if (type != declared)
                    o["$type"] = type.AssemblyQualifiedName;
                return o;
            }
            return null;
        }

        private static JToken TypedValueToken(TypedValue tv, int depth)
        {
            string kind;
            switch (tv.Value)
            {
                case null: kind = "null"; break;
                case ObjectId _: kind = "id"; break;
                case string _: kind = "string"; break;
                case double _: kind = "double"; break;
                case short _: kind = "short"; break;
                case int _: kind = "int"; break;
                case long _: kind = "long"; break;
                case byte[] _: kind = "bytes"; break;
                default: kind = tv.Value.GetType().AssemblyQualifiedName; break;
            }
            var valueToken = tv.Value is byte[] bytes ? new JValue(Convert.ToBase64String(bytes)) : ToToken(tv.Value, tv.Value?.GetType() ?? typeof(object), depth + 1);
            return new JArray(tv.TypeCode, kind, valueToken ?? JValue.CreateNull());
        }

        private static TypedValue ReadTypedValue(JToken token, Database db)
        {
            var a = (JArray)token;
            int code = (int)a[0];
            string kind = (string)a[1];
            object value;
            switch (kind)
            {
                case "null": value = null; break;
                case "id": value = FromToken(a[2], typeof(ObjectId), db); break;
                case "string": value = (string)a[2]; break;
                case "double": value = (double)a[2]; break;
                case "short": value = (short)a[2]; break;
                case "int": value = (int)a[2]; break;
                case "long": value = (long)a[2]; break;
                case "bytes": value = Convert.FromBase64String((string)a[2]); break;
                default:
                    var t = Type.GetType(kind, false);
                    value = t == null ? a[2].ToString() : FromToken(a[2], t, db);
                    break;
            }
            return new TypedValue(code, value);
        }

        private static Type ElementType(Type type, int argument)
        {
            if (type.IsArray)
                return type.GetElementType();
            foreach (var i in new[] { type }.Concat(type.GetInterfaces()))
            {
                if (!i.IsGenericType)
                    continue;
                var def = i.GetGenericTypeDefinition();
                if (def == typeof(IDictionary<,>))
                    return i.GetGenericArguments()[argument];
                if (argument == 0 && def == typeof(IEnumerable<>))
                    return i.GetGenericArguments()[0];
            }
            return null;
        }

        private static object FromToken(JToken token, Type type, Database db)
        {
            if (token == null || token.Type == JTokenType.Null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            var nullable = Nullable.GetUnderlyingType(type);
            if (nullable != null)
                type = nullable;
            if (type == typeof(string))
                return (string)token;
            if (type == typeof(ObjectId))
                return db.IdOf(ParseHandle((string)token));
            if (type == typeof(Handle))
                return new Handle(ParseHandle((string)token));
            if (type == typeof(Color))
                return ParseColor((string)token);
            if (type == typeof(Transparency))
            {
                string text = (string)token;
                return byte.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out byte alpha)
                    ? new Transparency(alpha) : new Transparency((TransparencyMethod)Enum.Parse(typeof(TransparencyMethod), text, true));
            }
            if (type == typeof(DateTime))
                return DateTime.Parse((string)token, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (type == typeof(Guid))
                return Guid.Parse((string)token);
            if (type == typeof(TypedValue))
                return ReadTypedValue(token, db);
            if (type == typeof(ResultBuffer))
                return new ResultBuffer(token.Select(t => ReadTypedValue(t, db)).ToArray());
            if (type.IsEnum)
                return Enum.Parse(type, (string)token, true);
            if (type.IsPrimitive || type == typeof(decimal))
                return Convert.ChangeType(((JValue)token).Value, type, CultureInfo.InvariantCulture);
            if (IsGeometry(type))
            {
                var numbers = token.Select(t => (double)t).ToArray();
                var byArray = type.GetConstructor(new[] { typeof(double[]) });
                if (byArray != null && type.GetMethod("ToArray", Type.EmptyTypes) != null)
                    return byArray.Invoke(new object[] { numbers });
                var ctor = type.GetConstructor(Enumerable.Repeat(typeof(double), numbers.Length).ToArray());
                return ctor?.Invoke(numbers.Cast<object>().ToArray()) ?? Activator.CreateInstance(type);
            }
            if (token is JObject jo && typeof(IDictionary).IsAssignableFrom(type))
            {
                var dict = (IDictionary)Activator.CreateInstance(type);
                var keyType = ElementType(type, 0) ?? typeof(string);
                var valueType = ElementType(type, 1) ?? typeof(object);
                foreach (var prop in jo.Properties())
                    dict[Convert.ChangeType(prop.Name, keyType, CultureInfo.InvariantCulture)] = FromToken(prop.Value, valueType, db);
                return dict;
            }
            if (token is JArray ja)
            {
                var itemType = ElementType(type, 0) ?? typeof(object);
                var items = ja.Select(t => FromToken(t, itemType, db)).ToList();
                if (type.IsArray)
                {
                    var array = Array.CreateInstance(itemType, items.Count);
                    for (int i = 0; i < items.Count; i++)
                        array.SetValue(items[i], i);
                    return array;
                }
                var concrete = type.IsInterface ? typeof(List<>).MakeGenericType(itemType) : type;
                var list = Activator.CreateInstance(concrete);
                var add = concrete.GetMethod("Add", new[] { itemType });
                foreach (var item in items)
                    add.Invoke(list, new[] { item });
                return list;
            }
            if (token is JObject obj)
            {
                var actual = type;
                if (obj["$type"] != null)
                    actual = Type.GetType((string)obj["$type"], false) ?? type;
                var result = Activator.CreateInstance(actual);
                foreach (var p in SavedProperties(actual))
                    if (obj[p.Name] != null)
                        p.SetValue(result, FromToken(obj[p.Name], p.PropertyType, db));
                return result;
            }
            return ((JValue)token).Value;
        }

        private static Color ParseColor(string text)
        {
            if (string.IsNullOrEmpty(text))
                return Color.FromColorIndex(ColorMethod.ByLayer, 256);
            switch (text.ToUpperInvariant())
            {
                case "BYLAYER": return Color.FromColorIndex(ColorMethod.ByLayer, 256);
                case "BYBLOCK": return Color.FromColorIndex(ColorMethod.ByBlock, 0);
                case "NONE": return Color.FromColorIndex(ColorMethod.None, 257);
            }
            var parts = text.Split(',');
            if (parts.Length == 3)
                return Color.FromRgb(byte.Parse(parts[0], CultureInfo.InvariantCulture), byte.Parse(parts[1], CultureInfo.InvariantCulture), byte.Parse(parts[2], CultureInfo.InvariantCulture));
            return Color.FromColorIndex(ColorMethod.ByAci, short.Parse(text, CultureInfo.InvariantCulture));
        }
    }
}
