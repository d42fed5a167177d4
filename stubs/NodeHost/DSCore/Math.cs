// Stand-in for the visual-programming host's core library: math nodes.
namespace DSCore
{
    public static class Math
    {
        public static double DegreesToRadians(double degrees) => degrees * System.Math.PI / 180.0;

        public static double RadiansToDegrees(double radians) => radians * 180.0 / System.Math.PI;
    }
}
