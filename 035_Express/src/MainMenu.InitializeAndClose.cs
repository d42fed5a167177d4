/*
 * Handles start-up and shut-down of the main menu control. At start-up it sets up Windows common
 * controls, tolerating platforms where the native library or entry point is missing. On close it
 * writes the current design defaults, rainfall tables and precipitation rows to Express.ini. If
 * the open project has unsaved changes, it then asks whether to save, and finally ends the
 * application. When m_bRunningFromC3D is set, the whole shut-down path is skipped and closing is
 * simply allowed.
 */
namespace Express
{
    using Express.My;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic.PowerPacks;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    public partial class MainMenu : UserControl
    {
        /// <summary>
        /// Swallowing just these two exception types lets start-up continue where the native call
        /// cannot be bound; any other exception still propagates.
        /// </summary>
        private void Form_Initialize_Renamed()
        {
            // Systems without comctl32 (Mono on Linux) need no common-controls set-up.
            try
            {
                InitCommonControls();
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        /// <summary>
        /// Returns false only when the user picks Cancel in the save prompt, and true otherwise.
        /// The JIT is told neither to inline nor to optimize this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public bool ReadyToClose()
        {
            bool flag2;
            // The settings file sits directly under the local Express root folder and is rebuilt
            // from scratch on every close that takes the non-C3D path.
            string str = Module1.LocalRootFolderExpress + @"\Express.ini";
            // With this flag set, nothing is written, no prompt is shown and the application is
            // not ended here; the method just reports that closing may go on.
            if (m_bRunningFromC3D)
            {
                flag2 = true;
            }
            else
            {
                Module3.SetInletDefaults();
                // Minor and revision are joined with no separator, so version 3.1 with revision 5
                // produces "3.15".
                string str4 = (Conversions.ToString(MyProject.Application.Info.Version.Major) + "." + Conversions.ToString(MyProject.Application.Info.Version.Minor)) + Conversions.ToString(MyProject.Application.Info.Version.Revision);
                // Append is false, so any existing file is overwritten. ASCII encoding turns
                // non-ASCII characters in titles into '?'.
                StreamWriter file = MyProject.Computer.FileSystem.OpenTextFileWriter(str, false, Encoding.ASCII);
                Module1.HHWriteLine(file, new object[] { "Hydraflow Express initialization file. Version " + str4 });
                Module1.HHWriteLine(file, new object[] { "Design velocity(ft/s) = ", Module1.VD });
                Module1.HHWriteLine(file, new object[] { "Min Pipe Size(in) = ", Module1.MNPS });
                Module1.HHWriteLine(file, new object[] { "Max Pipe Size(in) = ", Module1.MXPS });
                Module1.HHWriteLine(file, new object[] { "Omit 21-Inch Pipes ", Module1.OMIT21 });
                Module1.HHWriteLine(file, new object[] { "Omit 27-Inch Pipes ", Module1.OMIT27 });
                Module1.HHWriteLine(file, new object[] { "Omit 33-Inch Pipes ", Module1.OMIT33 });
                Module1.HHWriteLine(file, new object[] { "Min Design Slope(%) = ", Module1.MinSlope });
                Module1.HHWriteLine(file, new object[] { "Standard Curb Height(ft) = ", Module1.CurbHeight });
                Module1.HHWriteLine(file, new object[] { "Default Inlet n-value = ", Module1.NVI });
                Module1.HHWriteLine(file, new object[] { "Depth Used to Design Grate Inlets(ft) = ", Module1.DesignD });
                Module1.HHWriteLine(file, new object[] { "Default Inlet Length = ", Module1.DInletLength });
                Module1.HHWriteLine(file, new object[] { "Default Throat Height = ", Module1.DThroatHt });
                Module1.HHWriteLine(file, new object[] { "Default Grate Area = ", Module1.DGrateArea });
                Module1.HHWriteLine(file, new object[] { "Default Grate Width = ", Module1.DGrateWidth });
                Module1.HHWriteLine(file, new object[] { "Default Grate Length = ", Module1.DGrateLength });
                Module1.HHWriteLine(file, new object[] { "Default Cross Slope Sx = ", Module1.DSx });
                Module1.HHWriteLine(file, new object[] { "Default Cross Slope Sw = ", Module1.DSw });
                Module1.HHWriteLine(file, new object[] { "Default Gutter Width = ", Module1.DGutterWidth });
                Module1.HHWriteLine(file, new object[] { "Default Local Depression = ", Module1.DDepression });
                Module1.HHWriteLine(file, new object[] { "Default Gutter n-value = ", Module1.DGutterNv });
                // From here on the lines carry no labels, so a reader must rely on their position
                // alone: rainfall title, SI-units flag, then rainfall type name.
                Module1.HHWriteLine(file, new object[] { Module1.IDFTITLE });
                Module1.HHWriteLine(file, new object[] { UnitConvertersManager.IsSI });
                Module1.HHWriteLine(file, new object[] { EnumFuncs.EnumToString(typeof(ExpressEnums.EnumIDFType), Module1.IDFType, false) });
                Module1.HHWriteLine(file, new object[] { Module1.B1.Value, Module1.B2.Value, Module1.B3.Value, Module1.B5.Value, Module1.B10.Value, Module1.B25.Value, Module1.B50.Value, Module1.B100.Value });
                // Each of these three lines holds eight values, converted by
                // GetIntensityValueByPoly from the D, E and F series, in the same 1, 2, 3, 5, 10,
                // 25, 50, 100 suffix order as the B row.
                Module1.HHWriteLine(file, new object[] { SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.D1), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.D2), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.D3), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.D5), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.D10), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.D25), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.D50), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.D100) });
                Module1.HHWriteLine(file, new object[] { SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.E1), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.E2), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.E3), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.E5), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.E10), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.E25), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.E50), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.E100) });
                Module1.HHWriteLine(file, new object[] { SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.F1), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.F2), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.F3), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.F5), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.F10), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.F25), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.F50), SpecificSubsForPoly.GetIntensityValueByPoly(ref Module1.F100) });
                // Rows run from index 1 to IDF inclusive, so element 0 is never written and an IDF
                // of zero or less writes no rows. For IDF = 3, this loop emits three lines of four
                // values.
                short idf = Module1.IDF;
                for (short i = 1; i <= idf; i = (short)(i + 1))
                {
                    Module1.HHWriteLine(file, new object[] { Module1.MIN5[i].Value, Module1.MIN15[i].Value, Module1.MIN30[i].Value, Module1.MIN60[i].Value });
                }
                Module1.HHWriteLine(file, new object[] { "Hydraflow Express Precipitation Data" });
                Module1.HHWriteLine(file, new object[] { Module1.PRECIPTITLE });
                // Reusing the same IDF count keeps the precipitation row count equal to the
                // rainfall table row count.
                short num4 = Module1.IDF;
                for (short j = 1; j <= num4; j = (short)(j + 1))
                {
                    Module1.HHWriteLine(file, new object[] { Module1.SCSP[j].Value, Module1.SCS6[j].Value });
                }
                // Closing here flushes the settings before the save prompt, so the file is already
                // written even if the user then cancels the close.
                file.Close();
                if (Module1.INeedSaved)
                {
                    Module1.Msg = string.Format(My.Resources.Resources.MainMenu_Save_changes_to__0___, Module1.Title);
                    Interaction.Beep();
                    // Yes saves and then ends the app, and Cancel keeps it open. Any other reply
                    // falls through to ending the app without saving.
                    switch (Interaction.MsgBox(Module1.Msg, MsgBoxStyle.YesNoCancel | MsgBoxStyle.AbortRetryIgnore | MsgBoxStyle.Question, My.Resources.Resources.MainMenu_Save_changes))
                    {
                        case MsgBoxResult.Yes:
                            // An empty file name means there is no file to save to yet, so the
                            // Save As handler is invoked directly; otherwise FileModule.SaveFile
                            // is used.
                            if (Operators.CompareString(Module1.FILN, "", false) == 0)
                            {
                                this.MNUSaveAs_Click(this.MNUSaveAs, new EventArgs());
                            }
                            else
                            {
                                FileModule.SaveFile();
                            }
                            break;

                        case MsgBoxResult.Cancel:
                            return false;
                    }
                }
                // This point is reached after No, after the Yes branch returns, or when there were
                // no unsaved changes.
                ProjectData.EndApp();
                flag2 = true;
            }
            return flag2;
        }
    }
}
