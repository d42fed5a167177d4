// Stand-in for the civil layer: a label, an annotation entity that follows the object it labels.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices.Styles;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class Label : Entity
    {
        private readonly Dictionary<ObjectId, string> textOverrides = new Dictionary<ObjectId, string>();

        private readonly Dictionary<ObjectId, ObjectId> referenceTargets = new Dictionary<ObjectId, ObjectId>();

        protected Label() { }

        /// <summary>The object the label is attached to.</summary>
        public ObjectId FeatureId { get; set; }

        public ObjectId AnchorMarkerStyleId { get; set; }

        public double AnchorMarkerRotationAngle { get; set; }

        public double RotationAngle { get; set; }

        public bool Flipped { get; set; }

        public bool Dragged => !LabelLocation.IsEqualTo(AnchorInfo.Location);

        public bool Pinned { get; set; }

        public bool Reversed { get; set; }

        public virtual bool AllowsDimensionAnchors => false;

        public virtual bool AllowsAnchorMarker => true;

        public virtual bool AllowsFlipping => true;

        public virtual bool AllowsLeaderAttachment => true;

        public virtual bool AllowsReversing => true;

        public virtual bool CanRotate => true;

        public virtual bool AllowsDragging => true;

        public virtual bool AllowsPinning => true;

        /// <summary>Where the label is anchored to its object.</summary>
        public LabelAnchorInfo AnchorInfo { get; } = new LabelAnchorInfo();

        /// <summary>Where the label's text sits (at its anchor until dragged).</summary>
        public Point3d LabelLocation { get; set; }

        /// <summary>The label styles that fit the label.</summary>
        public LabelStyleCollection ApplicableLabelStyleIds { get; } = new LabelStyleCollection();

        /// <summary>The text components of the label's style.</summary>
        public ObjectIdCollection GetTextComponentIds()
        {
            var ids = new ObjectIdCollection();
            if (!StyleId.IsNull && StyleId.GetObject(OpenMode.ForRead) is LabelStyle style)
                foreach (var id in style.ComponentIds)
                    ids.Add(id);
            return ids;
        }

        public bool IsTextComponentOverriden(ObjectId componentId) => textOverrides.ContainsKey(componentId);

        public string GetTextComponentOverride(ObjectId componentId) => textOverrides.TryGetValue(componentId, out var text) ? text : string.Empty;

        public void SetTextComponentOverride(ObjectId componentId, string text) => textOverrides[componentId] = text;

        public ObjectId GetReferenceTextTarget(ObjectId componentId) => referenceTargets.TryGetValue(componentId, out var id) ? id : ObjectId.Null;

        public void SetReferenceTextTarget(ObjectId componentId, ObjectId targetId) => referenceTargets[componentId] = targetId;

        /// <summary>Puts the label back at its anchor.</summary>
        public void ResetLocation() => LabelLocation = AnchorInfo.Location;

        /// <summary>Takes off the changes made to the label: text overrides, rotation, flip and reverse.</summary>
        public void ResetProperties()
        {
            textOverrides.Clear();
            RotationAngle = 0;
            Flipped = false;
            Reversed = false;
        }

        /// <summary>Adds a label to the model space of the database.</summary>
        protected static ObjectId AddLabel(Database db, Label label)
        {
            label.LabelLocation = label.AnchorInfo.Location;
            return DrawingObjects.AddToModelSpace(db, label);
        }
    }
}
