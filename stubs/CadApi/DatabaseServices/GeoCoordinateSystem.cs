// Stand-in for the host CAD program's API: a geographic coordinate system by its catalogue code.
using System;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class GeoCoordinateSystem
    {
        private GeoCoordinateSystem(string id)
        {
            ID = id;
        }

        public string ID { get; }

        /// <summary>
        /// Finds a system by code: the geographic "LL84"/"LL27", the world Mercator system,
        /// "UTM84-&lt;zone 1..60&gt;&lt;N|S&gt;" and "EPSG:&lt;number&gt;" are known; any other code is refused.
        /// </summary>
        public static GeoCoordinateSystem Create(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
                throw new Exception(ErrorStatus.InvalidInput, "No coordinate system code given.");
            var c = code.Trim();
            var utm = Regex.Match(c, @"^UTM84-(\d{1,2})([NS])$", RegexOptions.IgnoreCase);
            bool known = c.Equals("LL84", StringComparison.OrdinalIgnoreCase) || c.Equals("LL27", StringComparison.OrdinalIgnoreCase)
                || c.Equals("WORLD-MERCATOR", StringComparison.OrdinalIgnoreCase)
                || utm.Success && int.Parse(utm.Groups[1].Value) >= 1 && int.Parse(utm.Groups[1].Value) <= 60
                || Regex.IsMatch(c, @"^EPSG:\d{4,5}$", RegexOptions.IgnoreCase);
            if (!known)
                throw new Exception(ErrorStatus.InvalidInput, "Unknown coordinate system: " + code);
            return new GeoCoordinateSystem(c.ToUpperInvariant());
        }
    }
}
