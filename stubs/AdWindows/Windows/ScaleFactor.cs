// Stand-in for the host program's ribbon library: the screen's scale against 96 dots an inch.
namespace Autodesk.Windows
{
    public struct ScaleFactor
    {
        private readonly double value;

        public ScaleFactor(double value)
        {
            this.value = value;
        }

        /// <summary>The primary screen's scale, from its dots an inch.</summary>
        public static ScaleFactor System
        {
            get
            {
                using (var g = global::System.Drawing.Graphics.FromHwnd(global::System.IntPtr.Zero))
                    return new ScaleFactor(g.DpiX / 96.0);
            }
        }

        public double ToDouble() => value;
    }
}
