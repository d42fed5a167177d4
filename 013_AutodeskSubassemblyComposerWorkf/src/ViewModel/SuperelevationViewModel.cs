/*
 * Wraps superelevation preview data for display. The constructor copies the cross slopes into
 * CrossSlopeViewModel wrappers once, and CrossSlopes exposes that collection; Initialize does
 * nothing.
 */
using System.Collections.ObjectModel;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    /// <summary>
    /// Contains information for the superelevation presentation.
    /// </summary>
    internal class SuperelevationViewModel : ViewModelBase
    {
        private Collection<CrossSlopeViewModel> _crossSlopes;

        public SuperelevationViewModel(PreviewSuperelevationData superelevationPreviewData)
        {
            _crossSlopes = new Collection<CrossSlopeViewModel>();
            foreach (var slope in superelevationPreviewData.CrossSlopes)
            {
                // Slopes whose segment type is All are left out, so the collection holds only
                // slopes of the other segment types.
                if (slope.CrossSegmentType != CrossSegmentType.All)
                {
                    _crossSlopes.Add(new CrossSlopeViewModel(slope));
                }
            }
        }


        public override void Initialize()
        {
        }


        /// <summary>
        /// Collection of cross slopes to report.
        /// </summary>
        public Collection<CrossSlopeViewModel> CrossSlopes
        {
            get
            {
                return _crossSlopes;
            }
        }
    }
}
