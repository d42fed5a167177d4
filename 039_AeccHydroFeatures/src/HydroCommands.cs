using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace AeccHydroFeatures
{
    /// <summary>
    /// The commands that open the part's dialogs. Both dialogs hide themselves around their picks
    /// and the save dialog and show themselves again, so they are shown modeless.
    /// </summary>
    public class HydroCommands
    {
        public const string HydroCommandGroup = "AeccHydroFeatures";

        /// <summary>Opens the HEC-RAS export of an alignment's sample lines.</summary>
        [CommandMethod(HydroCommandGroup, "AeccHecRasExport", CommandFlags.Modal)]
        public static void HecRasExport()
        {
            Application.ShowModelessDialog(new AlignToHECRAS());
        }

        /// <summary>
        /// Opens the basin dialog owned by a stage-storage table, as the table's Define Basin does;
        /// the dialog writes the stages into the table and shows it when a basin is defined.
        /// </summary>
        [CommandMethod(HydroCommandGroup, "AeccDefineBasins", CommandFlags.Modal)]
        public static void DefineBasins()
        {
            Application.ShowModelessDialog(new AeccVbFormDefineBasins { Owner = new AeccStagedStorage() });
        }
    }
}
