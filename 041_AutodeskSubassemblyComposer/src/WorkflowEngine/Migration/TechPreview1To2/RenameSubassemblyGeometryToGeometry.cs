/*
 * Renames the SubassemblyGeometry in/out argument to Geometry and rewrites its accessor calls into
 * member paths on named points and links. Two plain text swaps handle the property declaration and
 * the binding. Then seven case-insensitive regex passes rewrite point offset and elevation, link
 * start and end offset and elevation, and link slope. Each pass runs in both the raw-quote form
 * and the &quot; form. Any other SubassemblyGeometry expression is left as it is. Downgrading
 * throws NotSupportedException.
 */
using System;
using System.Text.RegularExpressions;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    /// <summary>
    /// Change the argument of sw:Subassembly from SubassemblyGeometry (Type=InOutArgument(asw:Subassembly)  to Geometry ( Type=InOutArgument(asw:Geometry)
    /// Change all the usage of the argument
    /// </summary>
    internal class RenameSubassemblyGeometryToGeometry : IXamlMigrator
    {

        /// <summary>
        /// Keeps the first P-and-digits run in the match and appends .X, so
        /// SubassemblyGeometry.GetPoint("P3").Offset becomes P3.X. No earlier part of the match has
        /// a P followed by a digit.
        /// </summary>
        private static string PointOffsetReplace(Match m)
        {
            var str = m.ToString();
            Regex regx = new Regex(@"(?<px>P\d+)", RegexOptions.IgnoreCase);
            return regx.Match(str).Groups["px"].Value + ".X";
        }

        /// <summary>
        /// Same extraction as the offset helper, but it appends .Y, so GetPoint("P3").Elevation
        /// becomes P3.Y.
        /// </summary>
        private static string PointElevationReplace(Match m)
        {
            var str = m.ToString();
            Regex regx = new Regex(@"(?<px>P\d+)", RegexOptions.IgnoreCase);
            return regx.Match(str).Groups["px"].Value + ".Y";
        }

        /// <summary>
        /// Keeps the first L-and-digits run, so GetLink("L2").Points(0).Offset becomes
        /// L2.StartPoint.X. Neither Subassembly nor GetLink has an L followed by a digit.
        /// </summary>
        private static string LinkPoint0OffsetReplace(Match m)
        {
            var str = m.ToString();
            Regex regx = new Regex(@"(?<lx>L\d+)", RegexOptions.IgnoreCase);
            return regx.Match(str).Groups["lx"].Value + ".StartPoint.X";
        }

        /// <summary>
        /// Maps Points(0).Elevation to the start point, so L2 gives L2.StartPoint.Y.
        /// </summary>
        private static string LinkPoint0ElevationReplace(Match m)
        {
            var str = m.ToString();
            Regex regx = new Regex(@"(?<lx>L\d+)", RegexOptions.IgnoreCase);
            return regx.Match(str).Groups["lx"].Value + ".StartPoint.Y";
        }

        /// <summary>
        /// Maps Points(1).Offset to the end point, so L2 gives L2.EndPoint.X.
        /// </summary>
        private static string LinkPoint1OffsetReplace(Match m)
        {
            var str = m.ToString();
            Regex regx = new Regex(@"(?<lx>L\d+)", RegexOptions.IgnoreCase);
            return regx.Match(str).Groups["lx"].Value + ".EndPoint.X";
        }

        /// <summary>
        /// Maps Points(1).Elevation to the end point, so L2 gives L2.EndPoint.Y.
        /// </summary>
        private static string LinkPoint1ElevationReplace(Match m)
        {
            var str = m.ToString();
            Regex regx = new Regex(@"(?<lx>L\d+)", RegexOptions.IgnoreCase);
            return regx.Match(str).Groups["lx"].Value + ".EndPoint.Y";
        }

        /// <summary>
        /// Replaces the whole GetSlopeByLink("L4") call with L4.Slope.
        /// </summary>
        private static string GetSlopeByLinkReplace(Match m)
        {
            var str = m.ToString();
            Regex regx = new Regex(@"(?<lx>L\d+)", RegexOptions.IgnoreCase);
            return regx.Match(str).Groups["lx"].Value + ".Slope";
        }

        /// <summary>
        /// The plain Replace calls need an exact, case-sensitive text match, including the spacing
        /// before the self-closing slash.
        /// </summary>
        public string UpgradeXaml(string xamlContent)
        {
            var result = xamlContent.Replace(
                "<x:Property Name=\"SubassemblyGeometry\" Type=\"InOutArgument(asw:Subassembly)\" />",
                "<x:Property Name=\"Geometry\" Type=\"InOutArgument(asw:Geometry)\" />");

            // Rewrites the binding that passes the argument into the activity, so both the
            // attribute name and the bracketed expression become Geometry.
            result = result.Replace(
                "SubassemblyGeometry=\"[SubassemblyGeometry]\"",
                "Geometry=\"[Geometry]\"");

            //point.offset
            string matchPattern = @"SubassemblyGeometry.GetPoint\(""P\d+""\).Offset";
            // IgnoreCase also lets a lowercase or mixed-case accessor such as getpoint match,
            // while the identifier keeps its own casing.
            Regex reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(PointOffsetReplace));

            // Each pattern runs twice: once with raw quotes and once with &quot;, the escaped form
            // expressions take inside attribute values.
            matchPattern = @"SubassemblyGeometry.GetPoint\(&quot;P\d+&quot;\).Offset";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(PointOffsetReplace));

            //point.elevation
            matchPattern = @"SubassemblyGeometry.GetPoint\(""P\d+""\).Elevation";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(PointElevationReplace));

            matchPattern = @"SubassemblyGeometry.GetPoint\(&quot;P\d+&quot;\).Elevation";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(PointElevationReplace));

            //link [0] offset
            matchPattern = @"SubassemblyGeometry.GetLink\(""L\d+""\).Points\(0\).Offset";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            // Points(0) and Points(1) have separate patterns, so the start and end mappings never
            // overlap.
            result = reg.Replace(result, new MatchEvaluator(LinkPoint0OffsetReplace));

            matchPattern = @"SubassemblyGeometry.GetLink\(&quot;L\d+&quot;\).Points\(0\).Offset";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(LinkPoint0OffsetReplace));

            //link [0] elevation
            matchPattern = @"SubassemblyGeometry.GetLink\(""L\d+""\).Points\(0\).Elevation";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(LinkPoint0ElevationReplace));

            matchPattern = @"SubassemblyGeometry.GetLink\(&quot;L\d+&quot;\).Points\(0\).Elevation";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(LinkPoint0ElevationReplace));

            //link [1] offset
            matchPattern = @"SubassemblyGeometry.GetLink\(""L\d+""\).Points\(1\).Offset";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(LinkPoint1OffsetReplace));

            matchPattern = @"SubassemblyGeometry.GetLink\(&quot;L\d+&quot;\).Points\(1\).Offset";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(LinkPoint1OffsetReplace));

            //link [1] elevation
            matchPattern = @"SubassemblyGeometry.GetLink\(""L\d+""\).Points\(1\).Elevation";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(LinkPoint1ElevationReplace));

            matchPattern = @"SubassemblyGeometry.GetLink\(&quot;L\d+&quot;\).Points\(1\).Elevation";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(LinkPoint1ElevationReplace));

            //L1.Slope
            matchPattern = @"SubassemblyGeometry.GetSlopeByLink\(""L\d+""\)";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            // This pattern ends at the closing parenthesis, so any text after the call is kept
            // after the new .Slope path.
            result = reg.Replace(result, new MatchEvaluator(GetSlopeByLinkReplace));

            matchPattern = @"SubassemblyGeometry.GetSlopeByLink\(&quot;L\d+&quot;\)";
            reg = new Regex(matchPattern, RegexOptions.IgnoreCase);
            result = reg.Replace(result, new MatchEvaluator(GetSlopeByLinkReplace));

            // The result still holds Geometry in the declaration and binding, while each rewritten
            // accessor now refers to a point or link name directly.
            return result;
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
