// Stand-in for Telerik's document processing: unit conversions to device-independent pixels (1/96 inch).
namespace Telerik.Windows.Documents.Media
{
    public static class Unit
    {
        public static double CmToDip(double cm) => cm * 96.0 / 2.54;

        public static double PointToDip(double points) => points * 96.0 / 72.0;
    }
}
