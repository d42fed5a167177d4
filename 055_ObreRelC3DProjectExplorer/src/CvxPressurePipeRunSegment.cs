using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// One straight piece of a pressure pipe along a pipe run, in run stations and centreline
    /// elevations. A pipe with cut lengths or a vertical curve gives several segments; the
    /// pressure view draws each as a band of the pipe's outer radius.
    /// </summary>
    internal class CvxPressurePipeRunSegment : IDisposable
    {
        #region Miscellaneous ======================================================================

        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                PipeId = ObjectId.Null;
            }

            disposed = true;
        }

        #endregion

        #region Public properties ==================================================================

        internal ObjectId PipeId { get; private set; }

        /// <summary>
        /// Position of the segment within its pipe, counted from the pipe start.
        /// </summary>
        internal int SegmentIndex { get; private set; }

        internal double StartStation { get; set; }
        internal double EndStation { get; set; }
        internal double StartCenterlineElevation { get; set; }
        internal double EndCenterlineElevation { get; set; }
        internal double InnerPipeRadius { get; set; }
        internal double OuterPipeRadius { get; set; }

        /// <summary>
        /// NaN for a straight pipe; the radius of the vertical curve the segment belongs to
        /// otherwise.
        /// </summary>
        internal double VerticalRadius { get; set; }

        /// <summary>
        /// Horizontal length along the run.
        /// </summary>
        internal double Length => EndStation - StartStation;

        /// <summary>
        /// Rise over run of the centreline; NaN for a segment of no length.
        /// </summary>
        internal double Slope => Length == 0 ? double.NaN : (EndCenterlineElevation - StartCenterlineElevation) / Length;

        /// <summary>
        /// Top of the pipe wall at the higher end.
        /// </summary>
        internal double MaximumElevation => Math.Max(StartCenterlineElevation, EndCenterlineElevation) + OuterPipeRadius;

        /// <summary>
        /// Bottom of the pipe wall at the lower end.
        /// </summary>
        internal double MinimumElevation => Math.Min(StartCenterlineElevation, EndCenterlineElevation) - OuterPipeRadius;

        #endregion

        #region Constructor ========================================================================

        internal CvxPressurePipeRunSegment(ObjectId pipeId, int segmentIndex)
        {
            PipeId = pipeId;
            SegmentIndex = segmentIndex;
            StartStation = double.NaN;
            EndStation = double.NaN;
            StartCenterlineElevation = double.NaN;
            EndCenterlineElevation = double.NaN;
            InnerPipeRadius = 0;
            OuterPipeRadius = 0;
            VerticalRadius = double.NaN;
        }

        #endregion
    }
}
