// Stand-in for the civil layer: the points and shapes an applied assembly drew at its station, by code.
using System;
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class AppliedAssembly
    {
        public CalculatedPointCollection GetPointsByCode(string code)
        {
            var result = new CalculatedPointCollection();
            foreach (var sub in GetAppliedSubassemblies())
                result.AddRange(sub.Points.Where(p => p.CorridorCodes.Contains(code)));
            return result;
        }

        /// <summary>The shapes of the code.</summary>
        public CalculatedShapeCollection get_ShapesByCode(string code) => ShapesWhere(s => s.CorridorCodes.Contains(code));

        private CalculatedShapeCollection ShapesWhere(Func<CalculatedShape, bool> test)
        {
            var result = new CalculatedShapeCollection();
            foreach (var applied in GetAppliedSubassemblies())
                result.AddRange(applied.Shapes.Where(test));
            return result;
        }
    }
}
