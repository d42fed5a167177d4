namespace Express
{
    /// <summary>A velocity: EngValue is kept in US customary units (ft/s); Value is shown in the units chosen (ft/s or m/s).</summary>
    public struct VelFts2Ms
    {
        public float EngValue;

        /// <summary>Multiplier from the US customary value to the shown value.</summary>
        public static float Factor => UnitConvertersManager.IsSI ? 0.3048f : 1f;

        /// <summary>Name of the shown unit.</summary>
        public static string Unit => UnitConvertersManager.IsSI ? "m/s" : "ft/s";

        public float Value
        {
            get { return EngValue * Factor; }
            set { EngValue = value / Factor; }
        }

        public override string ToString() => Value.ToString();
    }
}
