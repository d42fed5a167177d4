/*
 * Wraps a PreviewCrossSlope for binding. IsDefined passes straight through, the segment type is
 * shown by its display name, and Slope converts between the stored double and Grade text.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    internal class CrossSlopeViewModel
    {
        public CrossSlopeViewModel(PreviewCrossSlope crossSlope)
        {
            _crossSlope = crossSlope;
        }

        public string CrossSegmentType
        {
            get { return _crossSlope.CrossSegmentType.GetDisplayName(); }
        }

        public string Slope
        {
            get { return Grade.FormatAsString((Grade)_crossSlope.Slope); }
            // The text is parsed before it is assigned, so if Grade.Parse throws, the stored slope
            // stays unchanged.
            set { _crossSlope.Slope = (double)Grade.Parse(value, null); }
        }

        public bool IsDefined
        {
            get { return _crossSlope.IsDefined; }
            set { _crossSlope.IsDefined = value; }
        }

        private PreviewCrossSlope _crossSlope;
    }
}
