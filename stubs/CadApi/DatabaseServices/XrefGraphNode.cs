// Stand-in for the host CAD program's API: one drawing in an xref graph (the host drawing or an attached one).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class XrefGraphNode
    {
        internal XrefGraphNode(string name, ObjectId blockTableRecordId, XrefStatus xrefStatus, bool isNested)
        {
            Name = name;
            BlockTableRecordId = blockTableRecordId;
            XrefStatus = xrefStatus;
            IsNested = isNested;
        }

        public string Name { get; }
        public ObjectId BlockTableRecordId { get; }
        public XrefStatus XrefStatus { get; }
        public bool IsNested { get; }
    }
}
