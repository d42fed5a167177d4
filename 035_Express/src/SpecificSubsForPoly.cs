namespace Express
{
    /// <summary>Values of IDF coefficients as written to the IDF file.</summary>
    internal static class SpecificSubsForPoly
    {
        /// <summary>A D, E or F coefficient as written; these carry no unit, so the value is written as kept.</summary>
        public static float GetIntensityValueByPoly(ref float value)
        {
            return value;
        }
    }
}
