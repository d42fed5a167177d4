// Stand-in for the host CAD program's API: the direction of an MText's first line (its rotation as a vector in its plane).
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class MText
    {
        /// <summary>The text's x direction; setting it sets the rotation.</summary>
        public Vector3d Direction
        {
            get => new Vector3d(Math.Cos(Rotation), Math.Sin(Rotation), 0.0);
            set => Rotation = Math.Atan2(value.Y, value.X);
        }
    }
}
