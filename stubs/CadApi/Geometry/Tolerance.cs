// Stand-in for the host CAD program's API: geometry tolerances.
namespace Autodesk.AutoCAD.Geometry
{
    public struct Tolerance
    {
        private static Tolerance _global = new Tolerance(1e-12, 1e-10);

        public Tolerance(double equalVector, double equalPoint)
        {
            EqualVector = equalVector;
            EqualPoint = equalPoint;
        }

        public double EqualVector { get; }
        public double EqualPoint { get; }

        public static Tolerance Global
        {
            get { return _global; }
            set { _global = value; }
        }

        public override string ToString()
        {
            return "(" + EqualVector + "," + EqualPoint + ")";
        }
    }
}
