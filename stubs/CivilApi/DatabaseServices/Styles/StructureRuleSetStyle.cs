// Stand-in for the civil layer: a structure rule set, the design rules (network rules) a structure is checked against.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class StructureRuleSetStyle : StyleBase
    {
        public StructureRuleSetStyle() { }

        /// <summary>The rules of the set, in order.</summary>
        public List<ObjectId> RuleIds { get; set; } = new List<ObjectId>();

        public ObjectIdCollection GetRuleIds() => new ObjectIdCollection(RuleIds.ToArray());
    }
}
