// Stand-in for the visual-programming host's core library: comparison nodes (numbers, else text order).
using System;
using System.Globalization;

namespace DSCore
{
    public static class Compare
    {
        public static bool GreaterThan(object a, object b) => Order(a, b) > 0;

        public static bool GreaterThanOrEqual(object a, object b) => Order(a, b) >= 0;

        public static bool LessThan(object a, object b) => Order(a, b) < 0;

        public static bool LessThanOrEqual(object a, object b) => Order(a, b) <= 0;

        private static int Order(object a, object b)
        {
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
            return string.CompareOrdinal(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }
    }
}
