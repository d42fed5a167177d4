// Stand-in for the civil layer: a parts list, the part families a network takes its parts from.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class PartsList : StyleBase
    {
        public List<ObjectId> PartFamilyIds { get; } = new List<ObjectId>();

        public int PartFamilyCount => PartFamilyIds.Count;

        public ObjectId this[int index] => PartFamilyIds[index];
    }
}
