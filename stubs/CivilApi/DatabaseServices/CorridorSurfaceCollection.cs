// Stand-in for the civil layer: the surfaces of a corridor.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class CorridorSurfaceCollection : List<CorridorSurface>
    {
        /// <summary>The corridor holding the surfaces (set by the corridor, not saved).</summary>
        internal Corridor Owner { get; set; }

        public CorridorSurface this[string name] => this.FirstOrDefault(s => s.Name == name);

        /// <summary>Adds a corridor surface of the name, made as a TIN surface of the corridor's drawing.</summary>
        public CorridorSurface Add(string surfaceName)
        {
            var surface = new CorridorSurface { Name = surfaceName, SurfaceId = TinSurface.Create(Owner.Database, surfaceName) };
            Add(surface);
            return surface;
        }
    }
}
