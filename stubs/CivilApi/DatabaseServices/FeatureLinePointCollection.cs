// Stand-in for the civil layer: the points of a corridor feature line, in station order.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class FeatureLinePointCollection : ReadOnlyCollection<FeatureLinePoint>, System.IDisposable
    {
        internal FeatureLinePointCollection(IList<FeatureLinePoint> points) : base(points) { }

        public void Dispose() { }
    }
}
