namespace Express
{
    /// <summary>The unit system shown: US customary or SI. Values are always kept in US customary units.</summary>
    public static class UnitConvertersManager
    {
        public static bool IsSI { get; set; }
    }
}
