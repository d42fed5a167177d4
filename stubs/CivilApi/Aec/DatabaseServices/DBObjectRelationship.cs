// Stand-in for the civil layer's AEC database API: one object that refers to another (a relationship record).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class DBObjectRelationship
    {
        internal DBObjectRelationship(ObjectId id, string propertyName)
        {
            Id = id;
            PropertyName = propertyName;
        }

        /// <summary>The referring object.</summary>
        public ObjectId Id { get; }

        /// <summary>The name of the referring object's property that holds the reference.</summary>
        public string PropertyName { get; }
    }
}
