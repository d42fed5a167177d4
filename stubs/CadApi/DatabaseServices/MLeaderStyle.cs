// Stand-in for the host CAD program's API: a multileader style (kept in the drawing's multileader style dictionary).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class MLeaderStyle : DBObject
    {
        public MLeaderStyle() { }

        public string Name { get; set; } = string.Empty;
        public ContentType ContentType { get; set; } = ContentType.MTextContent;
        public ObjectId BlockId { get; set; }
        public double Scale { get; set; } = 1;
        public double TextHeight { get; set; } = 0.18;
    }
}
