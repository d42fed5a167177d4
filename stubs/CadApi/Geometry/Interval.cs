// Stand-in for the host CAD program's API: a parameter interval of a curve.
namespace Autodesk.AutoCAD.Geometry
{
    public class Interval : System.IDisposable
    {
        public Interval(double lowerBound, double upperBound, double tolerance)
        {
            LowerBound = lowerBound;
            UpperBound = upperBound;
            Tolerance = tolerance;
        }

        public double LowerBound { get; }
        public double UpperBound { get; }
        public double Tolerance { get; }
        public double Length { get { return UpperBound - LowerBound; } }

        public void Dispose()
        {
        }
    }
}
