/*
 * Registers AutoCAD commands that open a traverse editor palette for the active drawing, and holds
 * helpers that exercise the parsing and point utilities. TraverseEditor keys one palette set and
 * one data grid page per document in the TraverseDocsMgr singleton, so a later call on the same
 * drawing reuses and re-shows them. The options routine finds that same page through the manager
 * and rescales labels when the autosize setting changes. The remaining static methods prompt for a
 * string or run fixed inputs through Utilities, CogoTools and ExtensionClass, printing results to
 * the command line or discarding them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using AmDbg = Autodesk.AutoCAD.DatabaseServices;

using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.EditorInput;

namespace AeccTraverseEditor
{
    public class Commands
    {
        /// <summary>
        /// Never assigned in this class, so it keeps its default of 0 and both point helpers place
        /// their point at the origin.
        /// </summary>
        private static double xxx;

        [Autodesk.AutoCAD.Runtime.CommandMethod("TraverseEditor")]
        public static void TraverseEditior()
        {
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // The singleton maps each document to its palette set and grid page; the lookup below
            // decides between creating and re-showing.
            TraverseDocsMgr docsMgr = TraverseDocsMgr.Instance();

            // A palette is built only the first time per document; a second call on the same
            // drawing takes the else branch, so no duplicate palette sets accumulate.
            if ( false == docsMgr.Contains(acDoc))
            {
                PaletteSet m_ps = new PaletteSet(AeccTraverseEditor.Properties.Resources.AECCGP_STR_TRAVERSE_EDITOR, default(Guid));
                DataGridPage acGridPage = new DataGridPage();

                m_ps.Add("Data", acGridPage);
                // The grid page needs palette state changes, so the handler is wired before the
                // palette is shown.
                m_ps.StateChanged += new PaletteSetStateEventHandler(acGridPage.PaletteSet_StateChanged);

                // Docking is limited to the top and bottom edges, and the palette starts docked at
                // the bottom.
                m_ps.DockEnabled = DockSides.Top | DockSides.Bottom;

                m_ps.Dock = DockSides.Bottom;

                m_ps.Visible = true;

                m_ps.KeepFocus = true;
                m_ps.Help += new Autodesk.AutoCAD.Windows.PaletteSetHelpEventHandler(m_ps_Help);

                // Registration comes last, after the palette is visible and its handlers attached,
                // so the manager only ever stores a fully built palette and page.
                docsMgr.Add(acDoc, m_ps, acGridPage, true);
            }
            else
            {
                // Reuses the stored palette for this document and just makes it visible again,
                // keeping whatever the page already holds.
                docsMgr.GetPaletteSet(acDoc).Visible = true;
            }
        }

        [Autodesk.AutoCAD.Runtime.CommandMethod("AeccInnerUseOnlyForTraverseEditiorAT")]
        public static void AeccInnerUseOnlyForTraverseEditiorAT()
        {
            // Delegates entirely to ATCommands; this command adds nothing of its own.
            ATCommands.TestFunction();
        }

        private static void m_ps_Help(Object sender, PaletteSetHelpEventArgs e)
        {
            // Opens the help topic named by this id when the palette's help is requested.
            Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, "IDH_AECC_COGO_TRAVERSE_EDITOR_DLG");
        }

        public static void AeccTrveOption()
        {
            // Does nothing while EditorPick reports the quiescent state.
            if (EditorPick.IsQuiescent)
                return;

            // The setting is read before the dialog opens so it can be compared afterwards.
            bool autosize = Properties.Settings.Default.Option_LabelAutoSize;

            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            DataGridPage dataPage = TraverseDocsMgr.Instance().GetDataGridPage(acDoc);

            // A null page means no traverse editor has been opened for the active drawing, so
            // there is nothing to configure.
            if (null == dataPage) return;

            TraverseEditorOptions options = new TraverseEditorOptions( dataPage );
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(options);

            // Labels are rescaled only when the dialog actually flipped the autosize option; other
            // changes skip the update.
            if (autosize != Properties.Settings.Default.Option_LabelAutoSize)
                dataPage.m_TraverseSideMgr.UpdateLabelTextSize();
        }

        public void MonitorWorkspaceChange()
        {
            // Each call adds another subscription, so calling this twice makes every change print
            // twice.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.SystemVariableChanged +=
                new Autodesk.AutoCAD.ApplicationServices.SystemVariableChangedEventHandler(this.acApp_SystemVariableChanged);
        }

        void acApp_SystemVariableChanged(object sender, Autodesk.AutoCAD.ApplicationServices.SystemVariableChangedEventArgs e)
        {
            // Get the value of the System Variable that has changed
            //
            string newValue =
                Convert.ToString(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(e.Name));

            Document doc =
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // Prints the new value rather than the variable name, for example "1 changed".
            doc.Editor.WriteMessage("{0} changed", new object[] { newValue });
        }

        public static void TestDistance()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            PromptStringOptions pso = new PromptStringOptions("\nString to test");
            pso.AllowSpaces = true;
            PromptResult pr = ed.GetString(pso);

            // Precision is set before parsing so the printed distance uses it.
            Utilities.SetPrecision();

            if (pr.Status == PromptStatus.OK)
            {
                string shere = pr.StringResult;
                double result = 0;
                try
                {
                    if (Utilities.GetDistanceFromString(shere, out result) == true)
                        ed.WriteMessage("\n{0} : {1} ", shere, result);
                    else
                        ed.WriteMessage("\noops {0}", shere);
                }
                catch (System.Exception ex)
                {
                    // Parse exceptions are logged and swallowed, so the command ends quietly on
                    // bad input.
                    Utils.WriteDebugLog(ex);
                }
            }
        }

        public static void TestMath()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            PromptStringOptions pso = new PromptStringOptions("\nString to test");
            pso.AllowSpaces = true;
            PromptResult pr = ed.GetString(pso);

            if (pr.Status == PromptStatus.OK)
            {
                string shere = pr.StringResult;
                double result = 0;
                try
                {
                    char[] splitChar = new char[] { '(', ')' };
                    // Parentheses act only as separators. For example "(2+3)*4" splits into "2+3"
                    // and "*4", while "()" yields no pieces, the loop below is skipped and 0 is
                    // printed.
                    string[] strVals = shere.Split(splitChar, StringSplitOptions.RemoveEmptyEntries);
                    if (strVals.Length == 1)
                    {
                        // With a single piece the whole input, parentheses included, is parsed;
                        // math is tried only when it is not a distance.
                        if (Utilities.GetDistanceFromString(shere, out result) == false)
                            result = CalculateMath(shere);
                    }
                    else
                    {
                        for (int j=0;j<strVals.Length;j++)
                        {
                            string tmpVal = strVals[j];
                            if (j > 0)
                            {
                                // Each later piece is prefixed with the previous result, so the
                                // chain evaluates left to right. If "2+3" is not read as a
                                // distance it gives 5, then "5 *4" gives 20.
                                tmpVal = result.ToString() + " " + tmpVal;
                            }
                            ed.WriteMessage("{0}\n", strVals[j] );
                            // The out argument is overwritten even when parsing fails, which is
                            // why the math fallback must assign result again.
                            if (Utilities.GetDistanceFromString(tmpVal, out result) == false)
                                result = CalculateMath(tmpVal);
                        }
                    }

                    ed.WriteMessage("{0}", result);
                }
                catch (System.Exception ex)
                {
                    Utils.WriteDebugLog(ex);
                }
            }
        }

        /// <summary>
        /// Evaluates only binary operations of the form number operator number, with at most one
        /// space on each side of the operator. Each match overwrites result, so only the last pair
        /// counts: "2*3 5-1" matches "2*3" and then "5-1" and returns 4. Input with no match
        /// returns 0. An operand such as "1.2.3" still matches the digit-and-dot class, and
        /// double.Parse then throws.
        /// </summary>
        public static double CalculateMath(string expression)
        {
            double result = 0;

            // Operands may carry leading minus signs, so "5 - -2" parses as 5 minus -2, giving 7.
            string pattern = @"(\-*[0-9.]+)\s?([-+*/])\s?(\-*[0-9.]+)";
            var matches = System.Text.RegularExpressions.Regex.Matches(expression, pattern);

            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                var left = double.Parse(match.Groups[1].Value);
                var right = double.Parse(match.Groups[3].Value);
                switch (match.Groups[2].Value)
                {
                    case "+":
                        result = left + right;
                        break;
                    case "-":
                        result = left - right;
                        break;
                    case "*":
                        result = left * right;
                        break;
                    case "/":
                        result = left / right;
                        break;
                }
            }
            return result;
        }

        public static void TestRegex()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            PromptStringOptions pso = new PromptStringOptions("\nString to test");
            pso.AllowSpaces = true;
            PromptResult pr = ed.GetString(pso);

            if (pr.Status == PromptStatus.OK)
            {
                // \B on both sides requires the operator to sit between two non-word characters or
                // at a string edge beside one. "3 + 4" prints True, while "3+4" prints False
                // because the digits create word boundaries.
                System.Text.RegularExpressions.Regex myreg = new System.Text.RegularExpressions.Regex(@"\B[+\-/*]\B");
                bool strVals = myreg.IsMatch(pr.StringResult);
                ed.WriteMessage(strVals.ToString());
            }
        }

        public static void TestAddPoint1()
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            PromptStringOptions pso = new PromptStringOptions("\nInput the last point number or name:");
            pso.AllowSpaces = true;
            PromptResult pr = ed.GetString(pso);

            if (pr.Status == PromptStatus.OK)
            {
                string shere = pr.StringResult;
                // Z is fixed at 0 here, while the second helper uses xxx for Z as well; both still
                // give the origin.
                Autodesk.AutoCAD.Geometry.Point3d pt = new Point3d(xxx, xxx, 0);
                string returnStr = string.Empty;
                // The typed value goes in the third argument with "P1" in the second;
                // TestAddPoint2 passes it in the second with an empty third. CogoTools reports its
                // outcome through returnStr.
                CogoTools.AddPoint( pt, "P1", shere, ref returnStr, "Test add point");
                ed.WriteMessage(returnStr + "\n");
            }
        }        
        
        public static void TestAddPoint2()
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            PromptStringOptions pso = new PromptStringOptions("\nInput the last point number or name:");
            pso.AllowSpaces = true;
            PromptResult pr = ed.GetString(pso);

            if (pr.Status == PromptStatus.OK)
            {
                string shere = pr.StringResult;
                Autodesk.AutoCAD.Geometry.Point3d pt = new Point3d(xxx, xxx, xxx);
                string returnStr = string.Empty;
                CogoTools.AddPoint(pt, shere, "", ref returnStr, "Test add point");
                ed.WriteMessage(returnStr + "\n");
            }
        }

        public static void TestIsPointNumber()
        {
            // Every call overwrites b and result and nothing is printed or checked, so the
            // outcomes can be seen only by stepping through.
            uint result = 9999;
            bool b;
            b = Utilities.IsPointNumber("0", out result);

            b = Utilities.IsPointNumber("-10", out result);

            b = Utilities.IsPointNumber("1.1", out result);
            b = Utilities.IsPointNumber("1.1.1", out result);
            b = Utilities.IsPointNumber("-1.1", out result);
            b = Utilities.IsPointNumber("0d1.1", out result);
            b = Utilities.IsPointNumber("sadf11", out result);
            b = Utilities.IsPointNumber("1 1", out result);
            b = Utilities.IsPointNumber("0 1", out result);
            b = Utilities.IsPointNumber("10", out result);
            b = Utilities.IsPointNumber("101", out result);
            b = Utilities.IsPointNumber("010", out result);
            b = Utilities.IsPointNumber("+10", out result);
        }

        public static void TestIncrementString()
        {
            string originStr = "kkd";
            // As with the point-number checks, each increment result replaces the last one without
            // being used. The inputs cover signs, dots, spaces, parentheses and runs of nines.
            string newStr = Utilities.IncrementString(originStr);

            originStr = "0";
            newStr = Utilities.IncrementString(originStr);

            originStr = "00";
            newStr = Utilities.IncrementString(originStr);

            originStr = "-kkd";
            newStr = Utilities.IncrementString(originStr);

            originStr = "+kkd";
            newStr = Utilities.IncrementString(originStr);

            originStr = "kkd.";
            newStr = Utilities.IncrementString(originStr);

            originStr = ".kkd";
            newStr = Utilities.IncrementString(originStr);

            originStr = ".";
            newStr = Utilities.IncrementString(originStr);

            originStr = "..";
            newStr = Utilities.IncrementString(originStr);

            originStr = ".1.";
            newStr = Utilities.IncrementString(originStr);

            originStr = ".0.";
            newStr = Utilities.IncrementString(originStr);

            originStr = "-1.";
            newStr = Utilities.IncrementString(originStr);

            originStr = "a(1).";
            newStr = Utilities.IncrementString(originStr);

            originStr = "a(1";
            newStr = Utilities.IncrementString(originStr);

            originStr = "a(1234";
            newStr = Utilities.IncrementString(originStr);

            originStr = "a(99";
            newStr = Utilities.IncrementString(originStr);

            originStr = "a(1 345";
            newStr = Utilities.IncrementString(originStr);

            originStr = "1.1.1";
            newStr = Utilities.IncrementString(originStr);

            originStr = "kkk - 3";
            newStr = Utilities.IncrementString(originStr);

            originStr = "kkk - 13";
            newStr = Utilities.IncrementString(originStr);

            originStr = "kkk - 9 -";
            newStr = Utilities.IncrementString(originStr);

            originStr = "d 70 dfl - 23";
            newStr = Utilities.IncrementString(originStr);

            originStr = "d 70 d0.08fl - .1223 -.iu";
            newStr = Utilities.IncrementString(originStr);

            originStr = "00 -000";
            newStr = Utilities.IncrementString(originStr);

            originStr = "00 -99";
            newStr = Utilities.IncrementString(originStr);
        }

        public static void TestAngleMethod()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            // Despite the prompt, the input stays a string; ExtensionClass converts it using the
            // current settings and the returned text is echoed.
            PromptStringOptions pso = new PromptStringOptions("\nInput double value:");
            pso.AllowSpaces = true;
            PromptResult pr = ed.GetString(pso);
            if (pr.Status == PromptStatus.OK)
            {
                string angleInput = pr.StringResult;
                
                string returnString = ExtensionClass.ConverToDecimalWithSetting(angleInput);
                ed.WriteMessage(returnString + "\n");
            }
        }
    }
}
