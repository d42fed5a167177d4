using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DynamoApp.Services
{
    /// <summary>
    /// The object descriptors the node libraries registered, keyed by the object type's identifier
    /// (its class name); the most derived registered kind wraps an object.
    /// </summary>
    public static class ObjectDescriptors
    {
        private static readonly Dictionary<string, ObjectDescriptor> descriptors = new Dictionary<string, ObjectDescriptor>(StringComparer.Ordinal);

        /// <summary>Registers a kind; isDrawable says whether it is offered in the object-type lists.</summary>
        public static void RegisterObjectDescriptor(string displayName, Type objectType, Func<Entity, bool, object> dynamoCreator, bool isDrawable = false)
        {
            if (objectType == null)
                throw new ArgumentNullException(nameof(objectType));
            descriptors[IdFor(objectType)] = new ObjectDescriptor(displayName, objectType, dynamoCreator, isDrawable);
        }

        /// <summary>The same registration where a library names the bool isSupported.</summary>
        public static void RegisterObjectDescriptor(string displayName, Type objectType, Func<Entity, bool, object> dynamoCreator, bool isSupported, bool replaceExisting = true)
        {
            if (!replaceExisting && objectType != null && descriptors.ContainsKey(IdFor(objectType)))
                return;
            RegisterObjectDescriptor(displayName, objectType, dynamoCreator, isDrawable: isSupported);
        }

        public static ObjectDescriptor GetDescriptorByType(string objectType)
        {
            if (string.IsNullOrEmpty(objectType))
                return null;
            return descriptors.TryGetValue(objectType, out var d) ? d
                : descriptors.Values.FirstOrDefault(v => v.ObjectType.FullName == objectType || v.DisplayName == objectType);
        }

        public static ObjectDescriptor GetDescriptorByType(RXClass rxClass) => rxClass == null ? null : GetDescriptorByType(rxClass.Name);

        public static bool ContainsDescriptorsForRXClass(RXClass rxClass) =>
            rxClass != null && descriptors.Values.Any(d => rxClass.Equals(d.RXClass) || rxClass.IsDerivedFrom(d.RXClass));

        /// <summary>The descriptors whose kind the object is, most derived first.</summary>
        public static IList<ObjectDescriptor> GetDescriptorsById(ObjectId id)
        {
            var cls = id.ObjectClass;
            if (cls == null)
                return new List<ObjectDescriptor>();
            return descriptors.Values.Where(d => cls.Equals(d.RXClass) || cls.IsDerivedFrom(d.RXClass))
                .OrderByDescending(d => Depth(d.ObjectType)).ToList();
        }

        public static IDictionary<string, ObjectDescriptor> GetAllObjectDescriptors() => new Dictionary<string, ObjectDescriptor>(descriptors);

        private static string IdFor(Type type) => RXClass.GetClass(type).Name;

        private static int Depth(Type type)
        {
            int depth = 0;
            for (var t = type; t != null; t = t.BaseType)
                depth++;
            return depth;
        }
    }
}
