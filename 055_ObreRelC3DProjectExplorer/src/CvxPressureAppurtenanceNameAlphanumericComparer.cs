/*
 * Orders pressure appurtenances by Name, using the shared alphanumeric string comparison in
 * CvxUtilities.
 */
using System;
using System.Collections.Generic;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxPressureAppurtenanceNameAlphanumericComparer : IComparer<CvxPressureAppurtenance>
    {
        public Int32 Compare(CvxPressureAppurtenance x, CvxPressureAppurtenance y)
        {
            string xName = x.Name;
            string yName = y.Name;

            return CvxUtilities.AlphanumericCompare(xName, yName);
        }
    }
}
