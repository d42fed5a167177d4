// Stand-in for the civil layer's property data API: the property definitions of a property set definition.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertyDefinitionCollection : IEnumerable<PropertyDefinition>
    {
        private readonly List<PropertyDefinition> items;

        internal PropertyDefinitionCollection(List<PropertyDefinition> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public PropertyDefinition this[int index] => items[index];

        /// <summary>Adds a definition, giving it the next free id.</summary>
        public int Add(PropertyDefinition definition)
        {
            definition.Id = items.Count == 0 ? 1 : items.Max(d => d.Id) + 1;
            items.Add(definition);
            return items.Count - 1;
        }

        public void Remove(PropertyDefinition definition) => items.Remove(definition);

        public bool Contains(string name) => items.Any(d => d.Name == name);

        public IEnumerator<PropertyDefinition> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
