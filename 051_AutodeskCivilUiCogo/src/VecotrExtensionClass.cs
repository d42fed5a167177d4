/*
 * Moves vectors between 2D and 3D, setting Z to zero. It also measures the angle from one 2D
 * vector to another counter-clockwise about the Z axis, giving a value in [0, 2π).
 */
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.UiCogo
{
    public static class VecotrExtensionClass
    {
        public static Vector2d ToVector2d(this Vector3d vec3d)
        {
            return new Vector2d(vec3d.X, vec3d.Y);
        }

        public static Vector3d ToVector3d(this Vector2d vec2d)
        {
            return new Vector3d(vec2d.X, vec2d.Y, 0.0);
        }

        public static double GetAngleTo2PI(this Vector2d vecStart, Vector2d vecEnd)
        {
            return vecStart.ToVector3d().GetAngleTo(vecEnd.ToVector3d(), Vector3d.ZAxis);
        }
    }
    
}
