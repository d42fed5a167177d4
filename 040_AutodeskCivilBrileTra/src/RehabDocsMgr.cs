/*
 * Keeps one RehabDocInfo per open drawing database in a lazily created singleton. Static document
 * event handlers keep each drawing's rehab report palette in step with the active document.
 * Deactivation hides the palette. Activation first hands the database to RehabManager, then shows
 * and reloads a hidden palette marked Show. Destruction drops the entry and hides the palette. The
 * static ResponsePaletteStatusChange flag is lowered around each of these Visible changes and
 * raised again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil.BrileTra.ViewModel;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.BrileTra.View;


namespace Autodesk.Civil.BrileTra
{
    class RehabDocsMgr
    {
        /// <summary>
        /// Created on the first call to Instance; the same object serves every later call.
        /// </summary>
        private static RehabDocsMgr g_mgr = null;
        private RehabDocsMgr() { }

        /// <summary>
        /// Keyed by Database, so entries are looked up by the drawing's database object, not by
        /// Document.
        /// </summary>
        Dictionary<Database, RehabDocInfo> _dictDoc2PS = new Dictionary<Database, RehabDocInfo>();

        public static RehabDocsMgr Instance()
        {
            if(g_mgr == null )
            {
                g_mgr = new RehabDocsMgr();
            }

            return g_mgr;
        }

        public bool Contains(Database doc)
        {
            return _dictDoc2PS.Keys.Contains(doc);
        }

        /// <summary>
        /// Returns null for a null database or for one with no entry.
        /// </summary>
        public RehabDocInfo GetRehabDocInfo(Database doc)
        {
            if (doc == null)
                return null;

            RehabDocInfo docInfo = null;
            if(_dictDoc2PS.Keys.Contains(doc))
            { 
                docInfo = _dictDoc2PS[doc];
            }

            return docInfo;
        }

        /// <summary>
        /// Returns true only when a new entry is created. An existing entry gets its palette, UI
        /// and Show flag replaced but keeps the RehabReportDatabase built when it was first added,
        /// and this update path also sets ResponsePaletteStatusChange to true.
        /// </summary>
        public bool AddOrUpdate(Database db, PaletteSet ps, AeccRehabReportUI page, bool show = true)
        {
            bool isAdded = false;

            if (!_dictDoc2PS.Keys.Contains(db))
            {
                _dictDoc2PS.Add(db, new RehabDocInfo(db, ps, page, show));
                isAdded = true;
            }
            else
            {
                RehabDocInfo info = _dictDoc2PS[db];
                info.PaletteSet = ps;
                info.RehabReportUI = page;
                info.Show = show;
                ResponsePaletteStatusChange = true;
            }

            return isAdded;
        }

        /// <summary>
        /// Registers a drawing with no palette, no UI and Show false; an existing entry is left
        /// untouched and false is returned.
        /// </summary>
        public bool Add(Database db)
        {
            bool isAdded = false;
            if (!_dictDoc2PS.Keys.Contains(db))
            {
                _dictDoc2PS.Add(db, new RehabDocInfo(db, null, null, false));
                isAdded = true;
            }

            return isAdded;
        }

        public bool Remove(Database db)
        {
            if (_dictDoc2PS.Keys.Contains(db))
            {
                _dictDoc2PS.Remove(db);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The entry is removed before hiding, using the info fetched beforehand, so the palette
        /// can still be hidden once the map no longer holds it.
        /// </summary>
        public static void DocumentManager_DocumentToBeDestroyed
            (object sender, DocumentCollectionEventArgs e)
        {
            Document doc = e.Document;
            if (doc == null)
                return;

            Database database = doc.Database;
            if (database == null)
                return;

            RehabDocsMgr _reportDocsMgr = RehabDocsMgr.Instance();
            if (_reportDocsMgr.Contains(database))
            {
                RehabDocInfo info = RehabDocsMgr.Instance().GetRehabDocInfo(database);
                if (info == null)
                    return;

                //1. remove the Document and its Related PaletteSet @ReportDocMgr
                _reportDocsMgr.Remove(database);
                // The flag is false only while Visible is set here, then true again.
                ResponsePaletteStatusChange = false;
                if (info.PaletteSet != null)
                    info.PaletteSet.Visible = false;
                ResponsePaletteStatusChange = true;
            }
        }

        /// <summary>
        /// Null for a null or unregistered database, and also when the entry has no palette yet, as
        /// after Add.
        /// </summary>
        internal PaletteSet GetPaletteSet(Database db)
        {
            if (db == null)
                return null;

            PaletteSet ps = null;
            if (_dictDoc2PS.Keys.Contains(db))
            {
                ps = _dictDoc2PS[db].PaletteSet;
            }
            return ps;
        }

        /// <summary>
        /// 尝试获取AeccRehabReportUI
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        internal AeccRehabReportUI GetAeccRehabReportUI(Database db)
        {
            if (db == null)
                return null;

            if (_dictDoc2PS.Keys.Contains(db))
            {
                return _dictDoc2PS[db].RehabReportUI;
            }

            return null;
        }

        /// <summary>
        /// Hides the palette of the document being left; registered entries without a palette are
        /// skipped.
        /// </summary>
        public static void DocumentManager_DocumentToBeDeactivated
            (object sender, DocumentCollectionEventArgs e)
        {
            if(e.Document == null)
                return;

            if(Instance().Contains(e.Document.Database))
            {
                PaletteSet bePS = Instance().GetPaletteSet(e.Document.Database);
                if(bePS == null )
                {
                    return;
                }
                ResponsePaletteStatusChange = false;
                bePS.Visible = false;
                ResponsePaletteStatusChange = true;
            }
        }

        /// <summary>
        /// Set to false just before the handlers assign a palette's Visible and back to true just
        /// after, so anything reading it during that assignment sees false.
        /// </summary>
        public static bool ResponsePaletteStatusChange { get; set; }

        /// <summary>
        /// RehabManager is told about the activated database for every document, registered or not,
        /// before the palette lookup.
        /// </summary>
        public static void DocumentManager_DocumentActivated
           (object sender, DocumentCollectionEventArgs e)
        {
            if (e.Document == null)
                return;

            //1. try to set current corridor in current document

            RehabManager.Instance.TryToSetCurrentDatabaseOnDocActivated(e.Document.Database);


            //2. try to get the rehab info for the document
            if(Instance().Contains( e.Document.Database))
            {
                RehabDocInfo info = RehabDocsMgr.Instance().GetRehabDocInfo(e.Document.Database);
                if (info == null)
                    return;

                //try to display the related PaletteSet
                ResponsePaletteStatusChange = false;
                // All four conditions must hold: palette and UI exist, the palette is hidden, and
                // Show is true. Only then is the palette shown and the UI reloaded through
                // UIReloadAfterChangeRegion.
                if (info.PaletteSet != null &&
                    info.RehabReportUI != null &&
                    !info.PaletteSet.Visible &&
                    info.Show)
                {
                    info.PaletteSet.Visible = info.Show;
                    info.RehabReportUI.UIReloadAfterChangeRegion();
                }
                ResponsePaletteStatusChange = true;
            }
        }
    }

    /// <summary>
    /// Per-drawing record: palette set, report UI and Show flag can be replaced, while the
    /// RehabReportDatabase is created once in the constructor and exposed read-only.
    /// </summary>
    public class RehabDocInfo
    {
        private PaletteSet _ps;
        private AeccRehabReportUI _rehabReportUI;
        private bool _show;
        private RehabReportDatabase _rehabReportDatabase;
        private Database _db;
        public RehabDocInfo(Database db, PaletteSet ps, AeccRehabReportUI rehabReportUI, bool show = true)
        {
            // A null database throws ArgumentNullException, so every entry in the manager has a
            // database.
            if (db == null)
                throw new ArgumentNullException();

            _ps = ps;
            _rehabReportUI = rehabReportUI;
            _show = show;
            _db = db;
            _rehabReportDatabase = new RehabReportDatabase(db);

        }

        public PaletteSet PaletteSet
        {
            get
            {
                return _ps;
            }

            set
            {
                _ps = value;
            }
        }

        public AeccRehabReportUI RehabReportUI
        {
            get
            {
                return _rehabReportUI;
            }

            set
            {
                _rehabReportUI = value;
            }

        }

        public bool Show
        {
            get
            {
                return _show;
            }

            set
            {
                _show = value;
            }
        }

        public RehabReportDatabase RehabReportDatabase
        {
            get
            {
                return _rehabReportDatabase;
            }
        }
    }
}
