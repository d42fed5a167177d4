// Stand-in for the civil layer: a corridor's codes, region lock mode and surfaces.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Corridor
    {
        [DrawingField]
        private CorridorSurfaceCollection surfaces = new CorridorSurfaceCollection();

        public CorridorRegionLockType RegionLockMode { get; set; } = CorridorRegionLockType.Geometry;

        public CorridorSurfaceCollection CorridorSurfaces
        {
            get
            {
                surfaces.Owner = this;
                return surfaces;
            }
        }

        private IEnumerable<AppliedAssembly> Applied() =>
            Baselines.SelectMany(b => b.BaselineRegions).SelectMany(r => r.AppliedAssemblies);

        /// <summary>The codes of the points the applied assemblies drew, each once, in the order first met.</summary>
        public string[] GetPointCodes() => Applied().SelectMany(a => a.Points).SelectMany(p => p.CorridorCodes).Distinct().ToArray();

        public string[] GetLinkCodes() => Applied().SelectMany(a => a.Links).SelectMany(l => l.CorridorCodes).Distinct().ToArray();

        public string[] GetShapeCodes() => Applied().SelectMany(a => a.Shapes).SelectMany(s => s.CorridorCodes).Distinct().ToArray();
    }
}
