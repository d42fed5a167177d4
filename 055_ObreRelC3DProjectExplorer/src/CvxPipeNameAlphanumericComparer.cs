/*
 * Orders pipes by PipeName, using the shared alphanumeric string comparison in CvxUtilities.
 */
using System;
using System.Collections.Generic;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxPipeNameAlphanumericComparer : IComparer<CvxPipe>
    {
        public Int32 Compare(CvxPipe x, CvxPipe y)
        {
            string xName = x.PipeName;
            string yName = y.PipeName;

            return CvxUtilities.AlphanumericCompare(xName, yName);
        }
    }
}
