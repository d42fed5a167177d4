// Stand-in for the host CAD program's API: the manager of transient (not saved) graphics.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Keeps the drawables shown as transient graphics, each with its drawing mode, until they are
    /// erased.
    /// </summary>
    public sealed partial class TransientManager
    {
        private readonly List<KeyValuePair<Drawable, TransientDrawingMode>> transients = new List<KeyValuePair<Drawable, TransientDrawingMode>>();

        private TransientManager() { }

        public static TransientManager CurrentTransientManager { get; } = new TransientManager();

        public bool AddTransient(Drawable drawable, TransientDrawingMode mode, int subDrawingMode, IntegerCollection viewportNumbers)
        {
            if (drawable == null || transients.Any(t => ReferenceEquals(t.Key, drawable)))
                return false;
            transients.Add(new KeyValuePair<Drawable, TransientDrawingMode>(drawable, mode));
            return true;
        }

        /// <summary>Redraws a drawable already shown; there is no screen to redraw here.</summary>
        public void UpdateTransient(Drawable drawable, IntegerCollection viewportNumbers) { }

        public bool EraseTransient(Drawable drawable, IntegerCollection viewportNumbers)
        {
            return transients.RemoveAll(t => ReferenceEquals(t.Key, drawable)) > 0;
        }
    }
}
