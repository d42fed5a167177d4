using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AECC.Interop.Land;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Autodesk.AutoCAD.EditorInput;

namespace AeccEarthWorkPlan
{
    public partial class EarthWorkConstructionPlanUI : System.Windows.Forms.Form
    {
        public enum ButtonStatus
        {
            None,
            Clicked,
            Others
        }
        private enum Direction
        {
            Left,
            Right,
            Both
        }
        // Display-class leftover that nothing calls; its captured gridPoints, i, j and volumeSurface exist nowhere.
#if EARTHWORK_UNUSED_DISPLAY_CLASS
        private sealed partial class d
        {
            /// <summary>
            /// Copies each active hide boundary of source whose bounding box overlaps the grid cell
            /// onto volumeSurface, keeping its type, nondestructive flag and mid-ordinate distance.
            /// </summary>
            internal void k(AeccSurface source)
            {
                object lowerLeft = new object();
                object upperRight = new object();
                foreach (AeccSurfaceBoundary boun in source.Boundaries)
                {
                    if (boun.ActiveStatus)
                    {
                        if (boun.Type == AeccBoundaryType.aeccBoundaryHide)
                        {
                            boun.BoundaryEntity.GetBoundingBox(out lowerLeft, out upperRight);
                            var dblLowerLeft = (double[])lowerLeft;
                            var dblUpperRight = (double[])upperRight;
                            // Rectangle overlap test with gridPoints[0] and [1] as the cell's
                            // lower-left corner and [4] and [5] as its upper-right corner. Strict
                            // comparisons skip boxes that only touch a cell edge.
                            if (dblUpperRight[0] > gridPoints[0] && dblUpperRight[1] > gridPoints[1] && dblLowerLeft[0] < gridPoints[4] && dblLowerLeft[1] < gridPoints[5])
                            {
                                string newBoundaryName = boun.Name + "_" + i + j;
                                volumeSurface.Boundaries.Add(boun.BoundaryEntity, newBoundaryName, boun.Type, boun.Nondestructive, boun.MidOrdinateDistance);
                            }
                        }
                    }
                }
            }
        }
#endif
    }
}
