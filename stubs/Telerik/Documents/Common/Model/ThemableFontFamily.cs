// Stand-in for Telerik's document processing: a font family as documents keep it.
using System.Windows.Media;

namespace Telerik.Documents.Common.Model
{
    public class ThemableFontFamily
    {
        public ThemableFontFamily(FontFamily fontFamily)
        {
            LocalValue = fontFamily;
        }

        public ThemableFontFamily(string familyName)
            : this(new FontFamily(familyName))
        {
        }

        public FontFamily LocalValue { get; }

        internal string Name => LocalValue?.Source;
    }
}
