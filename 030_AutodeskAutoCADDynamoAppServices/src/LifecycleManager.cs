using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DynamoApp.Services
{
    /// <summary>
    /// Counts the node wrappers that refer to each drawing object (by key, the object's handle), and
    /// which of them made it, so the last wrapper that made an object may erase it; remembers the
    /// objects the drawing itself erased.
    /// </summary>
    public sealed class LifecycleManager<T>
    {
        private readonly Dictionary<T, List<KeyValuePair<object, bool>>> wrappers = new Dictionary<T, List<KeyValuePair<object, bool>>>();
        private readonly HashSet<T> deletedInDrawing = new HashSet<T>();

        private LifecycleManager()
        {
        }

        public static LifecycleManager<T> Instance { get; } = new LifecycleManager<T>();

        public void RegisterAsssociation(T key, object wrapper, bool isDynamoOwned)
        {
            if (key == null || wrapper == null)
                return;
            if (!wrappers.TryGetValue(key, out var list))
                wrappers[key] = list = new List<KeyValuePair<object, bool>>();
            if (!list.Any(kv => ReferenceEquals(kv.Key, wrapper)))
                list.Add(new KeyValuePair<object, bool>(wrapper, isDynamoOwned));
            deletedInDrawing.Remove(key);
        }

        /// <summary>Removes the wrapper; returns how many wrappers still refer to the object.</summary>
        public int UnRegisterAssociation(T key, object wrapper, bool isDynamoOwned)
        {
            if (key == null || !wrappers.TryGetValue(key, out var list))
                return 0;
            list.RemoveAll(kv => ReferenceEquals(kv.Key, wrapper));
            if (list.Count == 0)
            {
                wrappers.Remove(key);
                return 0;
            }
            return list.Count;
        }

        public int GetRegisteredCount(T key) => key != null && wrappers.TryGetValue(key, out var list) ? list.Count : 0;

        public int GetDynamoOwnedRegisterCount(T key) => key != null && wrappers.TryGetValue(key, out var list) ? list.Count(kv => kv.Value) : 0;

        public void NotifyOfAutoCADDeletion(T key)
        {
            if (key != null)
                deletedInDrawing.Add(key);
        }

        public bool IsAutoCADDeleted(T key) => key != null && deletedInDrawing.Contains(key);

        public bool IsEmpty() => wrappers.Count == 0;

        public void ClearAll()
        {
            wrappers.Clear();
            deletedInDrawing.Clear();
        }
    }
}
