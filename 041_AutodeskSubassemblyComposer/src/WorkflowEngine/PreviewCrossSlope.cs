/*
 * Holds one cross segment's slope for the preview. Each setter stores its value and then calls
 * NotifyPropertyChanged, even when the value is unchanged, so bound views refresh. The
 * XmlAttribute marks make each value an attribute of the slope's element when the preview data is
 * serialized.
 */
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// One cross segment's slope as set for the preview.
    /// </summary>
    public class PreviewCrossSlope : PropertyChangedBase, ICrossSlope
    {
        private CrossSegmentType _crossSegmentType;
        private double _slope;
        private bool _isDefined;

        /// <summary>
        /// The segment this slope belongs to; GetSlopeAt in the superelevation data finds a slope
        /// by this value.
        /// </summary>
        [XmlAttribute]
        public CrossSegmentType CrossSegmentType
        {
            get { return _crossSegmentType; }
            set { _crossSegmentType = value; this.NotifyPropertyChanged(p => p.CrossSegmentType); }
        }

        [XmlAttribute]
        public double Slope
        {
            get { return _slope; }
            set { _slope = value; this.NotifyPropertyChanged(p => p.Slope); }
        }

        [XmlAttribute]
        public bool IsDefined
        {
            get { return _isDefined; }
            set { _isDefined = value; this.NotifyPropertyChanged(p => p.IsDefined); }
        }
    }
}
