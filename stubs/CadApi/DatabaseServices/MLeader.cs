// Stand-in for the host CAD program's API: a multileader (leader lines ending in text or a block).
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class MLeader : Entity
    {
        /// <summary>Leader lines by index: each its vertices, the first where the arrowhead sits.</summary>
        [DrawingField]
        private Dictionary<int, List<Point3d>> leaderLines = new Dictionary<int, List<Point3d>>();
        [DrawingField]
        private int nextLine;
        [DrawingField]
        private string mtextContents = string.Empty;
        [DrawingField]
        private ObjectId blockContentId;

        private Dictionary<ObjectId, AttributeReference> blockAttributes = new Dictionary<ObjectId, AttributeReference>();

        public MLeader() { }

        public ContentType ContentType { get; set; } = ContentType.MTextContent;
        public ObjectId MLeaderStyle { get; set; }
        public Point3d TextLocation { get; set; }
        public Point3d BlockPosition { get; set; }
        public Scale3d BlockScale { get; set; } = new Scale3d(1);
        public double BlockRotation { get; set; }
        public double Scale { get; set; } = 1;

        private MLeaderStyle Style => MLeaderStyle.IsNull ? null : database?.Find(MLeaderStyle.OldId) as MLeaderStyle;

        /// <summary>The block shown at the end: the one set on the leader, else its style's.</summary>
        public ObjectId BlockContentId
        {
            get => blockContentId.IsNull ? Style?.BlockId ?? ObjectId.Null : blockContentId;
            set => blockContentId = value;
        }

        /// <summary>A copy of the text; setting it takes the contents and location of the one given.</summary>
        public MText MText
        {
            get => new MText { Contents = mtextContents, Location = TextLocation };
            set
            {
                mtextContents = value?.Contents ?? string.Empty;
                if (value != null)
                    TextLocation = value.Location;
            }
        }

        public int LeaderLineCount => leaderLines.Count;

        /// <summary>Each leader line is its own leader here, so leader i holds line i.</summary>
        public List<int> GetLeaderIndexes() => leaderLines.Keys.OrderBy(k => k).ToList();

        public List<int> GetLeaderLineIndexes(int leaderIndex) => leaderLines.ContainsKey(leaderIndex) ? new List<int> { leaderIndex } : new List<int>();

        public int AddLeaderLine(Point3d point)
        {
            int index = nextLine++;
            var end = ContentType == ContentType.BlockContent ? BlockPosition : TextLocation;
            // The last vertex is the content anchor at the time of adding and stays put if
            // TextLocation or BlockPosition changes later; AutoCAD keeps a leader joined to its
            // content.
            leaderLines[index] = new List<Point3d> { point, end };
            return index;
        }

        public void RemoveLeaderLine(int leaderLineIndex) => leaderLines.Remove(leaderLineIndex);

        public Point3d GetFirstVertex(int leaderLineIndex)
        {
            if (!leaderLines.TryGetValue(leaderLineIndex, out var v))
                throw new Exception(ErrorStatus.InvalidIndex);
            return v[0];
        }

        public Point3d GetLastVertex(int leaderLineIndex)
        {
            if (!leaderLines.TryGetValue(leaderLineIndex, out var v))
                throw new Exception(ErrorStatus.InvalidIndex);
            return v[v.Count - 1];
        }

        public void SetBlockAttribute(ObjectId attdefId, AttributeReference attr) => blockAttributes[attdefId] = attr;

        public AttributeReference GetBlockAttribute(ObjectId attdefId)
        {
            if (!blockAttributes.TryGetValue(attdefId, out var a))
                throw new Exception(ErrorStatus.KeyNotFound);
            return a;
        }

        /// <summary>
        /// Spans only the content anchor and the leader vertices, so the size of the text or block
        /// adds nothing, unlike AutoCAD's extents, which take in the drawn content.
        /// </summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                var anchor = ContentType == ContentType.BlockContent ? BlockPosition : TextLocation;
                var ext = new Extents3d(anchor, anchor);
                foreach (var p in leaderLines.Values.SelectMany(v => v))
                    ext.AddPoint(p);
                return ext;
            }
        }

        /// <summary>
        /// Only points move: Scale, BlockScale and BlockRotation stay as they were under a scaling
        /// or rotating matrix, while AutoCAD scales and turns the content too.
        /// </summary>
        public override void TransformBy(Matrix3d transform)
        {
            TextLocation = TextLocation.TransformBy(transform);
            BlockPosition = BlockPosition.TransformBy(transform);
            leaderLines = leaderLines.ToDictionary(kv => kv.Key, kv => kv.Value.Select(p => p.TransformBy(transform)).ToList());
        }

        protected override void AfterClone()
        {
            leaderLines = leaderLines.ToDictionary(kv => kv.Key, kv => new List<Point3d>(kv.Value));
            blockAttributes = new Dictionary<ObjectId, AttributeReference>(blockAttributes);
        }
    }
}
