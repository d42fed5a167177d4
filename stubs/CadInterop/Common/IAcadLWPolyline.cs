// Stand-in for the host CAD program's COM interop: a lightweight polyline as the COM interface sees it.

namespace Autodesk.AutoCAD.Interop.Common
{
    public interface IAcadLWPolyline
    {
        bool Closed { get; set; }
        double Area { get; }
        double Elevation { get; set; }
        object Coordinates { get; }
        string Layer { get; set; }
        double GetBulge(int Index);
        void Rotate(object BasePoint, double RotationAngle);
        void Delete();
    }
}
