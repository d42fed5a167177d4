// Stand-in for the MapGuide platform library: the rectangle that bounds geometry.
namespace OSGeo.MapGuide
{
    public class MgEnvelope
    {
        public MgEnvelope(double minX, double minY, double maxX, double maxY)
        {
            MinX = minX;
            MinY = minY;
            MaxX = maxX;
            MaxY = maxY;
        }

        public double MinX { get; }

        public double MinY { get; }

        public double MaxX { get; }

        public double MaxY { get; }
    }
}
