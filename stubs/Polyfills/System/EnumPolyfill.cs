// Polyfill for .NET Framework: Enum.TryParse(Type, string, bool, out object) (newer .NET).
namespace System
{
    internal static class EnumPolyfill
    {
        extension(Enum)
        {
            /// <summary>Parses the name or number into a value of the enum type; false when it names none.</summary>
            public static bool TryParse(Type enumType, string value, bool ignoreCase, out object result)
            {
                try
                {
                    result = Enum.Parse(enumType, value, ignoreCase);
                    return true;
                }
                catch (ArgumentException)
                {
                    result = null;
                    return false;
                }
            }
        }
    }
}
