// Stand-in for the civil layer: a usage-telemetry waypoint; it keeps its attributes and reports nowhere.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.Civil.Internal
{
    public partial class AdpWaypoint : IDisposable
    {
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        public AdpWaypoint(string name)
        {
            Name = name ?? string.Empty;
        }

        public string Name { get; }

        /// <summary>Attributes added so far, values in invariant text.</summary>
        public IReadOnlyDictionary<string, string> Attributes => attributes;

        public bool IsReached { get; private set; }

        public void addAttribute(string name, string value) => addAttribute(name, value, false);

        public void addAttribute(string name, string value, bool anonymize) => attributes[name] = value ?? string.Empty;

        public void addAttribute(string name, bool value) => addAttribute(name, value, false);

        public void addAttribute(string name, bool value, bool anonymize) => attributes[name] = value ? "true" : "false";

        public void addAttribute(string name, int value) => addAttribute(name, value, false);

        public void addAttribute(string name, int value, bool anonymize) => attributes[name] = value.ToString(CultureInfo.InvariantCulture);

        public void addAttribute(string name, long value) => attributes[name] = value.ToString(CultureInfo.InvariantCulture);

        public void addAttribute(string name, double value) => addAttribute(name, value, false);

        public void addAttribute(string name, double value, bool anonymize) => attributes[name] = value.ToString("R", CultureInfo.InvariantCulture);

        /// <summary>Marks the waypoint reached; nothing is sent anywhere.</summary>
        public void reached() => IsReached = true;

        public void Dispose() { }
    }
}
