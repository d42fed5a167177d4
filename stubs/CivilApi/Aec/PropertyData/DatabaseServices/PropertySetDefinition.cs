// Stand-in for the civil layer's property data API: a named set of property definitions and the object classes it applies to.
using System.Collections.Generic;
using System.Collections.Specialized;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public partial class PropertySetDefinition : DBObject
    {
        /// <summary>
        /// Keeps a set definition's properties and class filter in two lists: Definitions wraps the
        /// live list, so adding or removing through it changes this definition; PropertyNameToId
        /// finds ids by name; and AfterClone gives a copy its own lists and its own copy of each
        /// definition.
        /// </summary>
        [DrawingField]
        private List<PropertyDefinition> definitions = new List<PropertyDefinition>();
        [DrawingField]
        private List<string> appliesTo = new List<string>();

        public PropertySetDefinition() { }

        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public bool IsLocked { get; set; }
        public bool IsVisible { get; set; } = true;

        /// <summary>True when the set applies to objects of every class (no filter).</summary>
        public bool AppliesToAll { get; set; } = true;

        public bool AppliesToObjects { get; private set; } = true;

        public StringCollection AppliesToFilter
        {
            get
            {
                var c = new StringCollection();
                c.AddRange(appliesTo.ToArray());
                return c;
            }
        }

        public PropertyDefinitionCollection Definitions => new PropertyDefinitionCollection(definitions);

        public void SetToStandard(Database database)
        {
            IsVisible = true;
            AppliesToAll = true;
        }

        public void SubSetDatabaseDefaults(Database database) { }

        /// <summary>Limits the set to the classes named; an empty filter makes it apply to all.</summary>
        public void SetAppliesToFilter(StringCollection filter, bool appliesToStyles)
        {
            appliesTo = new List<string>();
            foreach (var s in filter)
                appliesTo.Add(s);
            AppliesToAll = appliesTo.Count == 0;
            AppliesToObjects = !appliesToStyles;
        }

        public int PropertyNameToId(string name)
        {
            var d = definitions.Find(x => x.Name == name);
            if (d == null)
                throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.KeyNotFound, name);
            return d.Id;
        }

        internal PropertyDefinition DefinitionById(int id) => definitions.Find(d => d.Id == id);

        internal IReadOnlyList<PropertyDefinition> DefinitionList => definitions;

        protected override void AfterClone()
        {
            definitions = definitions.ConvertAll(d => d.Copy());
            appliesTo = new List<string>(appliesTo);
        }
    }
}
