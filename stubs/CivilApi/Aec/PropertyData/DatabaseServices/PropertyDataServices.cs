// Stand-in for the civil layer's property data API: attaching property sets to objects (kept in the object's extension dictionary).
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public static class PropertyDataServices
    {
        private const string Key = "AEC_PROPERTY_SETS";

        private static DBDictionary SetsOf(DBObject obj, bool create)
        {
            if (obj.ExtensionDictionary.IsNull)
            {
                if (!create)
                    return null;
                obj.UpgradeOpen();
                obj.CreateExtensionDictionary();
            }
            var ext = (DBDictionary)obj.ExtensionDictionary.GetObject(OpenMode.ForRead);
            if (ext.Contains(Key))
                return (DBDictionary)ext.GetAt(Key).GetObject(OpenMode.ForRead);
            if (!create)
                return null;
            ext.UpgradeOpen();
            var sets = new DBDictionary();
            ext.SetAt(Key, sets);
            return sets;
        }

        public static ObjectIdCollection GetPropertySets(DBObject dbObj)
        {
            var ids = new ObjectIdCollection();
            var sets = dbObj == null ? null : SetsOf(dbObj, false);
            if (sets != null)
                foreach (var e in sets)
                    ids.Add(e.Value);
            return ids;
        }

        public static ObjectId GetPropertySet(DBObject dbObj, ObjectId propertySetDefinitionId)
        {
            foreach (ObjectId id in GetPropertySets(dbObj))
            {
                if (id.GetObject(OpenMode.ForRead) is PropertySet ps && ps.PropertySetDefinition == propertySetDefinitionId)
                    return id;
            }
            throw new Exception(ErrorStatus.KeyNotFound, "No property set of that definition is attached.");
        }

        /// <summary>Attaches a set of the definition to the object, if the definition applies to its class and none is attached yet.</summary>
        public static void AddPropertySet(DBObject dbObj, ObjectId propertySetDefinitionId)
        {
            var psd = (PropertySetDefinition)propertySetDefinitionId.GetObject(OpenMode.ForRead);
            if (!psd.AppliesToAll && !psd.AppliesToFilter.Cast<string>().Any(c => ClassMatches(dbObj.GetType(), c)))
                throw new Exception(ErrorStatus.NotApplicable, psd.Name + " does not apply to this object.");
            var sets = SetsOf(dbObj, true);
            foreach (var e in sets)
                if (e.Value.GetObject(OpenMode.ForRead) is PropertySet existing && existing.PropertySetDefinition == propertySetDefinitionId)
                    return;
            sets.UpgradeOpen();
            sets.SetAt(psd.Name, new PropertySet { PropertySetDefinition = propertySetDefinitionId, ObjectAttachedTo = dbObj.ObjectId });
        }

        public static void RemovePropertySet(DBObject dbObj, ObjectId propertySetDefinitionId)
        {
            var sets = SetsOf(dbObj, false);
            if (sets == null)
                return;
            foreach (var e in sets.ToList())
            {
                if (e.Value.GetObject(OpenMode.ForRead) is PropertySet ps && ps.PropertySetDefinition == propertySetDefinitionId)
                {
                    sets.UpgradeOpen();
                    sets.Remove(e.Key);
                    ps.UpgradeOpen();
                    ps.Erase();
                }
            }
        }

        /// <summary>The class names a property set may be limited to: every host object class.</summary>
        public static string[] FindEligibleClassNames()
            => typeof(Entity).Assembly.GetTypes()
                .Where(t => typeof(Entity).IsAssignableFrom(t) && !t.IsAbstract && t.IsPublic)
                .Select(t => RXClass.GetClass(t).Name).OrderBy(n => n).ToArray();

        internal static Type FindClass(string className)
            => typeof(Entity).Assembly.GetTypes().FirstOrDefault(t => typeof(DBObject).IsAssignableFrom(t) && RXClass.GetClass(t).Name == className);

        private static bool ClassMatches(Type type, string className)
        {
            for (var t = type; t != null; t = t.BaseType)
                if (RXClass.GetClass(t).Name == className)
                    return true;
            return false;
        }
    }
}
