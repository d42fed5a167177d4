// Stand-in for the civil layer: all the points, links and shapes an applied assembly drew at its station, and its links and shapes by code.
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class AppliedAssembly
    {
        public CalculatedPointCollection Points
        {
            get
            {
                var result = new CalculatedPointCollection();
                foreach (var sub in GetAppliedSubassemblies())
                    result.AddRange(sub.Points);
                return result;
            }
        }

        public CalculatedLinkCollection Links
        {
            get
            {
                var result = new CalculatedLinkCollection();
                foreach (var sub in GetAppliedSubassemblies())
                    result.AddRange(sub.Links);
                return result;
            }
        }

        /// <summary>The shapes of every subassembly, in subassembly order.</summary>
        public CalculatedShapeCollection Shapes => ShapesWhere(s => true);

        public CalculatedLinkCollection GetLinksByCode(string code)
        {
            var result = new CalculatedLinkCollection();
            result.AddRange(Links.Where(l => l.CorridorCodes.Contains(code)));
            return result;
        }

        public CalculatedShapeCollection GetShapesByCode(string code) => get_ShapesByCode(code);
    }
}
