// Stand-in for the civil layer: a part family of a parts list and its sizes.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PartFamily : DBObject
    {
        public string Name { get; set; } = string.Empty;

        public DomainType Domain { get; set; }

        /// <summary>The ids of the family's part sizes.</summary>
        public List<ObjectId> SizeIds { get; } = new List<ObjectId>();

        public int SizeCount => SizeIds.Count;

        public ObjectId this[int index] => SizeIds[index];
    }
}
