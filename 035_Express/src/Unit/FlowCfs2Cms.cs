namespace Express
{
    /// <summary>A flow rate: EngValue is kept in US customary units (cfs); Value is shown in the units chosen (cfs or cms).</summary>
    public struct FlowCfs2Cms
    {
        public float EngValue;

        /// <summary>Multiplier from the US customary value to the shown value.</summary>
        public static float Factor => UnitConvertersManager.IsSI ? 0.02831685f : 1f;

        /// <summary>Name of the shown unit.</summary>
        public static string Unit => UnitConvertersManager.IsSI ? "cms" : "cfs";

        public float Value
        {
            get { return EngValue * Factor; }
            set { EngValue = value / Factor; }
        }

        public override string ToString() => Value.ToString();
    }
}
