// Stand-in for the civil layer: the data of a part, its fields by name.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PartDataRecord
    {
        public List<PartDataField> Fields { get; } = new List<PartDataField>();

        public PartDataField[] GetAllDataFields() => Fields.ToArray();

        /// <summary>The field of the name; throws where the part has none.</summary>
        public PartDataField GetDataFieldBy(string name)
            => Fields.FirstOrDefault(f => f.Name == name) ?? throw new ArgumentException("The part has no data field named " + name + ".");
    }
}
