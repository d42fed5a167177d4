// Stand-in for the host CAD program's API: an annotation scale (paper units to drawing units).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class AnnotationScale : ObjectContext
    {
        public AnnotationScale()
        {
            CollectionName = "ACDB_ANNOTATIONSCALES";
        }

        public double PaperUnits { get; set; } = 1;
        public double DrawingUnits { get; set; } = 1;

        /// <summary>Paper units per drawing unit: 1:50 gives 0.02.</summary>
        public double Scale => DrawingUnits == 0 ? 0 : PaperUnits / DrawingUnits;
    }
}
