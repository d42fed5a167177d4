using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// The cross slopes the preview runs with, one per cross segment.
    /// </summary>
    public class PreviewSuperelevationData : PropertyChangedBase, ISuperelevationData
    {
        private readonly ObservableCollection<PreviewCrossSlope> _crossSlopes = new ObservableCollection<PreviewCrossSlope>();

        [XmlArray]
        public ObservableCollection<PreviewCrossSlope> CrossSlopes
        {
            get { return _crossSlopes; }
        }

        /// <summary>
        /// Every segment at -2%, not defined.
        /// </summary>
        public void InitializeDefaultValues()
        {
            _crossSlopes.Clear();
            foreach (var segmentType in CrossSegmentType.None.GetAvailableSegmentTypes())
            {
                _crossSlopes.Add(new PreviewCrossSlope { CrossSegmentType = segmentType, Slope = -0.02, IsDefined = false });
            }
        }

        /// <summary>
        /// The slope of the segment; a segment not listed gives an undefined zero slope.
        /// </summary>
        public ICrossSlope GetSlopeAt(CrossSegmentType segmentToFind)
        {
            var found = _crossSlopes.FirstOrDefault(c => c.CrossSegmentType == segmentToFind);
            return found ?? new PreviewCrossSlope { CrossSegmentType = segmentToFind, Slope = 0.0, IsDefined = false };
        }
    }
}
