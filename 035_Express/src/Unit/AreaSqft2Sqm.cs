namespace Express
{
    /// <summary>A flow area: EngValue is kept in US customary units (sqft); Value is shown in the units chosen (sqft or sqm).</summary>
    public struct AreaSqft2Sqm
    {
        public float EngValue;

        /// <summary>Multiplier from the US customary value to the shown value.</summary>
        public static float Factor => UnitConvertersManager.IsSI ? 0.09290304f : 1f;

        /// <summary>Name of the shown unit.</summary>
        public static string Unit => UnitConvertersManager.IsSI ? "sqm" : "sqft";

        public float Value
        {
            get { return EngValue * Factor; }
            set { EngValue = value / Factor; }
        }

        public override string ToString() => Value.ToString();
    }
}
