// Stand-in for the civil layer: what a pipe-network part names beside its geometry (part definition, rule set, reference surface, profile-view part).
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class Part
    {
        /// <summary>The part's definition in the parts catalog (its family).</summary>
        public ObjectId PartDefId => PartFamilyId;

        /// <summary>The name of the surface the part refers to; empty where it refers to none.</summary>
        public string RefSurfaceName => NameOf(RefSurfaceId);

        public string RefAlignmentName => NameOf(RefAlignmentId);

        /// <summary>The part as drawn in a profile view, where it is shown in one.</summary>
        public ObjectId ProfileViewPartId { get; set; }

        /// <summary>The rule set the part is checked against.</summary>
        public ObjectId RuleSetStyleId { get; set; }

        /// <summary>True where the part's own rules replace those of its rule set.</summary>
        public bool OverrideRuleSet { get; set; }

        /// <summary>The part's own rules, used where OverrideRuleSet is set.</summary>
        public List<ObjectId> OverriddenRuleIds { get; set; } = new List<ObjectId>();

        public ObjectIdCollection GetOverriddenRuleIds() => new ObjectIdCollection(OverriddenRuleIds.ToArray());

        /// <summary>The name of a civil object or style by id; empty for a null or erased id.</summary>
        internal static string NameOf(ObjectId id)
        {
            if (id.IsNull || !id.IsValid || id.IsErased)
                return string.Empty;
            var obj = id.GetObject(OpenMode.ForRead);
            return obj is Entity e ? e.Name : obj is Styles.StyleBase s ? s.Name : obj is SymbolTableRecord r ? r.Name : string.Empty;
        }
    }
}
