namespace Express
{
    /// <summary>A drainage area: EngValue is kept in US customary units (ac); Value is shown in the units chosen (ac or ha).</summary>
    public struct AreaAc2Ha
    {
        public float EngValue;

        /// <summary>Multiplier from the US customary value to the shown value.</summary>
        public static float Factor => UnitConvertersManager.IsSI ? 0.4046856f : 1f;

        /// <summary>Name of the shown unit.</summary>
        public static string Unit => UnitConvertersManager.IsSI ? "ha" : "ac";

        public float Value
        {
            get { return EngValue * Factor; }
            set { EngValue = value / Factor; }
        }

        public override string ToString() => Value.ToString();
    }
}
