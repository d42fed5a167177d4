// Stand-in for the civil layer: what a part rule sees and reports for the part it runs on.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.Runtime
{
    public class PipeNetworkState
    {
        public PipeNetworkState() { }

        /// <summary>The pipe the rule runs on (null for a structure rule).</summary>
        public ObjectId CurrentPipeId { get; set; }

        /// <summary>The structure the rule runs on (null for a pipe rule).</summary>
        public ObjectId CurrentStructureId { get; set; }

        /// <summary>The rule's parameters as the rule set gives them.</summary>
        public ParamDoubleCollection ParamsDouble { get; set; } = new ParamDoubleCollection();

        public ParamLongCollection ParamsLong { get; set; } = new ParamLongCollection();

        /// <summary>True while parts are being laid out one after another.</summary>
        public bool IsInLayoutMode { get; set; }

        /// <summary>The elevation the previous pipe of a layout left; NaN before any.</summary>
        public double LastPipeElevation { get; set; } = double.NaN;

        /// <summary>The rule's message strings by id.</summary>
        public Dictionary<string, string> RuleStrings { get; set; } = new Dictionary<string, string>();

        /// <summary>Values the rule measured on the current part, by parameter id.</summary>
        public Dictionary<string, double> PartValues { get; } = new Dictionary<string, double>();

        /// <summary>Messages the rule set on the current part's parameters, by parameter id.</summary>
        public Dictionary<string, string> ErrorMessages { get; } = new Dictionary<string, string>();

        public void SetDoubleOnCurrentPart(string paramId, double value) => PartValues[paramId] = value;

        public void SetErrorMsgOnCurrentPart(string paramId, string message) => ErrorMessages[paramId] = message;

        /// <summary>The rule's string with the id; the id itself where the rule gives none.</summary>
        public string RuleResourceString(string id) => RuleStrings.TryGetValue(id, out string text) ? text : id;
    }
}
