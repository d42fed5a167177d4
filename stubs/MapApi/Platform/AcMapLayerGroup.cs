// Stand-in for the host GIS layer's API: a layer group of a map in the drawing.
using OSGeo.MapGuide;

namespace Autodesk.Gis.Map.Platform
{
    public class AcMapLayerGroup : MgLayerGroup
    {
        public AcMapLayerGroup(string name) : base(name)
        {
        }
    }
}
