using Autodesk.DesktopConnector.API;
using System;
using System.ComponentModel;

namespace ZalvoTix
{
    public static class ExtensionUtils
    {
        /// <summary>
        /// The struct constraint cannot restrict T to enums, so non-enum structs are rejected at
        /// run time with ArgumentException.
        /// </summary>
        public static string GetDescription<T>(this T enumerationValue)
            where T : struct
        {
            Type type = enumerationValue.GetType();
            if (!type.IsEnum)
            {
                throw new ArgumentException("EnumerationValue must be of Enum type", "enumerationValue");
            }

            //Tries to find a DescriptionAttribute for a potential friendly name
            //for the enum
            var memberInfo = type.GetMember(enumerationValue.ToString());
            // A value with no matching member, such as a combination of flags, falls back to
            // ToString.
            if (memberInfo != null && memberInfo.Length > 0)
            {
                var attrs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attrs != null && attrs.Length > 0)
                {
                    //Pull out the description value
                    return ((DescriptionAttribute)attrs[0]).Description;
                }
            }
            //If we have no description attribute, just return the ToString of the enum
            return enumerationValue.ToString();
        }

        public static DriveType Desc2DriveType(string description)
        {
            foreach (DriveType type in Enum.GetValues(typeof(DriveType)))
            {
                // The comparison is ordinal and case-sensitive, and the first matching type wins.
                // A null or unknown description gives Undefined.
                if (type.GetDescription().Equals(description))
                {
                    return type;
                }
            }
            return DriveType.Undefined;
        }
    }
}
