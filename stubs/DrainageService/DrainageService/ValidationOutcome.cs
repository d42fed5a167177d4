// Stand-in for the cloud drainage analysis service: findings of a validation, by section.
using Newtonsoft.Json.Linq;

namespace DrainageService
{
    /// <summary>
    /// Errors and warnings in the three sections the client reads (schema, drainageNetworks,
    /// analysisCriteria), each entry {"error"|"warning": {"type", "detail"}, "errorPath"}.
    /// </summary>
    public sealed class ValidationOutcome
    {
        public JObject Details { get; } = new JObject
        {
            ["schema"] = Section(),
            ["drainageNetworks"] = Section(),
            ["analysisCriteria"] = Section(),
        };

        private int errorCount;
        private int warningCount;

        public string Status => errorCount > 0 ? "FAILED" : warningCount > 0 ? "SUCCEEDED_WITH_WARNINGS" : "SUCCEEDED";

        public void Error(string section, string type, string path, string description)
        {
            errorCount++;
            ((JArray)Details[section]["errors"]).Add(Entry("error", type, path, description));
        }

        public void Warning(string section, string type, string path, string description)
        {
            warningCount++;
            ((JArray)Details[section]["warnings"]).Add(Entry("warning", type, path, description));
        }

        private static JObject Section() => new JObject { ["errors"] = new JArray(), ["warnings"] = new JArray() };

        private static JObject Entry(string kind, string type, string path, string description) => new JObject
        {
            [kind] = new JObject { ["type"] = type, ["detail"] = new JObject { ["description"] = description } },
            ["errorPath"] = path,
        };
    }
}
