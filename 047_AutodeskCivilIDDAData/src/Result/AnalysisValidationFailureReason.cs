/*
 * Describes structured validation errors and warnings. ValidationDetails groups three
 * ErrorsWarnings sets, and each set holds arrays of errors and warnings tagged with a path, whose
 * detail and unit stay loosely typed.
 */
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.Data.Result
{
    public class ErrorOrWarning
    {
        public string type { get; set; } = string.Empty;
        public object? detail { get; set; }
        public object? unit { get; set; }
    }

    public class ErrorWithPath
    {
        public ErrorOrWarning? error { get; set; }
        public string errorPath { get; set; } = string.Empty;
    }

    public class WarningWithPath
    {
        public ErrorOrWarning? warning { get; set; }
        public string errorPath { get; set; } = string.Empty;
    }

    public class ErrorsWarnings
    {
        public ErrorWithPath[] errors { get; set; } = [];
        public WarningWithPath[] warnings { get; set; } = [];
    }

    public class ValidationDetails
    {
        /// <summary>
        /// These are public fields, not properties, and have no initializer, so each stays null
        /// unless the JSON supplies it.
        /// </summary>
        public ErrorsWarnings drainageNetworks;
        public ErrorsWarnings schema;
        public ErrorsWarnings analysisCriteria;
    }

}
