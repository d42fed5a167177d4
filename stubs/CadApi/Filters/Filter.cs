// Stand-in for the host CAD program's API: the base of drawing filters (spatial and layer filters on block inserts).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DatabaseServices.Filters
{
    public abstract class Filter : DBObject
    {
        protected Filter() { }
    }
}
