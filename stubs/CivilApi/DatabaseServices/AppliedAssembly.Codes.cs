// Stand-in for the civil layer: the points and shapes an applied assembly drew at its station, by code.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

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

        /// <summary>The shapes of the code; each shape's area is that of the polygon its links' points bound.</summary>
        public CalculatedShapeCollection get_ShapesByCode(string code) => ShapesWhere(s => s.CodeNames.Contains(code));

        private CalculatedShapeCollection ShapesWhere(Func<Shape, bool> test)
        {
            var result = new CalculatedShapeCollection();
            foreach (var applied in GetAppliedSubassemblies())
            {
                var sub = (Subassembly)applied.SubassemblyId.GetObject(OpenMode.ForRead);
                foreach (var shape in sub.Shapes.Where(test))
                {
                    var calculated = new CalculatedShape { CorridorId = CorridorId, SubassemblyBelongedTo = applied };
                    calculated.CorridorCodes.AddRange(shape.CodeNames);
                    var outline = new List<Point>();
                    foreach (var link in shape.Links)
                    {
                        int linkIndex = sub.Links.FindIndex(l => l.Index == link.Index);
                        if (linkIndex >= 0 && linkIndex < applied.Links.Count)
                            calculated.CalculatedLinks.Add(applied.Links[linkIndex]);
                        foreach (var p in link.Points)
                            if (outline.Count == 0 || outline[outline.Count - 1].Index != p.Index)
                                outline.Add(p);
                    }
                    if (outline.Count > 1 && outline[0].Index == outline[outline.Count - 1].Index)
                        outline.RemoveAt(outline.Count - 1);
                    double twice = 0.0;
                    for (int i = 0; i < outline.Count; i++)
                    {
                        var a = outline[i];
                        var b = outline[(i + 1) % outline.Count];
                        twice += a.Offset * b.Elevation - b.Offset * a.Elevation;
                    }
                    calculated.Area = Math.Abs(twice) / 2.0;
                    result.Add(calculated);
                }
            }
            return result;
        }
    }
}
