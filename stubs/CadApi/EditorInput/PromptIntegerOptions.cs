// Stand-in for the host CAD program's API: options of a whole-number prompt.
using System.Globalization;

namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptIntegerOptions : PromptNumericalOptions
    {
        public PromptIntegerOptions(string message) : base(message) { }

        public PromptIntegerOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public PromptIntegerOptions(string messageAndKeywords, string globalKeywords, int lowerLimit, int upperLimit)
            : base(messageAndKeywords, globalKeywords)
        {
            LowerLimit = lowerLimit;
            UpperLimit = upperLimit;
        }

        public int DefaultValue { get; set; }
        public int LowerLimit { get; set; } = int.MinValue;
        public int UpperLimit { get; set; } = int.MaxValue;

        internal override string DefaultText => UseDefaultValue ? DefaultValue.ToString(CultureInfo.InvariantCulture) : null;
    }
}
