// Stand-in for the cloud drainage analysis service: one validation run kept in memory.
using Newtonsoft.Json.Linq;

namespace DrainageService
{
    public sealed class ValidationRun
    {
        public ValidationRun(string id, ValidationOutcome outcome, string payload)
        {
            Id = id;
            Outcome = outcome;
            Payload = payload;
        }

        public string Id { get; }
        public ValidationOutcome Outcome { get; }

        /// <summary>The input as posted; an analysis started from this validation reads it.</summary>
        public string Payload { get; }

        public JObject ToStatus() => new JObject
        {
            ["id"] = Id,
            ["status"] = Outcome.Status,
            ["detail"] = new JObject { ["path"] = "/analysis-validations/" + Id + "/detail" },
        };
    }
}
