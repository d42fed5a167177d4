// Stand-in for the host CAD program's API: the contexts of one kind in a drawing, by name.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class ObjectContextCollection : IEnumerable<ObjectContext>
    {
        private readonly List<ObjectContext> contexts = new List<ObjectContext>();

        internal ObjectContextCollection(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public ObjectContext CurrentContext { get; set; }

        public void AddContext(ObjectContext context)
        {
            if (!HasContext(context.Name))
                contexts.Add(context);
            if (CurrentContext == null)
                CurrentContext = context;
        }

        /// <summary>Removes a context by name; the current one cannot be removed.</summary>
        public void RemoveContext(string contextName)
        {
            var context = GetContext(contextName);
            if (context == null)
                throw new Runtime.Exception(Runtime.ErrorStatus.KeyNotFound);
            if (ReferenceEquals(context, CurrentContext))
                throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable);
            contexts.Remove(context);
        }

        public bool HasContext(string contextName) => contexts.Any(c => c.Name == contextName);

        public ObjectContext GetContext(string contextName) => contexts.FirstOrDefault(c => c.Name == contextName);

        public IEnumerator<ObjectContext> GetEnumerator() => contexts.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
