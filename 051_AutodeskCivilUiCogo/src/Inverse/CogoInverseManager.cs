/*
 * Keeps one shared store of inverse records for the whole program, split into four lists by kind:
 * point to point, consective, radial and station-offset.
 */
using System.Collections.Generic;

namespace Autodesk.Civil.UiCogo.Inverse
{
    internal class CogoInverseManager
    {
        #region Singleton

        private static CogoInverseManager _mgr;
        /// <summary>
        /// The manager is created on the first read and the same object is returned afterwards, so
        /// every caller sees the same lists.
        /// </summary>
        public static CogoInverseManager Instance
        {
            get
            {
                if (_mgr == null)
                {
                    _mgr = new CogoInverseManager();
                }

                return _mgr;
            }
        }

        #endregion

        /// <summary>
        /// The lists are created with the manager and never replaced, so callers add or remove
        /// records through the returned reference.
        /// </summary>
        private List<CogoInversePoint2Point> _ppInverses = new List<CogoInversePoint2Point>();
        public List<CogoInversePoint2Point> PPInverses => _ppInverses;

        private List<CogoInverseConsective> _consectiveInverses = new List<CogoInverseConsective>();
        public List<CogoInverseConsective> ConsectiveInverses => _consectiveInverses;

        private List<CogoInverseRadial> _radialInverses = new List<CogoInverseRadial>();
        public List<CogoInverseRadial> RadialInverses => _radialInverses;

        private List<CogoInverseStationOffset> _stationOffsetInverses = new List<CogoInverseStationOffset>();
        public List<CogoInverseStationOffset> StationOffsetInverses => _stationOffsetInverses;
    }
}
