/*
 * Compares two path strings ordinally, ignoring case, without normalizing them.
 */
using System;

namespace AeccHomePageInterop.Utils
{
    class PathUtils
    {
        public static bool ArePathsEqual(string path1, string path2)
        {
            return string.Equals(path1, path2, StringComparison.OrdinalIgnoreCase);
        }
    }
}
