namespace Express
{
    /// <summary>A length: EngValue is kept in US customary units (ft); Value is shown in the units chosen (ft or m).</summary>
    public struct LengthFt2M
    {
        public float EngValue;

        /// <summary>Multiplier from the US customary value to the shown value.</summary>
        public static float Factor => UnitConvertersManager.IsSI ? 0.3048f : 1f;

        /// <summary>Name of the shown unit.</summary>
        public static string Unit => UnitConvertersManager.IsSI ? "m" : "ft";

        public float Value
        {
            get { return EngValue * Factor; }
            set { EngValue = value / Factor; }
        }

        public override string ToString() => Value.ToString();
    }
}
