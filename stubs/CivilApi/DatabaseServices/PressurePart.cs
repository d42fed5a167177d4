// Stand-in for the civil layer: a part of a pressure pipe network: its family, data, references and the views it shows in.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class PressurePart : Entity
    {
        private readonly List<ObjectId> profileViewIds = new List<ObjectId>();

        protected PressurePart() { }

        public ObjectId NetworkId { get; set; }

        public string NetworkName => NetworkId.IsNull ? string.Empty : ((PressurePipeNetwork)NetworkId.GetObject(OpenMode.ForRead)).Name;

        public ObjectId ReferenceAlignmentId { get; set; }

        public ObjectId ReferenceSurfaceId { get; set; }

        public string PartDescription { get; set; } = string.Empty;

        public string PartFamilyName { get; set; } = string.Empty;

        public abstract PressurePartType PartType { get; }

        public PressurePartDomainType PartDomain => PartType == PressurePartType.Pipe ? PressurePartDomainType.Pipe
            : PartType == PressurePartType.Fitting ? PressurePartDomainType.Fitting : PressurePartDomainType.Appurtenance;

        public PressurePartPropertyCollection PartData { get; } = new PressurePartPropertyCollection();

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

        /// <summary>The part's body as a solid (the parts keep no body here: an empty solid).</summary>
        public Solid3d Get3dBody() => new Solid3d();

        /// <summary>The station and offset of a point along the reference alignment.</summary>
        protected (double station, double offset) StationOffsetOf(Point3d p)
        {
            var alignment = (Alignment)ReferenceAlignmentId.GetObject(OpenMode.ForRead);
            double station = 0, offset = 0;
            alignment.StationOffset(p.X, p.Y, ref station, ref offset);
            return (station, offset);
        }
    }
}
