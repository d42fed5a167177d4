// Stand-in for the host CAD program's API: a drawing's context collections; the annotation scale list starts with the usual scales.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class ObjectContextManager
    {
        private readonly Dictionary<string, ObjectContextCollection> collections = new Dictionary<string, ObjectContextCollection>();

        internal ObjectContextManager()
        {
            var scales = new ObjectContextCollection("ACDB_ANNOTATIONSCALES");
            // Every manager starts with these twelve scales, with 1:1 current; in AutoCAD the
            // scale list comes from the drawing itself.
            foreach (var (name, paper, drawing) in new[]
            {
                ("1:1", 1.0, 1.0), ("1:2", 1.0, 2.0), ("1:5", 1.0, 5.0), ("1:10", 1.0, 10.0), ("1:20", 1.0, 20.0),
                ("1:50", 1.0, 50.0), ("1:100", 1.0, 100.0), ("1:200", 1.0, 200.0), ("1:500", 1.0, 500.0),
                ("1:1000", 1.0, 1000.0), ("2:1", 2.0, 1.0), ("10:1", 10.0, 1.0),
            })
            {
                scales.AddContext(new AnnotationScale { Name = name, PaperUnits = paper, DrawingUnits = drawing });
            }
            collections.Add(scales.Name, scales);
        }

        public ObjectContextCollection GetContextCollection(string collectionName)
            => collections.TryGetValue(collectionName, out var c) ? c : null;
    }
}
