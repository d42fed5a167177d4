// Stand-in for the host CAD program's API: the settings of a section object, per kind of section.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Keeps each setting in a dictionary keyed by the section type, or by type and geometry, as
    /// text; entries never set read as visible, not hidden, and generated from all objects into a
    /// new block.
    /// </summary>
    public class SectionSettings : DBObject
    {
        [DrawingField]
        private Dictionary<string, bool> visibility = new Dictionary<string, bool>();
        [DrawingField]
        private Dictionary<string, bool> hiddenLine = new Dictionary<string, bool>();
        [DrawingField]
        private Dictionary<string, SectionGeneration> generation = new Dictionary<string, SectionGeneration>();
        [DrawingField]
        private Dictionary<string, List<ObjectId>> sources = new Dictionary<string, List<ObjectId>>();

        public SectionSettings() { }

        public SectionType CurrentSectionType { get; set; } = SectionType.LiveSection;

        public void SetSourceObjects(SectionType type, ObjectIdCollection ids)
        {
            var list = new List<ObjectId>();
            foreach (ObjectId id in ids)
                list.Add(id);
            sources[type.ToString()] = list;
        }

        public ObjectIdCollection GetSourceObjects(SectionType type)
            => new ObjectIdCollection(sources.TryGetValue(type.ToString(), out var list) ? list.ToArray() : new ObjectId[0]);

        public void SetVisibility(SectionType type, SectionGeometry geometry, bool visible) => visibility[type + "/" + geometry] = visible;

        public bool Visibility(SectionType type, SectionGeometry geometry) => !visibility.TryGetValue(type + "/" + geometry, out bool v) || v;

        public void SetHiddenLine(SectionType type, SectionGeometry geometry, bool hidden) => hiddenLine[type + "/" + geometry] = hidden;

        public bool HiddenLine(SectionType type, SectionGeometry geometry) => hiddenLine.TryGetValue(type + "/" + geometry, out bool v) && v;

        public void SetGenerationOptions(SectionType type, SectionGeneration options) => generation[type.ToString()] = options;

        public SectionGeneration GenerationOptions(SectionType type)
            => generation.TryGetValue(type.ToString(), out var g) ? g : SectionGeneration.SourceAllObjects | SectionGeneration.DestinationNewBlock;
    }
}
