// Stand-in for the civil layer: how an offset alignment follows its parent.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class OffsetAlignmentInfo
    {
        public ObjectId ParentAlignmentId { get; set; }
        public double NominalOffset { get; set; }
        public bool LockToStartStation { get; set; }
        public bool LockToEndStation { get; set; }
        public OffsetAlignmentLockType LockMode { get; set; } = OffsetAlignmentLockType.ByStation;
        public UpdateModeType UpdateMode { get; set; } = UpdateModeType.Dynamic;
        public Autodesk.Civil.AlignmentSide Side { get; set; } = Autodesk.Civil.AlignmentSide.Right;
    }
}
