// Stand-in for the civil layer's COM interop: a feature line, wrapping the drawing feature line.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccLandFeatureLine : AeccEntity
    {
        public AeccLandFeatureLine(ObjectId id) : base(id) { }

        private FeatureLine FeatureLine => (FeatureLine)Read();

        public override string Name
        {
            get => FeatureLine.Name;
            set => ((FeatureLine)Write()).Name = value;
        }

        /// <summary>Raises (or, for a negative value, lowers) every point of the feature line.</summary>
        public void RaiseFeatureLine(double RaiseValue)
        {
            var line = (FeatureLine)Write();
            for (int i = 0; i < line.Vertices.Count; i++)
            {
                var p = line.Vertices[i];
                line.Vertices[i] = new Point3d(p.X, p.Y, p.Z + RaiseValue);
            }
        }
    }
}
