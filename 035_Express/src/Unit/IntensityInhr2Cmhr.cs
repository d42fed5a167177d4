namespace Express
{
    /// <summary>A rainfall intensity: EngValue is kept in US customary units (in/hr); Value is shown in the units chosen (in/hr or cm/hr).</summary>
    public struct IntensityInhr2Cmhr
    {
        public float EngValue;

        /// <summary>Multiplier from the US customary value to the shown value.</summary>
        public static float Factor => UnitConvertersManager.IsSI ? 2.54f : 1f;

        /// <summary>Name of the shown unit.</summary>
        public static string Unit => UnitConvertersManager.IsSI ? "cm/hr" : "in/hr";

        public float Value
        {
            get { return EngValue * Factor; }
            set { EngValue = value / Factor; }
        }

        public override string ToString() => Value.ToString();
    }
}
