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

        public bool HasContext(string contextName) => contexts.Any(c => c.Name == contextName);

        public ObjectContext GetContext(string contextName) => contexts.FirstOrDefault(c => c.Name == contextName);

        public IEnumerator<ObjectContext> GetEnumerator() => contexts.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
