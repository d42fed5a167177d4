// Stand-in for the civil layer: the codes of a corridor point, link or shape.
using System;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class CorridorCodeCollection : List<string>, IDisposable
    {
        public CorridorCodeCollection() { }

        public CorridorCodeCollection(IEnumerable<string> codes) : base(codes) { }

        /// <summary>Releases nothing: the codes are plain strings.</summary>
        public void Dispose() { }
    }
}
