using System.Drawing;

namespace Report.My.Resources
{
    /// <summary>The reports' shared images, embedded as PNG files beside this class.</summary>
    internal static class Resources
    {
        internal static Bitmap generic_refresh => Image("generic_refresh");

        /// <summary>An embedded image by name ("Report.My.Resources.NAME.png").</summary>
        internal static Bitmap Image(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("Report.My.Resources." + name + ".png"))
                return stream == null ? null : new Bitmap(stream);
        }
    }
}
