// Stand-in for the civil layer's property data API: the values of one property set definition attached to one object.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public partial class PropertySet : DBObject
    {
        [DrawingField]
        private Dictionary<int, object> values = new Dictionary<int, object>();

        public PropertySet() { }

        public ObjectId PropertySetDefinition { get; set; }
        public ObjectId ObjectAttachedTo { get; set; }

        private PropertySetDefinition Definition
            => PropertySetDefinition.IsNull ? null : PropertySetDefinition.GetObject(OpenMode.ForRead) as PropertySetDefinition;

        public string PropertySetDefinitionName => Definition?.Name ?? string.Empty;

        public int PropertyNameToId(string name) => Definition.PropertyNameToId(name);

        /// <summary>The value set on this object, else the definition's default; an automatic property reads its source.</summary>
        public object GetAt(int id)
        {
            var def = Definition?.DefinitionById(id) ?? throw new Exception(ErrorStatus.KeyNotFound);
            if (def.Automatic)
            {
                var source = ObjectAttachedTo.IsNull ? null : ObjectAttachedTo.GetObject(OpenMode.ForRead);
                return source?.GetType().GetProperty(def.AutomaticSourceProperty)?.GetValue(source);
            }
            return values.TryGetValue(id, out var v) ? v : def.DefaultData;
        }

        public void SetAt(int id, object value)
        {
            var def = Definition?.DefinitionById(id) ?? throw new Exception(ErrorStatus.KeyNotFound);
            if (def.Automatic || def.IsReadOnly)
                throw new Exception(ErrorStatus.NotApplicable, def.Name + " cannot be written.");
            values[id] = value;
        }

        public PropertySetData GetPropertySetDataAt(int id)
        {
            var def = Definition?.DefinitionById(id) ?? throw new Exception(ErrorStatus.KeyNotFound);
            return new PropertySetData(def, GetAt(id));
        }

        public List<PropertySetData> PropertySetData
        {
            get
            {
                var list = new List<PropertySetData>();
                foreach (var d in Definition.DefinitionList)
                    list.Add(new PropertySetData(d, GetAt(d.Id)));
                return list;
            }
        }

        protected override void AfterClone()
        {
            values = new Dictionary<int, object>(values);
        }
    }
}
