namespace Express
{
    /// <summary>A volume: EngValue is kept in US customary units (cuft); Value is shown in the units chosen (cuft or cum).</summary>
    public struct VolCuft2Cum
    {
        public float EngValue;

        /// <summary>Multiplier from the US customary value to the shown value.</summary>
        public static float Factor => UnitConvertersManager.IsSI ? 0.02831685f : 1f;

        /// <summary>Name of the shown unit.</summary>
        public static string Unit => UnitConvertersManager.IsSI ? "cum" : "cuft";

        public float Value
        {
            get { return EngValue * Factor; }
            set { EngValue = value / Factor; }
        }

        public override string ToString() => Value.ToString();
    }
}
