namespace AcCivilExpressionUI.AutoCAD
{
    /// <summary>
    /// Keeps a name the native side reads, such as the geometry property name.
    /// </summary>
    internal class StringHolder
    {
        private string mValue;

        public StringHolder(string value)
        {
            mValue = value;
        }

        public string Value
        {
            get { return mValue; }
        }

        public override string ToString()
        {
            return mValue;
        }
    }
}
