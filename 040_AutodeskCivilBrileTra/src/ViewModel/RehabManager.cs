/*
 * Keeps one lazily created instance that points at the rehab report database of the drawing in
 * use. The corridor, baseline and region it exposes are read from that database's public fields on
 * every access, and they are null whenever no database is set. Selecting a region by corridor ID
 * or by test index first resolves the database and then delegates the lookup to it. Refresh
 * rebuilds a modified corridor and then restores the same baseline and region by name.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>
    /// use to get current active doc
    /// </summary>
    public class RehabManager
    {
        /// <summary>
        /// Created on the first read of Instance and reused afterwards; the constructor is private,
        /// so no other instance can be made.
        /// </summary>
        private static RehabManager _instance;

        /// <summary>
        /// Null when the last lookup found no document entry, and every current property then
        /// returns null.
        /// </summary>
        private RehabReportDatabase _currentDb;

        public int CurrentBaselineIndex = 0;
        public bool IsRefreshing = false;

        private RehabReportCorridor _currentCorridor
        {
            get
            {
                if (_currentDb!=null)
                {
                    return _currentDb._currentCorridor;
                }
                return null;
            }
        }

        private RehabReportBaseline _currentBaseline
        {
            get
            {
                if (_currentDb != null)
                {
                    return _currentDb._currentBaseline;
                }
                return null;
            }
        }

        private RehabReportRegion _currentRegionHasRehab
        {
            get
            {
                if (_currentDb != null)
                {
                    return _currentDb._currentRegionHasRehab;
                }
                return null;
            }
        }

        public static RehabManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new RehabManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Unlike SetCurrentDatabase, this never registers a drawing, so activating a document with
        /// no entry clears the current database instead of building one.
        /// </summary>
        internal void TryToSetCurrentDatabaseOnDocActivated(Database db)
        {
            if (null == db)
            {
                throw new ArgumentNullException();
            }

            RehabDocInfo info = RehabDocsMgr.Instance().GetRehabDocInfo(db);

            if (info == null)
            {
                _currentDb = null;
                return;
            }
            else
            {
                _currentDb = info.RehabReportDatabase;
            }
        }

        /// <summary>
        /// When no entry exists it adds one and looks it up again; the last line expects that
        /// second lookup to return an entry.
        /// </summary>
        public void SetCurrentDatabase(Database db)
        {            
            if (null == db)
            {
                throw new ArgumentNullException();
            }

            RehabDocInfo info = RehabDocsMgr.Instance().GetRehabDocInfo(db);
            if (info == null)
            {
                RehabDocsMgr.Instance().Add(db);

                info = RehabDocsMgr.Instance().GetRehabDocInfo(db);
            }

            _currentDb = info.RehabReportDatabase;
        }

        public void SetCurrentRegionForTest(int regionIndex)
        {            
            // Switches to the database of the current drawing before asking it for a region by
            // index.
            RehabManager.Instance.SetCurrentDatabase(AeccApi.CurDatabase);
            if (_currentDb != null)
            {
                _currentDb.SetCurrentRegionForTest(regionIndex);
            }
        }
        public bool SetCurrentRegion(ObjectId corridorId, string baselineName, string regionName)
        {
            // The database is taken from the corridor ID itself, so selecting a region in another
            // open drawing switches the current database too; a null database throws there, and
            // false means the database found no region.
            SetCurrentDatabase(corridorId.Database);
            return _currentDb!=null&&_currentDb.SetCurrentRegion(corridorId, baselineName, regionName);
        }

        public void SetCurrentRegionByName(string regionName)
        {
            // Does nothing unless a corridor and a baseline are already current, and the name is
            // looked up only inside the current baseline.
            if (_currentDb != null&&_currentBaseline!=null&&_currentCorridor!=null)
            {
                _currentDb.SetCurrentRegionByName(regionName);
            }
        }
              
        public RehabReportRegion CurrentRegionHasRehab
        {
            get
            {
                return _currentRegionHasRehab;
            }
        }

        public RehabReportDatabase CurrentRehabDB
        {
            get
            {
                return _currentDb;
            }
        }

        public RehabReportBaseline CurrentBaseline
        {
            get
            {
                return _currentBaseline;
            }
        }

        public RehabReportCorridor CurrentCorridor
        {
            get
            {
                return _currentCorridor;
            }
        }

        private RehabManager()
        { }

        internal void Refresh()
        {
            // Acts only when all three selections exist and the corridor ID is still valid.
            if (this._currentCorridor != null && this._currentBaseline!=null&&this._currentRegionHasRehab!=null)
            {
                if (this._currentCorridor.CorridorId.ValidAndNotEased())
                {
                    // Names are captured before the corridor refresh because a rebuild replaces
                    // the baseline and region objects, so the selection has to be found again by
                    // name.
                    string baselineName = _currentBaseline.Name;
                    string regionName = _currentRegionHasRehab.Name;
                    this._currentCorridor.Refresh();
                    SetCurrentRegion(_currentCorridor.CorridorId, baselineName, regionName);
                }
            }
        }

        private void ClearCurrent()
        {
        }
    }
}
