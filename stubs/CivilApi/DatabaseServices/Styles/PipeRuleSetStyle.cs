// Stand-in for the civil layer: a pipe rule set, the design rules (network rules) a pipe is checked against.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class PipeRuleSetStyle : StyleBase
    {
        public PipeRuleSetStyle() { }

        /// <summary>The rules of the set, in order.</summary>
        public List<ObjectId> RuleIds { get; set; } = new List<ObjectId>();

        public ObjectIdCollection GetRuleIds() => new ObjectIdCollection(RuleIds.ToArray());
    }
}
