// Stand-in for the host CAD program's API: the hyperlinks of an entity.
using System.Collections.ObjectModel;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class HyperLinkCollection : Collection<HyperLink>
    {
        public HyperLinkCollection() { }
    }
}
