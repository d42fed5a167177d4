/*
 * Converts Desktop Connector API objects into the JS* model types and serializes them with
 * Newtonsoft.Json. Dates become milliseconds since the Unix epoch. DateTime.MinValue means "no
 * date" for lock times and date property values, and it maps to 0. Enums become their names
 * through ToString. The collection overloads run each element through the single-item converters,
 * and the property-value overload builds a dictionary keyed by property definition id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.DesktopConnector.API;
using AeccHomePageInterop.Models;
using Newtonsoft.Json;

namespace AeccHomePageInterop.Utils
{
    public static class ExtensionUtils
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Plain DateTime subtraction ignores Kind, so a local time is measured as if it were UTC.
        /// Example: 1970-01-02 00:00 gives 86400000. Fractions of a millisecond are cut toward
        /// zero, and dates before 1970 give negative values.
        /// </summary>
        public static long ToUnixTimestampInMilliseconds(this DateTime datetime)
        {
            return (long) (datetime - UnixEpoch).TotalMilliseconds;
        }

        /// <summary>
        /// LockStatus and Properties are not set here, so they stay null until a caller attaches
        /// them.
        /// </summary>
        public static JSItem ToJSObject(this Item item)
        {
            return new JSItem
            {
                Id = ConverterUtils.ConvertPathToId(item.RelativePath),
                Name = item.Name,
                WorkspacePath = item.WorkspacePath,
                RelativePath = item.RelativePath,
                LastModifiedDate = item.LastModifiedDate.ToUnixTimestampInMilliseconds(),
                IsFolder = item.IsFolder,
                IsInWorkspace = item.IsInWorkspace,
                IsOnServer = item.IsOnServer,
            };
        }

        /// <summary>
        /// urnId is passed through unchanged as Id, because LockStatus is not given its own id
        /// here.
        /// </summary>
        public static JSLockStatus ToJSObject(this LockStatus item, string urnId)
        {
            long lockTime = 0;
            string lockTimeDisplayText = "";
            // DateTime.MinValue means no lock time, so the result keeps 0 and an empty display
            // text.
            if (item.LockTime != DateTime.MinValue)
            {
                lockTime = item.LockTime.ToUnixTimestampInMilliseconds();
                lockTimeDisplayText = ConverterUtils.DateTimeString(item.LockTime);
            }

            return new JSLockStatus()
            {
                Id = urnId,
                LockOwner = item.LockOwner,
                LockTime = lockTime,
                LockTimeDisplayText = lockTimeDisplayText,
                State = item.State.ToString(),
            };
        }

        public static IEnumerable<JSItem> ToJSObjects(this IEnumerable<Item> items)
        {
            // Select is lazy: each enumeration of the result converts the items again.
            return items.Select(s => s.ToJSObject());
        }

        public static IDictionary<string, JSPropertyValue> ToJSObjects(this IEnumerable<PropertyValue> propertyValues)
        {
            // ToDictionary throws ArgumentException if two values share a PropertyDefinitionId,
            // and throws if an id is null.
            return propertyValues.ToDictionary(k => k.PropertyDefinitionId, v => v.ToJSObject());
        }

        public static JSPropertyDefinition ToJSObject(this PropertyDefinition propertyDefinition)
        {
            return new JSPropertyDefinition()
            {
                Id = propertyDefinition.Id,
                DisplayName = propertyDefinition.DisplayName,
                DisplayDataType = propertyDefinition.DisplayDataType.ToString(),
                ValueDataType = propertyDefinition.ValueDataType.ToString(),
                FormatString = propertyDefinition.FormatString,
            };
        }

        public static JSPropertyValue ToJSObject(this PropertyValue propertyValue)
        {
            var result = new JSPropertyValue();

            if (propertyValue.Value is DateTime)
            {
                DateTime propertyValueDate = (DateTime) propertyValue.Value;
                // The value is boxed as long in both branches, so the JSON holds a number. The
                // display text is still formatted from the date itself, even when it is MinValue.
                result.Value = propertyValueDate != DateTime.MinValue
                    ? propertyValueDate.ToUnixTimestampInMilliseconds()
                    : (long) 0;

                result.DisplayValue = ConverterUtils.DateTimeString(propertyValueDate);
            }
            else
            {
                result.Value = propertyValue.Value;
                // When DisplayValue is null, the text falls back to Value.ToString(). If Value is
                // also null, this throws NullReferenceException.
                result.DisplayValue = propertyValue.DisplayValue != null
                    ? propertyValue.DisplayValue.ToString()
                    : result.Value.ToString();
            }

            return result;
        }

        public static IEnumerable<JSPropertyDefinition> ToJSObjects(
            this IEnumerable<PropertyDefinition> propertyDefinitions)
        {
            return propertyDefinitions.Select(s => s.ToJSObject());
        }

        /// <summary>
        /// Works on any object and uses default serializer settings, so property names stay as
        /// declared (PascalCase).
        /// </summary>
        public static string ToJSON<T>(this T items)
        {
            return JsonConvert.SerializeObject(items);
        }
    }
}
