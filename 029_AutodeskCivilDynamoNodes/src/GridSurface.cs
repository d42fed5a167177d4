/*
 * Wraps a Civil 3D grid surface for Dynamo, handing the database object and ownership flag to the
 * base surface.
 */
using DynamoServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.AutoCAD.DynamoNodes;

namespace Autodesk.Civil.DynamoNodes
{
    [RegisterForTrace]
    public class GridSurface: Surface
    {
        /// <summary>
        /// This is an as-cast, so the result is null rather than an exception when the wrapped
        /// object is not a grid surface.
        /// </summary>
        internal DatabaseServices.GridSurface TheGridSurface => AcObject as DatabaseServices.GridSurface;

        internal GridSurface(DatabaseServices.GridSurface aeccGridSurface, bool isDynamoOwned): base(aeccGridSurface, isDynamoOwned)
        {
        }

        public override string ToString() { return "GridSurface(Name = " + TheSurface.Name + ")"; }
    }
}
