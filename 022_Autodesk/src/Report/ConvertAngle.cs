namespace Report
{
    /// <summary>Angle unit conversion for the text geometry listing.</summary>
    internal static class ConvertAngle
    {
        /// <summary>An angle in radians; mode 1 takes degrees, mode 0 radians.</summary>
        public static double toRadians(double angle, int mode)
        {
            return Geometry.AngleToRadians(angle, mode);
        }
    }
}
