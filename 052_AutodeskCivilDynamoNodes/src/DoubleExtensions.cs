using Utilities = Autodesk.AutoCAD.DynamoNodes.Utilities;

namespace Autodesk.Civil.DynamoNodes
{
    [Autodesk.DesignScript.Runtime.SupressImportIntoVM]
    internal static class DoubleExtensions
    {
        /// <summary>Whether two values differ by no more than the tolerance.</summary>
        internal static bool FuzzyEqual(this double first, double second, double tol = .00001) => Utilities.FuzzyEqual(first, second, tol);
    }
}
