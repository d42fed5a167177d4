using System.Text.RegularExpressions;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public static class GeometryNamePatterns
    {
        /// <summary>
        /// Optional A or a prefix, then P or p and digits, for example "P3" or "ap12"; nothing else
        /// may follow.
        /// </summary>
        internal static readonly string RegularPointNamePattern = @"^[Aa]?[Pp]\d+$";
        /// <summary>
        /// Same as the point pattern but without the prefix, so "AP3" fails here while "P3" passes.
        /// </summary>
        internal static readonly string NonAuxRegularPointNamePattern = @"^[Pp]\d+$";
        internal static readonly string LoopNamePattern = @"^[Ll][Oo]\d+$";
        /// <summary>
        /// The dot is escaped so only a literal ".EndPoint" suffix matches, for example
        /// "LO2.EndPoint".
        /// </summary>
        internal static readonly string LoopEndPointPattern = "^[Ll][Oo]\\d+\\.EndPoint$";
        /// <summary>
        /// A loop number then a link number, for example "LO1L4".
        /// </summary>
        internal static readonly string LoopLinkNamePattern = @"^[Ll][Oo]\d+[Ll]\d+$";
        /// <summary>
        /// "LO1" fails here because a digit must follow the L directly.
        /// </summary>
        internal static readonly string LinkNamePattern = @"^[Aa]?[Ll]\d+$";
        /// <summary>
        /// Unanchored, so it finds digit runs inside a longer name, for example the 12 in "P12".
        /// </summary>
        public static readonly string DigitalPattern = @"\d+";
        /// <summary>
        /// Finds a name followed by a dot inside an expression, optionally after an operator or
        /// parenthesis, such as "+P3." in "+P3.X".
        /// </summary>
        public static readonly string GeometryNameInExpressionPattern = "[\\(\\+\\-\\*/]?[Aa]?[PpLl]\\d+[.]|[\\(\\+\\-\\*/]?[Ll][Oo]\\d+[.]EndPoint";

        /// <summary>
        /// Compiled once at type load and shared by every call.
        /// </summary>
        static readonly Regex RegularPointNameRegex = new Regex(RegularPointNamePattern, RegexOptions.Compiled);
        static readonly Regex NonAuxRegularPointNameRegex = new Regex(NonAuxRegularPointNamePattern, RegexOptions.Compiled);
        static readonly Regex LinkNameRegex = new Regex(LinkNamePattern, RegexOptions.Compiled);
        static readonly Regex LoopNameRegex = new Regex(LoopNamePattern, RegexOptions.Compiled);
        static readonly Regex LoopEndPointRegex = new Regex(LoopEndPointPattern, RegexOptions.Compiled);
        static readonly Regex LoopLinkNameRegex = new Regex(LoopLinkNamePattern, RegexOptions.Compiled);

        /// <summary>
        /// Tests if the name is a point name.
        /// Point names start with P or p for non-auxiliary (persistent) points, and A or a for auxiliary (temporary) points.
        /// Point name pattern is based on the patterns defined in the SubassemblyPoint.cs
        /// </summary>
        /// <param name="name">The name to test for</param>
        /// <returns>True if the name is a point name.</returns>
        public static bool IsRegularPointName(string name)
        {
            // Null and empty names are rejected before matching, so callers may pass either.
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            return RegularPointNameRegex.IsMatch(name);
        }

        /// <summary>
        /// Tests if the name is a non-auxiliary point name.
        /// Non-auxiliary points start with P or p, without the A or a prefix of auxiliary points.
        /// Non-auxiliary point name pattern is based on the patterns defined in the SubassemblyPoint.cs
        /// </summary>
        /// <param name="name">The name to test for</param>
        /// <returns>True if the name is a non-auxiliary point name.</returns>
        public static bool IsNonAuxRegularPointName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            return NonAuxRegularPointNameRegex.IsMatch(name);
        }

        /// <summary>
        /// Tests if the name is a link name based on the patterns defined in the SubassemblyPoint.cs
        /// </summary>
        /// <param name="name">The name to test for</param>
        /// <returns>True if the name is a link name.</returns>
        public static bool IsLinkName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            return LinkNameRegex.IsMatch(name);
        }

        /// <summary>
        /// Tests if the name is a loop name.
        /// Loop names start with LO followed by a number 
        /// based on the patterns defined in the Geometry.cs
        /// </summary>
        /// <param name="name">The name to test for</param>
        /// <returns>True if the name is a loop name.</returns>
        public static bool IsLoopName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            return LoopNameRegex.IsMatch(name);
        }

        /// <summary>
        /// Tests if the name is a loop end point name.
        /// Loop end point names start with LO followed by a number with ".EndPoint" in the end
        /// based on the patterns defined in the Geometry.cs
        /// </summary>
        /// <param name="name">The name to test for</param>
        /// <returns>True if the name is a loop end point name.</returns>
        public static bool IsLoopEndPointName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            return LoopEndPointRegex.IsMatch(name);
        }

        /// <summary>
        /// Tests if the name is a loop link name.
        /// Loop link names start with LO followed by a number, and a link number,
        /// based on the patterns defined in the Geometry.cs
        /// </summary>
        /// <param name="name">The name to test for</param>
        /// <returns>True if the name is a loop link name.</returns>
        public static bool IsLoopLinkName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            return LoopLinkNameRegex.IsMatch(name);
        }
    }
}
