using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.Civil.BrileTra.ViewModel;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.BrileTra
{
    public class RehabCommands
    {
        /// <summary>
        /// Asks for a corridor and the names of one of its baselines and of a region on it, makes
        /// that region current and shows its reports in the drawing's rehab palette, which is made
        /// on first use.
        /// </summary>
        [CommandMethod("AeccRehabReports")]
        public void RehabReports()
        {
            Editor ed = AeccApi.CurEditor;
            PromptEntityOptions corridorOptions = new PromptEntityOptions("\nSelect a corridor: ");
            corridorOptions.SetRejectMessage("\nThe object is not a corridor.");
            corridorOptions.AddAllowedClass(typeof(Corridor), true);
            PromptEntityResult corridor = ed.GetEntity(corridorOptions);
            if (corridor.Status != PromptStatus.OK)
                return;
            PromptResult baseline = ed.GetString(new PromptStringOptions("\nBaseline name: ") { AllowSpaces = true });
            if (baseline.Status != PromptStatus.OK)
                return;
            PromptResult region = ed.GetString(new PromptStringOptions("\nRegion name: ") { AllowSpaces = true });
            if (region.Status != PromptStatus.OK)
                return;
            if (!RehabManager.Instance.SetCurrentRegion(corridor.ObjectId, baseline.StringResult, region.StringResult))
            {
                ed.WriteMessage("\nThe corridor has no such region with overlay subassemblies.");
                return;
            }

            Database db = corridor.ObjectId.Database;
            PaletteSet ps = RehabDocsMgr.Instance().GetPaletteSet(db);
            AeccRehabReportUI page = RehabDocsMgr.Instance().GetAeccRehabReportUI(db);
            if (ps == null)
            {
                ps = new PaletteSet("Rehab Reports");
                page = new AeccRehabReportUI();
                ps.Add("Reports", page);
                RehabDocsMgr.Instance().AddOrUpdate(db, ps, page);
            }
            // Shown before the reload, as RehabDocsMgr does, so the section canvas fits its shown size.
            ps.Visible = true;
            page.UIReloadAfterChangeRegion();
        }
    }
}
