/*
 * Keeps a per-drawing record of a palette set, its data-grid page and a show flag, and handles
 * AutoCAD document-collection events so each drawing's palette appears only while that drawing is
 * active. A single lazily created instance holds the dictionary, and the static handlers reach it
 * through Instance(). Around every visibility change made here, the static
 * ForceChangePaletteStatus flag is set to true and then back to false. On activation the stored
 * Show state is restored and the grid refreshed. On deactivation the palette is hidden and its
 * transient graphics cleared. On destruction the entry is removed and the palette hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Windows;

namespace AeccTraverseEditor
{
    public class TraverseDocsMgr
    {
        /// <summary>
        /// Entries are created only by Add and dropped only by Remove, which the destroy handler
        /// calls when a drawing closes.
        /// </summary>
        Dictionary<Document, TraverseInfo> _dictDoc2PS = new Dictionary<Document, TraverseInfo>();

        private static TraverseDocsMgr g_mgr;

        /// <summary>
        /// Creates the shared instance on the first call and returns that same object afterwards.
        /// The check has no lock around it.
        /// </summary>
        public static TraverseDocsMgr Instance()
        {
            if (g_mgr == null)
            {
                g_mgr = new TraverseDocsMgr();
            }

            return g_mgr;
        }

        /// <summary>
        /// The constructor is public, so a separately constructed manager would have its own empty
        /// dictionary, invisible to the static event handlers.
        /// </summary>
        public TraverseDocsMgr()
        {

        }

        /// <summary>
        /// Is true only for the span of a visibility change made by the handlers below, marking
        /// that change as coming from this class.
        /// </summary>
        public static Boolean ForceChangePaletteStatus { get; set; }


        public static void DocumentManager_DocumentActivated(
           object sender,
           DocumentCollectionEventArgs e)
        {
            if (e.Document != null)
            {
                if (Instance().Contains(e.Document))
                {
                    TraverseInfo info = Instance().GetTraverseInfo(e.Document);

                    ForceChangePaletteStatus = true;
                    // Applies the saved Show flag rather than plain true, so a palette the user
                    // had hidden for this drawing stays hidden.
                    info.PaletteSet.Visible = info.Show;
                    ForceChangePaletteStatus = false;

                    info.DataGridPage.RefreshTraverse();
                }
            }
        }


        public static void DocumentManager_DocumentToBeDeactivated(
            object sender,
            DocumentCollectionEventArgs e)
        {
            if (Instance().Contains(e.Document))
            {
                PaletteSet ps = Instance().GetPaletteSet(e.Document);

                ForceChangePaletteStatus = true;
                ps.Visible = false;
                ForceChangePaletteStatus = false;

                DataGridPage page = Instance().GetDataGridPage(e.Document);

                // Clears the transient graphics drawn for this drawing before another drawing
                // becomes active.
                page.m_TraverseSideMgr.TransientDrawer.Clear();
            }
        }


        public static void DocumentManager_DocumentToBeDestroyed(
            object sender,
            DocumentCollectionEventArgs e)
        {
            Document doc = e.Document;
            TraverseDocsMgr mgr = Instance();
            if (mgr.Contains(doc))
            {
                // The info is read before Remove because after removal the lookup would return
                // null.
                TraverseInfo info = Instance().GetTraverseInfo(e.Document);
                mgr.Remove(doc);

                ForceChangePaletteStatus = true;
                info.PaletteSet.Visible = false;
                ForceChangePaletteStatus = false;
            }
        }

        public Boolean Contains(Document doc)
        {
            return _dictDoc2PS.Keys.Contains(doc);
        }


        /// <summary>
        /// Returns null both for a null document and for a drawing that was never added.
        /// </summary>
        public TraverseInfo GetTraverseInfo(Document doc)
        {
            if (doc == null)
                return null;

            TraverseInfo info = null;

            if (_dictDoc2PS.Keys.Contains(doc))
            {
                info = _dictDoc2PS[doc];
            }

            return info;
        }


        public PaletteSet GetPaletteSet(Document doc)
        {
            if (doc == null)
                return null;

            PaletteSet ps = null;

            if (_dictDoc2PS.Keys.Contains(doc))
            {
                ps = _dictDoc2PS[doc].PaletteSet;
            }

            return ps;
        }


        public DataGridPage GetDataGridPage(Document doc)
        {
            if (doc == null)
                return null;

            DataGridPage page = null;

            if (_dictDoc2PS.Keys.Contains(doc))
            {
                page = _dictDoc2PS[doc].DataGridPage;
            }

            return page;
        }


        /// <summary>
        /// On a duplicate drawing this returns false and leaves the existing entry unchanged. The
        /// show flag defaults to true.
        /// </summary>
        public Boolean Add(Document doc, PaletteSet ps, DataGridPage page, Boolean show = true)
        {
            if (!_dictDoc2PS.Keys.Contains(doc))
            {
                _dictDoc2PS.Add(doc, new TraverseInfo(ps, page, show));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only if an entry existed and was removed.
        /// </summary>
        public Boolean Remove(Document doc)
        {
            if (_dictDoc2PS.Keys.Contains(doc))
            {
                TraverseInfo info = _dictDoc2PS[doc];
                _dictDoc2PS.Remove(doc);
                return true;
            }

            return false;
        }
    }
}
