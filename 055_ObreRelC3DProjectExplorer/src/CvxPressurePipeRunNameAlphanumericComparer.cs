/*
 * Orders pressure pipe runs by Name, using the shared alphanumeric string comparison in
 * CvxUtilities.
 */
using System;
using System.Collections.Generic;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxPressurePipeRunNameAlphanumericComparer : IComparer<CvxPressurePipeRun>
    {
        public Int32 Compare(CvxPressurePipeRun x, CvxPressurePipeRun y)
        {
            string xName = x.Name;
            string yName = y.Name;

            return CvxUtilities.AlphanumericCompare(xName, yName);
        }
    }
}
