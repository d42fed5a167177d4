/*
 * Data shapes that mirror Desktop Connector items, lock states, property definitions and property
 * values, filled by ExtensionUtils and serialized with its ToJSON.
 */
using Autodesk.DesktopConnector.API;
using System.Collections.Generic;

namespace AeccHomePageInterop.Models
{
    public class JSItem
    {
        /// <summary>
        /// Derived from RelativePath through ConverterUtils.ConvertPathToId, not copied from the
        /// API item.
        /// </summary>
        public string Id { get; set; }

        public string Name { get; set; }

        public string WorkspacePath { get; set; }

        public string RelativePath { get; set; }

        /// <summary>
        /// Milliseconds since the Unix epoch.
        /// </summary>
        public long LastModifiedDate { get; set; }

        public bool IsFolder { get; set; }

        public bool IsInWorkspace { get; set; }

        public bool IsOnServer { get; set; }

        /// <summary>
        /// Left null by ToJSObject(Item); LockStatus and Properties are set elsewhere if at all.
        /// </summary>
        public JSLockStatus LockStatus { get; set; }

        public IDictionary<string, JSPropertyValue> Properties { get; set; }
    }

    public class JSLockStatus
    {
        public string Id { get; set; }

        public string LockOwner { get; set; }

        /// <summary>
        /// Milliseconds since the Unix epoch, or 0 when the API lock time is DateTime.MinValue.
        /// </summary>
        public long LockTime { get; set; }

        public string LockTimeDisplayText { get; set; }

        /// <summary>
        /// Name of the API state enum value, taken from ToString.
        /// </summary>
        public string State { get; set; }
    }

    public class JSPropertyDefinition
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }

        public string DisplayDataType { get; set; }

        public string ValueDataType { get; set; }

        public string FormatString { get; set; }
    }

    public class JSPropertyValue
    {
        public string DisplayValue { get; set; }

        /// <summary>
        /// For DateTime values this is a boxed long of epoch milliseconds, or 0 for
        /// DateTime.MinValue.
        /// </summary>
        public object Value { get; set; }
    }
}
