/*
 * Orders pressure pipes by Name, using the shared alphanumeric string comparison in CvxUtilities.
 */
using System;
using System.Collections.Generic;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxPressurePipeNameAlphanumericComparer : IComparer<CvxPressurePipe>
    {
        public Int32 Compare(CvxPressurePipe x, CvxPressurePipe y)
        {
            string xName = x.Name;
            string yName = y.Name;

            return CvxUtilities.AlphanumericCompare(xName, yName);
        }
    }
}
