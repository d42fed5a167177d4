using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Reads the version a package's configuration records.
    /// </summary>
    public static class VersionManager
    {
        /// <summary>
        /// Takes the version's name ("ForVail") or number ("10"); no text at all is the first
        /// version. Other text throws FormatException.
        /// </summary>
        public static Version Parse(string version)
        {
            if (string.IsNullOrWhiteSpace(version))
                return Version.TechPreview1;
            Version result;
            if (Enum.TryParse(version.Trim(), true, out result) && Enum.IsDefined(typeof(Version), result))
                return result;
            throw new FormatException(version);
        }
    }
}
