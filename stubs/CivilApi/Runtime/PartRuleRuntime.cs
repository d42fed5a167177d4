// Stand-in for the civil layer: the rule runtime that applies a part rule to the parts of a pipe network.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.Runtime
{
    /// <summary>
    /// Runs a rule on each pipe or each structure of a network, in drawing order, inside one
    /// transaction a part: the rule is applied, then validated, with the rule set's parameters.
    /// In layout mode the elevation a pipe leaves is handed to the next one.
    /// </summary>
    public class PartRuleRuntime
    {
        public PartRuleRuntime() { }

        public ParamDoubleCollection ParamsDouble { get; } = new ParamDoubleCollection();

        public ParamLongCollection ParamsLong { get; } = new ParamLongCollection();

        public Dictionary<string, string> RuleStrings { get; } = new Dictionary<string, string>();

        public bool IsInLayoutMode { get; set; }

        /// <summary>Applies and validates the rule on every pipe of the network; one state a pipe.</summary>
        public List<PipeNetworkState> RunOnPipes(RuleTemplate rule, ObjectId networkId)
        {
            var network = (Network)networkId.GetObject(OpenMode.ForRead);
            return Run(rule, networkId.Database, network.GetPipeIds(), true);
        }

        /// <summary>Applies and validates the rule on every structure of the network; one state a structure.</summary>
        public List<PipeNetworkState> RunOnStructures(RuleTemplate rule, ObjectId networkId)
        {
            var network = (Network)networkId.GetObject(OpenMode.ForRead);
            return Run(rule, networkId.Database, network.GetStructureIds(), false);
        }

        private List<PipeNetworkState> Run(RuleTemplate rule, Database db, ObjectIdCollection partIds, bool pipes)
        {
            var states = new List<PipeNetworkState>();
            double lastElevation = double.NaN;
            foreach (ObjectId id in partIds)
            {
                var state = new PipeNetworkState
                {
                    ParamsDouble = Copy(ParamsDouble),
                    ParamsLong = Copy(ParamsLong),
                    IsInLayoutMode = IsInLayoutMode,
                    LastPipeElevation = IsInLayoutMode ? lastElevation : double.NaN,
                    RuleStrings = new Dictionary<string, string>(RuleStrings),
                };
                if (pipes)
                    state.CurrentPipeId = id;
                else
                    state.CurrentStructureId = id;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    rule.ApplyRule(state);
                    rule.ValidateRule(state);
                    tr.Commit();
                }
                lastElevation = state.LastPipeElevation;
                states.Add(state);
            }
            return states;
        }

        private static ParamDoubleCollection Copy(ParamDoubleCollection source)
        {
            var copy = new ParamDoubleCollection();
            foreach (string id in source.Ids)
                copy.Set(id, source.Value(id));
            return copy;
        }

        private static ParamLongCollection Copy(ParamLongCollection source)
        {
            var copy = new ParamLongCollection();
            foreach (string id in source.Ids)
                copy.Set(id, source.Value(id));
            return copy;
        }
    }
}
