// Stand-in for the civil layer: a part's family, size data, references and the views it shows in.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class Part
    {
        public ObjectId PartFamilyId { get; set; }

        public string PartFamilyName => PartFamilyId.IsNull ? string.Empty : ((PartFamily)PartFamilyId.GetObject(OpenMode.ForRead)).Name;

        public DomainType Domain => this is Structure ? DomainType.Structure : DomainType.Pipe;

        /// <summary>The parts connected to this one.</summary>
        public int ConnectedPartCount => this is Structure structure ? structure.ConnectedPipesCount
            : this is Pipe pipe ? (pipe.StartStructureId.IsNull ? 0 : 1) + (pipe.EndStructureId.IsNull ? 0 : 1) : 0;

        public ObjectId RefAlignmentId { get; set; }

        public virtual ObjectId RefSurfaceId { get; set; }

        public string RuleSetStyleName { get; set; } = string.Empty;

        public PartDataRecord PartData { get; set; } = new PartDataRecord();

        private readonly List<ObjectId> profileViewIds = new List<ObjectId>();

        public void AddToProfileView(ObjectId profileViewId)
        {
            if (!profileViewIds.Contains(profileViewId))
                profileViewIds.Add(profileViewId);
        }

        public void RemoveFromProfileView(ObjectId profileViewId)
        {
            if (!profileViewIds.Remove(profileViewId))
                throw new ArgumentException("The part is not shown in the profile view.");
        }

        public ObjectIdCollection GetProfileViewsDisplayingMe()
        {
            var ids = new ObjectIdCollection();
            foreach (var id in profileViewIds)
                ids.Add(id);
            return ids;
        }

        /// <summary>The section views of the sample lines that cross the part.</summary>
        public ObjectIdCollection GetSectionViewsDisplayingMe() => new ObjectIdCollection();

        /// <summary>Applies the rules of the part's rule set (a structure's sump by its pipes); true where they ran.</summary>
        public bool ApplyRules() => !(this is Structure structure) || structure.ResizeByPipeDepths();

        /// <summary>Takes the family and size for the part, with the size's data.</summary>
        public void SwapPartFamilyAndSize(ObjectId partFamilyId, ObjectId partSizeId)
        {
            PartFamilyId = partFamilyId;
            var size = (PartSize)partSizeId.GetObject(OpenMode.ForRead);
            PartSizeName = size.Name;
            PartData = size.SizeDataRecord;
        }

        /// <summary>The part's body as a solid (the parts keep no body here: an empty solid).</summary>
        public Solid3d Solid3dBody => new Solid3d();
    }
}
