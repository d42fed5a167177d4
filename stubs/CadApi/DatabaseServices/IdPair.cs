// Stand-in for the host CAD program's API: a source id and the id of its clone.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct IdPair
    {
        public IdPair(ObjectId key, ObjectId value, bool isCloned, bool isPrimary, bool isOwnerXlated)
        {
            Key = key;
            Value = value;
            IsCloned = isCloned;
            IsPrimary = isPrimary;
            IsOwnerXlated = isOwnerXlated;
        }

        public ObjectId Key { get; }
        public ObjectId Value { get; }
        public bool IsCloned { get; }
        public bool IsPrimary { get; }
        public bool IsOwnerXlated { get; }
    }
}
