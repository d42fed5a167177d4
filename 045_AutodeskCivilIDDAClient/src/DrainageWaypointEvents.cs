/*
 * Turns drainage-analysis activity into named events sent through AdpWaypoint, where each Reached
 * call adds attributes and then calls reached once. AttributeWaypoint subclasses send a
 * name-to-value map, converting each value by its runtime type. NormalizedValidationEventResults
 * re-keys validation counts and hands them to ValidationResult. WindowedDialogs keeps per-name
 * dialog state between calls in a locked static dictionary and sends one event when a dialog is
 * reported as closing.
 */
using Autodesk.Civil.IDDA.Client.AdpUtils;
using Autodesk.Civil.Internal;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Civil.IDDA.Client.DrainageWaypoints
{
    /// <summary>
    /// An event whose attributes are given by name; numbers and flags keep their kind, anything
    /// else is sent as invariant text.
    /// </summary>
    public abstract class AttributeWaypoint : IWaypoint
    {
        private readonly string eventName;
        private readonly Dictionary<string, object> attributes;

        protected AttributeWaypoint(string eventName, Dictionary<string, object> attributes)
        {
            this.eventName = eventName;
            // A null map becomes an empty one, so Reached then sends the event with no attributes
            // instead of failing in the loop.
            this.attributes = attributes ?? new Dictionary<string, object>();
        }

        public void Reached()
        {
            using AdpWaypoint waypoint = new(eventName);
            foreach (KeyValuePair<string, object> item in attributes)
            {
                // Each value matches the case for its runtime type, and a float is widened to
                // double before it is added. Values such as decimal, DateTime or string take the
                // default branch, so 1.5m is sent as "1.5" whatever the current culture.
                switch (item.Value)
                {
                    case bool flag: waypoint.addAttribute(item.Key, flag); break;
                    case int number: waypoint.addAttribute(item.Key, number); break;
                    case long number: waypoint.addAttribute(item.Key, number); break;
                    case double number: waypoint.addAttribute(item.Key, number); break;
                    case float number: waypoint.addAttribute(item.Key, (double)number); break;
                    default: waypoint.addAttribute(item.Key, System.Convert.ToString(item.Value, CultureInfo.InvariantCulture)); break;
                }
            }
            // reached runs only after every attribute is added. The using declaration disposes the
            // waypoint when the method returns, including when an attribute call throws.
            waypoint.reached();
        }
    }

    /// <summary>
    /// One rainfall library operation: its name, duration and request/response sizes.
    /// </summary>
    public class RainfallManager : AttributeWaypoint
    {
        public RainfallManager(Dictionary<string, object> attributes) : base("CIV3D.DA.RainfallManager", attributes) { }
    }

    /// <summary>
    /// Applying analysis results to the drawing, with its duration.
    /// </summary>
    public class ApplyResults : AttributeWaypoint
    {
        public ApplyResults(Dictionary<string, object> attributes) : base("CIV3D.DA.ApplyResults", attributes) { }
    }

    public class PoweredByIDLearnMore : AttributeWaypoint
    {
        public PoweredByIDLearnMore(Dictionary<string, object> attributes) : base("CIV3D.DA.PoweredByIDLearnMore", attributes) { }
    }

    /// <summary>
    /// Validation findings counted by the web UI, sent like ValidationResult with the finding types
    /// reduced to letters and digits ("Default Value Used" becomes "ResultType.DefaultValueUsed").
    /// </summary>
    public class NormalizedValidationEventResults : IWaypoint
    {
        private readonly AdpValidationResultPayload payload;

        public NormalizedValidationEventResults(AdpValidationResultPayload payload)
        {
            this.payload = payload;
        }

        public void Reached()
        {
            var counts = new Dictionary<string, int>();
            foreach (KeyValuePair<string, int> item in payload)
            {
                // Characters that are not letters or digits are dropped, so "Default Value Used"
                // and "Default-Value-Used" both become "DefaultValueUsed".
                var key = new string(item.Key.Where(char.IsLetterOrDigit).ToArray());
                // Counts of keys that collapse to the same text are summed, so counts of 2 and 3
                // become 5.
                counts[key] = counts.TryGetValue(key, out var count) ? count + item.Value : item.Value;
            }
            new ValidationResult(counts).Reached();
        }
    }

    /// <summary>
    /// Open dialogs and palettes by name: their docking and last reported size, sent when one
    /// closes together with how long it was open.
    /// </summary>
    public static class WindowedDialogs
    {
        /// <summary>
        /// Opened is stamped when a name is first recorded by either method, so OpenSeconds runs
        /// from the first docking or size report for that name.
        /// </summary>
        private sealed class Instance
        {
            public System.DateTime Opened = System.DateTime.UtcNow;
            public bool Docked;
            public AdpDialogWindowDimensions Dimensions;
        }

        private static readonly Dictionary<string, Instance> instances = new Dictionary<string, Instance>();
        private static readonly object sync = new object();

        public static void SetInstanceDockingMode(string name, bool docked, bool closing)
        {
            Instance instance;
            lock (sync)
            {
                // The entry is created if missing, so a close reported for a name never seen still
                // sends an event, with an OpenSeconds near zero.
                if (!instances.TryGetValue(name, out instance))
                {
                    instance = new Instance();
                    instances[name] = instance;
                }
                instance.Docked = docked;
                if (!closing)
                {
                    return;
                }
                // The entry is removed under the lock, but the event is built afterwards outside
                // it from the removed instance. A later call with the same name therefore starts a
                // fresh entry and clock.
                instances.Remove(name);
            }

            using AdpWaypoint waypoint = new("CIV3D.DA.WindowedDialog");
            waypoint.addAttribute("Name", name);
            waypoint.addAttribute("Docked", instance.Docked);
            waypoint.addAttribute("OpenSeconds", (System.DateTime.UtcNow - instance.Opened).TotalSeconds);
            // Width and Height are sent only if SetInstanceProps reported a size for this name
            // before the close.
            if (instance.Dimensions != null)
            {
                waypoint.addAttribute("Width", instance.Dimensions.width);
                waypoint.addAttribute("Height", instance.Dimensions.height);
            }
            waypoint.reached();
        }

        public static void SetInstanceProps(AdpDialogWindowDimensions dimensions)
        {
            // Reports with no object or no name are dropped, because the name is the dictionary
            // key.
            if (string.IsNullOrEmpty(dimensions?.name))
            {
                return;
            }
            lock (sync)
            {
                if (!instances.TryGetValue(dimensions.name, out var instance))
                {
                    instance = new Instance();
                    instances[dimensions.name] = instance;
                }
                // The last reported size replaces any earlier one, and the reported object itself
                // is kept.
                instance.Dimensions = dimensions;
            }
        }
    }
}
