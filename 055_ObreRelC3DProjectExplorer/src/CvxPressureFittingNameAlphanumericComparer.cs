/*
 * Orders pressure fittings by Name, using the shared alphanumeric string comparison in
 * CvxUtilities.
 */
using System;
using System.Collections.Generic;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxPressureFittingNameAlphanumericComparer : IComparer<CvxPressureFitting>
    {
        public Int32 Compare(CvxPressureFitting x, CvxPressureFitting y)
        {
            string xName = x.Name;
            string yName = y.Name;

            return CvxUtilities.AlphanumericCompare(xName, yName);
        }
    }
}
