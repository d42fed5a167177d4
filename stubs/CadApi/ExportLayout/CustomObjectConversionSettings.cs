// Stand-in for the host CAD program's API: options of the layout export engine for custom objects.
namespace Autodesk.AutoCAD.ExportLayout
{
    public class CustomObjectConversionSettings
    {
        /// <summary>Single-line texts come out as MText.</summary>
        public bool TreatTextAsMText { get; set; }

        /// <summary>Each converted object is to keep its source object's handle.</summary>
        public bool AppendOriginalEntityHandle { get; set; }
    }
}
