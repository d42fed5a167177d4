// Stand-in for the presentation core's font family: a family known by its name.
namespace System.Windows.Media
{
    public class FontFamily
    {
        public FontFamily(string familyName)
        {
            Source = familyName;
        }

        public string Source { get; }

        public override string ToString() => Source;
    }
}
