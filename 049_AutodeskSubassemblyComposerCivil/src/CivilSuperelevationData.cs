/*
 * Builds one CivilCrossSlope for every segment type that the workflow engine lists under
 * CrossSegmentType.All, and hands them out by type. The constructor fills the list once and
 * nothing changes it afterwards, so GetSlopeAt does a linear search over a fixed set.
 */
using System.Collections.ObjectModel;
using Autodesk.Civil;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    /// <summary>
    /// Provides the cross slopes of the superelevation segments through the Civil API.
    /// </summary>
    internal class CivilSuperelevationData : ISuperelevationData
    {
        Collection<CivilCrossSlope> _crossSlopes = new Collection<CivilCrossSlope>();

        public CivilSuperelevationData()
        {
            InitializeDefaultValues();
        }

        public ICrossSlope GetSlopeAt(CrossSegmentType segmentToFind)
        {
            foreach (var cs in _crossSlopes)
            {
                if (cs.CrossSegmentType == segmentToFind)
                    return cs;
            }
            // Reached when no stored slope has the requested type, for example a type that is not
            // listed under All.
            throw new System.ArgumentOutOfRangeException(string.Format("{0} is not recognized", segmentToFind.ToString()));
        }

        void InitializeDefaultValues()
        {
            _crossSlopes = new Collection<CivilCrossSlope>();
            foreach (var p in WorkflowEngine.CrossSegmentTypeExtension.GetAvailableSegmentTypes(CrossSegmentType.All))
            {
                var neItem = new CivilCrossSlope(p);
                _crossSlopes.Add(neItem);
            }
        }
    }
}
