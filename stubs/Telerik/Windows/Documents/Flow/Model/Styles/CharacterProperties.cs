// Stand-in for Telerik's flow documents: the character formatting of runs.
using Telerik.Documents.Common.Model;

namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public class CharacterProperties
    {
        /// <summary>
        /// Telerik's class also has italic, underline and more.
        /// </summary>
        public StyleProperty<ThemableFontFamily> FontFamily { get; } = new StyleProperty<ThemableFontFamily>();
        public StyleProperty<double> FontSize { get; } = new StyleProperty<double>();
        public StyleProperty<ThemableColor> ForegroundColor { get; } = new StyleProperty<ThemableColor>();
        public StyleProperty<bool> IsBold { get; } = new StyleProperty<bool>();
    }
}
