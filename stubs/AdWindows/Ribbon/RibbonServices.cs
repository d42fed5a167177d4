// Stand-in for the host program's ribbon integration: where the ribbon palette set is found.
using System;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>
    /// The console host shows no ribbon, so there is no ribbon palette set until one is created
    /// with <see cref="CreateRibbonPaletteSet"/>.
    /// </summary>
    public static class RibbonServices
    {
        public static RibbonPaletteSet RibbonPaletteSet { get; private set; }

        public static event EventHandler RibbonPaletteSetCreated;

        public static RibbonPaletteSet CreateRibbonPaletteSet()
        {
            RibbonPaletteSet = new RibbonPaletteSet();
            RibbonPaletteSetCreated?.Invoke(RibbonPaletteSet, EventArgs.Empty);
            return RibbonPaletteSet;
        }
    }
}
