// Stand-in for the host CAD program's API: options of a real-number prompt.
using System.Globalization;

namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptDoubleOptions : PromptNumericalOptions
    {
        public PromptDoubleOptions(string message) : base(message) { }

        public PromptDoubleOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public double DefaultValue { get; set; }

        internal override string DefaultText => UseDefaultValue ? DefaultValue.ToString("0.####", CultureInfo.InvariantCulture) : null;
    }
}
