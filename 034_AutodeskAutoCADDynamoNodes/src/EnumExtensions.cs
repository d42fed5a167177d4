using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.DesignScript.Runtime;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [IsVisibleInDynamoLibrary(false)]
    [SupressImportIntoVM]
    public static class EnumExtensions
    {
        /// <summary>
        /// Converts a Int32 value to an Autodesk.AutoCAD.DatabaseServices.Intersect enum. If the integer does not correspond to an Autodesk.AutoCAD.DatabaseServices.Intersect enum, the 0 (OnBothOperands) value is assigned.
        /// </summary>
        /// <param name="dyIntersect"></param>
        /// <returns>>An Autodesk.AutoCAD.DatabaseServices.Intersect enum.</returns>

        public static Intersect ToAcIntersect(this Int32 dyIntersect)
        {
            // Values outside 0-3 quietly map to OnBothOperands instead of throwing.
            if (dyIntersect < 0 || dyIntersect > 3) // policy adjustment. Restricts intersect int to a valid Intersect enum.
            {
                return Intersect.OnBothOperands;
            }
            else
            {
                return (Intersect)dyIntersect;
            }
        }
    }
}
