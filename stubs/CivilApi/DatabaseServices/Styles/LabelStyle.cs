// Stand-in for the civil layer: a label style, with the child styles under it.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class LabelStyle : StyleBase
    {
        public List<ObjectId> ChildrenIds { get; } = new List<ObjectId>();

        public int ChildrenCount => ChildrenIds.Count;

        public ObjectId this[int index] => ChildrenIds[index];

        /// <summary>The text components of the style.</summary>
        public List<ObjectId> ComponentIds { get; } = new List<ObjectId>();
    }
}
