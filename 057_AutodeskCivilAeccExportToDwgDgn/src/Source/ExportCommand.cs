/*
 * Runs the export behind the dialog's OK button: each checked layout of each checked drawing in
 * the bound tree becomes one DWG file, and, when DGN is the chosen type, that DWG is then
 * converted to a DGN file. Execute walks the drawings, ExportOneDrawing opens a temporary copy of
 * each source and exports each checked layout, and ExportOneLayoutToDwg does the per-layout work
 * either directly or from the EXPORTC3DDRAWING command. The work is split between model space
 * (ExportModelSpaceToDwg) and paper layouts (ExportPaperLayoutToDwg), and ExportToDgn then
 * converts the DWG. The calls share static state: the view model, Utils.ExportOneLayoutInfo,
 * lastDestDwgFile and the saved Dgnsetups ini text. Execute restores the ini file, the current
 * document and layout, and removes temporary files even when an export throws.
 */
using Autodesk.AutoCAD.ApplicationServices;
using DefinedStrings = TalneZo.DefinedStrings;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ExportLayout;
using Autodesk.AutoCAD.Interop;
using Autodesk.Civil.AeccExportToDwgDgn.Properties;
using Autodesk.Civil.AeccExportToDwgDgn.Source.ExportEntities;
using Autodesk.Civil.AeccExportToDwgDgn.ViewModel;
using Autodesk.Civil.AeccUiMgd;
using Autodesk.Civil.Internal;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using AcadDocument = Autodesk.AutoCAD.Interop.IAcadDocument;

namespace Autodesk.Civil.AeccExportToDwgDgn.Source;

/// <summary>
/// [MVVM] Handle the ok button click 
/// </summary>
public class ExportCommand : ICommand
{
    /// <summary>
    /// Static, so the static export helpers can read options and the cancel flag without being
    /// handed the view model; each new ExportCommand replaces it.
    /// </summary>
    public static ExportViewModel _viewModel = null;
    /// <summary>
    /// Holds the ini text read before a DGN export without MicroStation, so that
    /// HandleDgnsetupsIniFileAfterExport can write it back unchanged.
    /// </summary>
    private static string _oldDgniniContent = string.Empty;
    /// <summary>
    /// Joins a color book name and a color name into one key of DgnMappingSetup.DwgToDgnColors, for
    /// example book "B" and color "C" give "B|:C".
    /// </summary>
    private const string MAPPING_SETUP_ITEM_NAME_SEPARATOR = "|:";

    /// <summary>
    /// Destination of the last model-space pass that triggered a second export;
    /// ExportModelSpaceToDwg compares against it so each destination gets at most one extra pass.
    /// </summary>
    public static string lastDestDwgFile = string.Empty;

    ///<summary>
    /// DelegateCommand constructor
    ///</summary>
    public ExportCommand(ExportViewModel viewModel)
    {
        // Assigns the shared static field, so the most recently built command decides which view
        // model every static method uses.
        _viewModel = viewModel;
    }

    /// <summary>
    /// Is the execute action of this command is possible ?
    /// </summary>
    /// <returns></returns>
    public bool CanExecute(object parameter)
    {
        // Check whether this command is enabled; always
        if (CanExecuteChanged != null)
            CanExecuteChanged(null, null);

        // The command is always enabled; subscribers of CanExecuteChanged are notified with null
        // arguments before returning.
        return true;
    }

    /// <summary>
    /// Event: something has changed which might require revaluation of Can Execute (for commands enabled)
    /// </summary>
    public event EventHandler CanExecuteChanged;

    /// <summary>
    /// Export C3D drawings
    /// </summary>
    /// <param name="parameter"></param>
    public void Execute(object parameter)
    {
        // Cleared per run so a destination exported in an earlier run can still get its one extra
        // model-space pass in this run.
        lastDestDwgFile = string.Empty;
        if (_viewModel.ExportLayoutsForBind == null) return;

        // Taken as a double so progress ratios are fractional: with 4 outputs, 1 done gives 1/4 =
        // 0.25 instead of integer 0.
        var totalOutputFilesNum =(double)_viewModel.GetTotalOutputFileNum();

        //Not export any drawing
        if (totalOutputFilesNum == 0)
        {
            // With zero outputs the panel is shown as finished (0 of 0, progress 1, OK on, Cancel
            // off) and the division by the total below is never reached.
            ExportViewModel.PregressInfo.Info1 = String.Format(Resources.ProgressingFileInfo, string.Empty);
            ExportViewModel.PregressInfo.Info2 = String.Format(Resources.ExportedFilesInfo, 0, 0);
            ExportViewModel.PregressInfo.ProgressValue = 1;
            ExportViewModel.PregressInfo.OKButtonIsEnabled = true;
            ExportViewModel.PregressInfo.CancelButtonIsEnabled = false;
        }
        //Export
        else
        {
            ExportViewModel.PregressInfo.ClearFailedFileList();

            // Captured before any drawing is activated or opened, so the finally block can return
            // the user to the same document and layout.
            var curDoc = AcApi.CurDoc;
            var curLayout = LayoutManager.Current.CurrentLayout;

            // Paired with FindAndCloseAcadDialogs.Stop in the finally block, so the two calls
            // bracket the whole export.
            FindAndCloseAcadDialogs.Start();

            var bToDgn = (_viewModel.SelectedExportFileType == ViewModelEnum.ExportFileType.ExDgn);

            // The same condition guards the restore in the finally block, so the ini file is
            // rewritten before the export and restored after it under identical conditions.
            if (bToDgn && !Utils.IsMicroStationInstalled)
                HandleDgnsetupsIniFileBeforeExport();

            // Passed by ref to ExportOneDrawing, which adds 1 for every checked layout it reaches,
            // so it counts attempts, not successes.
            double exportedDrawingNum = 0;
            var sw = new Stopwatch();
            sw.Start();

            try
            {
                Utils.WriteLog($"--- Export Start ---");
                // Start waypoint records target type and MicroStation availability; the end
                // waypoint in finally records totals and elapsed minutes.
                var wp = new AdpWaypoint("CIV3D.ExportC3DDrawingBegin");
                wp.addAttribute("ToDwgOrDgn", bToDgn ? "dgn" : "dwg");
                wp.addAttribute("IsMicroStationInstalled", Utils.IsMicroStationInstalled ? "yes" : "no");
                wp.reached();
                // Filled while exporting and drained in the finally block by
                // Utils.CloseDocumentsByFileNames.
                ExportViewModel.DocsShouldBeClosed.Clear();
                var numOfExportedFailFiles = new List<string>();
                ExportViewModel.PregressInfo.Info1 = String.Format(Resources.ProgressingFileInfo, string.Empty);
                ExportViewModel.PregressInfo.Info2 =
                    String.Format(Resources.ExportedFilesInfo, exportedDrawingNum, totalOutputFilesNum);
                // Resets the progress panel to 0 of total with the current failure count, and
                // turns Cancel on and OK off until the finally block reverses them.
                var failedFileNum = ExportViewModel.PregressInfo.ExportFailedFileListCount;
                ExportViewModel.PregressInfo.Info3 = String.Format(Resources.ExportFailInfo, failedFileNum);
                ExportViewModel.PregressInfo.ErrorInfoIsVisible = failedFileNum > 0;
                ExportViewModel.PregressInfo.OKButtonIsEnabled = false;
                ExportViewModel.PregressInfo.CancelButtonIsEnabled = true;
                ExportViewModel.PregressInfo.ProgressValue = exportedDrawingNum / totalOutputFilesNum;

                var items = _viewModel.ExportLayoutsForBind.ExportLayouts;
                // Cancellation is checked between drawings here and also between and inside
                // layouts in ExportOneDrawing, so a cancel stops at the next check rather than
                // immediately.
                foreach (var item in items)
                {
                    if (_viewModel.CanceledByUser)
                    {
                        break;
                    }

                    ExportOneDrawing(item, totalOutputFilesNum, ref exportedDrawingNum);
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the finally block still restores the ini file, documents,
                // layout and temporary files.
                Utils.WriteExceptionLog("ExportCommand.Execute", ex);
            }
            finally
            {
                if (bToDgn && !Utils.IsMicroStationInstalled)
                    HandleDgnsetupsIniFileAfterExport();

                FindAndCloseAcadDialogs.Stop();
                ExportViewModel.PregressInfo.OKButtonIsEnabled = true;
                ExportViewModel.PregressInfo.CancelButtonIsEnabled = false;

                // Restores the document captured before the loop, then its layout, before closing
                // the temporary documents the export opened.
                AcApi.SetCurDocument(curDoc);
                SwithLayout(curLayout);

                // Removes the documents and temporary DWG files left by the last drawing;
                // ExportOneDrawing also does this after every layout.
                Utils.CloseDocumentsByFileNames(ExportViewModel.DocsShouldBeClosed);
                Utils.DeleteTempDwgFiles();

                Utils.WriteLog($"--- Export End ---");
                sw.Stop();
                var span = sw.Elapsed;
                var wp = new AdpWaypoint("CIV3D.ExportC3DDrawingEnd");
                wp.addAttribute("ToDwgOrDgn", bToDgn ? "dgn" : "dwg");
                wp.addAttribute("IsMicroStationInstalled", Utils.IsMicroStationInstalled ? "yes" : "no");
                // Holds the number of layouts attempted; NumberFailure holds those whose
                // destination file did not appear.
                wp.addAttribute("NumberTotal", exportedDrawingNum.ToString());
                wp.addAttribute("NumberFailure", ExportViewModel.PregressInfo.ExportFailedFileListCount.ToString());
                wp.addAttribute("TimeSpanTotalMinutes", span.TotalMinutes.ToString());
                wp.reached();
            }
        }
    }

    /// <summary>
    /// Export one drawing
    /// </summary>
    /// <param name="item"></param>
    /// <param name="dTotalOutputFilesNum"></param>
    /// <param name="dExportedFilesNum"></param>
    private static void ExportOneDrawing(ExportTreeViewItem item, double dTotalOutputFilesNum,
        ref double dExportedFilesNum)
    {
        var destDwgFile = string.Empty;
        try
        {
            // An unchecked drawing contributes nothing; its layouts are not visited.
            if (item.IsChecked == false) return;

            var notExisted = false; // check access to read
            var originalFileName = item.OriginalName;
            // When OriginalName does not end in ".dwg" the path is rebuilt, e.g. SourceLocation
            // "D:\Proj" and DisplayName "Site" give "D:\Proj\Site.dwg"; the comparison is
            // case-sensitive, so ".DWG" is rebuilt too.
            if (Path.GetExtension(originalFileName) != ".dwg")
            {
                originalFileName = item.SourceLocation + @"\" + item.DisplayName + ".dwg";
            }

            var srcLayout = string.Empty;
            // Set once per drawing and also set when opening fails; once true, every later layout
            // of this drawing is skipped after its open attempt and reported as failed.
            if (!File.Exists(originalFileName)) notExisted = true;

            var childrenCount = item.Children.Count;
            // Each checked child is one output file; layouts whose IsChecked is not true are
            // skipped and not counted.
            for (var i = 0; i < childrenCount; i++)
            {
                var layout = item.Children[i];
                if (layout.IsChecked != true)
                {
                    continue;
                }

                // Start time handed to Utils.PrintTimeSpanLog after the DWG step.
                var watch = new TimeSpan(DateTime.Now.Ticks);

                try
                {
                    var bExportToDgn = (_viewModel.SelectedExportFileType == ViewModelEnum.ExportFileType.ExDgn);

                    srcLayout = layout.OriginalName;

                    // The DWG destination is always computed because a DGN export first writes
                    // this DWG; for DGN, destDwgFile is switched to the DGN path and is what gets
                    // logged, checked for writability and judged for success.
                    var destDwgFileByDrawing = _viewModel.GetDetinationDwgFileName(originalFileName, layout.OriginalName);

                    destDwgFile = destDwgFileByDrawing;
                    var destDgnFissile = string.Empty;
                    if (bExportToDgn)
                    {
                        destDgnFissile = _viewModel.GetDetinationDgnFileName(originalFileName, layout.OriginalName);
                        destDwgFile = destDgnFissile;
                    }

                    // Use the cached file directly if option: does not overwrite the files 
                    if (Utils.OriginalNameResolvedName_Map.ContainsKey(destDwgFile))
                    {
                        if (Utils.OriginalNameResolvedName_Map[destDwgFile] == string.Empty)
                        {
                            continue;
                        }

                        destDwgFile = Utils.OriginalNameResolvedName_Map[destDwgFile];
                        if (bExportToDgn)
                        {
                            destDgnFissile = destDwgFile;
                        }
                        else
                        {
                            destDwgFileByDrawing = destDwgFile;
                        }
                    }

                    Utils.WriteLog($"[Exporting] Source file:{originalFileName}, LayoutName:{srcLayout}, Destination file:{destDwgFile}");
                    ExportViewModel.PregressInfo.Info1 = String.Format(Resources.ProgressingFileInfo, Path.GetFileName(destDwgFile));
                    ExportViewModel.PregressInfo.Info2 = String.Format(Resources.ExportedFilesInfo, dExportedFilesNum,
                        dTotalOutputFilesNum);
                    var failedFileNum = ExportViewModel.PregressInfo.ExportFailedFileListCount;
                    ExportViewModel.PregressInfo.Info3 = String.Format(Resources.ExportFailInfo, failedFileNum);
                    ExportViewModel.PregressInfo.ErrorInfoIsVisible = failedFileNum > 0;
                    ExportViewModel.PregressInfo.ProgressValue = dExportedFilesNum / dTotalOutputFilesNum;

                    // Counted before the export runs, so the progress shown at the start of the
                    // layout excludes it and the update in finally includes it.
                    dExportedFilesNum = dExportedFilesNum + 1.0;

                    // If the source is open and has unsaved changes, those changes are saved to a
                    // new temporary file, which is then opened; otherwise the file on disk is
                    // copied to a temporary file and the copy is opened, so the source drawing
                    // itself is not exported from.
                    var bActived = AcApi.ActivateTheDrawingIfOpened(originalFileName);
                    var handlingDocFileName = originalFileName;
                    if (bActived && Utils.IsCurrentDwgUnSaved())
                    {
                        handlingDocFileName = Utils.GetNotExistingTempDwgFile(originalFileName);
                        AcApi.SaveCurDocAs(handlingDocFileName);

                        if (!AcApi.OpenTheDrawingAndSetCurrent(handlingDocFileName)) notExisted = true;
                    }
                    else
                    {
                        if (!OpenCopiedTempDwgFile(originalFileName, ref handlingDocFileName)) notExisted = true;
                    }

                    // Checked after the open, which can take time, and before any destination file
                    // is deleted.
                    if (_viewModel.CanceledByUser)
                    {
                        break;
                    }

                    // A missing or unopenable source is skipped, but the finally block still runs
                    // and, since the destination is absent, records it as failed.
                    if (notExisted) continue; // Export to DWG Utility ABENDs while processing a file
                    
                    // If not writeable, return directly(don't overwrite)
                    if (!Utils.FileWriteable(destDwgFile))
                        continue;

                    // Deleting the old destination makes the later File.Exists check reflect this
                    // run only; CopyToDwgFile also returns early when the destination exists.
                    Utils.DeleteFile(destDwgFile);

                    // Automatic format conversion for saving to DGN file
                    ExportSaveFormat savedDwgFormat = (ExportSaveFormat)Properties.Settings.Default.DwgFileFormat;
                    if (bExportToDgn && Utils.IsMicroStationInstalled && (int)savedDwgFormat > (int)ExportSaveFormat.R27)
                            savedDwgFormat = ExportSaveFormat.R27;
                    else if (!bExportToDgn && savedDwgFormat == ExportSaveFormat.AutomaticFormatConversion)
                        savedDwgFormat = Utils.ToExportSaveFormat(AcApi.CurDatabase.OriginalFileVersion);

                    //Create destination directory if not exists
                    if (!Utils.FileWriteable(destDwgFileByDrawing)) continue;
                    // The intermediate DWG location must be writable and its directory must exist
                    // even when the final output is DGN.
                    if (!Utils.CreateDirIfNotExists(destDwgFileByDrawing))
                        continue;

                    //Switch to the layout firstly
                    SwithLayout(srcLayout);
                    if (_viewModel.CanceledByUser)
                    {
                        break;
                    }
                    // Stored globally because the EXPORTC3DDRAWING command path runs
                    // ExportOneLayoutToDwg without arguments and reads these values back.
                    Utils.ExportOneLayoutInfo = new ExportOneLayoutInfo(originalFileName, layout.IsModelSpace, bExportToDgn,
                        destDwgFileByDrawing, handlingDocFileName, srcLayout, savedDwgFormat);

                    // Paper layouts, and model spaces whose database has parcels, go through the
                    // EXPORTC3DDRAWING command; other model spaces are exported directly in this
                    // call.
                    if (layout.IsModelSpace)
                    {
                        var handler = new HandleC3DEntBeforeExport(AcApi.CurDatabase);
                        if (handler.HasParcel()) SendExportOneLayoutToDwgCmd();
                        else
                            //Do not close current document, as the ModelSpace is in the existing drawings
                            ExportOneLayoutToDwg();
                    }
                    else
                    {
                        SendExportOneLayoutToDwgCmd();
                    }

                    if (_viewModel.CanceledByUser)
                    {
                        break;
                    }
                    // Logs the time spent on the DWG step, measured from the start captured for
                    // this layout.
                    Utils.PrintTimeSpanLog(watch);

                    // The DGN conversion runs only when the intermediate DWG was produced;
                    // otherwise the DGN is missing and the layout is reported as failed below.
                    if (bExportToDgn && File.Exists(destDwgFileByDrawing))
                    {
                        Utils.WriteLog($"[Exporting to DGN]");
                        var watchDgn = new TimeSpan(DateTime.Now.Ticks);

                        //Create destination directory if not exists
                        if (!Utils.CreateDirIfNotExists(destDgnFissile))
                            continue;
                        ExportToDgn(destDwgFileByDrawing, destDgnFissile);

                        Utils.PrintTimeSpanLog(watchDgn);
                    }
                }
                catch (Exception ex)
                {
                    // A failure in one layout is logged and the loop moves on to the next layout.
                    Utils.WriteExceptionLog($"export one target file", ex);
                }
                finally
                {
                    try
                    {
                        // Success is judged only by whether the destination file exists; a missing
                        // file counts as a failure unless the user cancelled.
                        if (!string.IsNullOrEmpty(destDwgFile))
                        {
                            if (File.Exists((destDwgFile)))
                            {
                                Utils.WriteLog($"[Export OK] Source file:{originalFileName}, LayoutName:{srcLayout}, Destination file:{destDwgFile}");
                            }
                            else if (!_viewModel.CanceledByUser)
                            {
                                ExportViewModel.PregressInfo.AddFailedFile(destDwgFile);
                                Utils.WriteLog($"[Export  fail] Source file:{originalFileName}, LayoutName:{srcLayout}, Destination file:{destDwgFile}");
                            }
                        }
                        // Refreshes progress after every layout, e.g. after the 2nd of 4 layouts
                        // the value is 2/4 = 0.5.
                        ExportViewModel.PregressInfo.Info2 = String.Format(Resources.ExportedFilesInfo, dExportedFilesNum,
                            dTotalOutputFilesNum);
                        var failedFileNum = ExportViewModel.PregressInfo.ExportFailedFileListCount;
                        ExportViewModel.PregressInfo.Info3 = String.Format(Resources.ExportFailInfo, failedFileNum);
                        ExportViewModel.PregressInfo.ErrorInfoIsVisible = failedFileNum > 0;
                        ExportViewModel.PregressInfo.ProgressValue = dExportedFilesNum / dTotalOutputFilesNum;
                        // Closing the documents and deleting temporary files after each layout
                        // keeps only one drawing's temporary copies around at a time.
                        Utils.CloseDocumentsByFileNames(ExportViewModel.DocsShouldBeClosed);
                        Utils.DeleteTempDwgFiles();
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteExceptionLog($"finally in export one drawing", ex);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Catches anything outside the per-layout handling, such as reading the children, so
            // one drawing cannot end the whole export.
            Utils.WriteExceptionLog("export one drawing", ex);
        }
    }

    /// <summary>
    /// Send the command EXPORTC3DDRAWING to export one layout to dwg file
    /// </summary>
    public static void SendExportOneLayoutToDwgCmd()
    {
        // Raised before the command is sent, so the command's handler can tell this run apart from
        // a manual invocation.
        Utils.ExportingOneLayoutToDwg = true;
        var doc = AcApi.CurDoc;
        if (doc != null)
        {
            var acadDoc = (AcadDocument)doc.GetAcadDocument();
            // The trailing newline submits the command name as if typed and entered.
            acadDoc.SendCommand("EXPORTC3DDRAWING\n");
        }
    }

    /// <summary>
    /// Export one layout to dwg file
    /// </summary>
    /// <returns></returns>
    public static bool ExportOneLayoutToDwg()
    {
        // Everything comes from the info stored by ExportOneDrawing; without it there is nothing
        // to export and the result is false.
        var info = Utils.ExportOneLayoutInfo;
        if (info == null) return false;
                
        var originalFileName = info._originalFileName;
        var bIsModelSpace = info._isModelSpace;
        var bExportedToDgn = info._isExportedToDgn;
        var destDwgFile = info._destDwgFile;
        var handlingDocFileName = info._handlingDocFileName;
        var layoutName = info._layoutName;
        var savedDwgFormat = info._savedDwgFormat;

        // Makes the stored layout current again because this method may run from the command,
        // separately from ExportOneDrawing.
        SwithLayout(layoutName);
        try
        {
            // Set the ExportFeatureLineType
            var exportAs3DType =
                Properties.Settings.Default.ExportFeatureLineAs3D ? ExportFeatureLineType.Export3D : ExportFeatureLineType.Export2D;
            // The feature-line mode comes from the ExportFeatureLineAs3D setting; the finally
            // block resets it and the paper-space flag so they do not carry into later
            // conversions.
            ObjectExploder.SetExportFeatureLineAs3D(exportAs3DType);

            if (bIsModelSpace)
            {
                ExportModelSpaceToDwg(originalFileName, handlingDocFileName, destDwgFile, savedDwgFormat);
                // Model space reports false when no destination file appears; the paper branch
                // ignores ExportPaperLayoutToDwg's result and reaches the true return.
                if (!File.Exists(destDwgFile)) return false;
            }
            else
            {
                ObjectExploder.SetIsInC3DExportPaperSpace(true);
                ExportPaperLayoutToDwg(destDwgFile, savedDwgFormat);
            }
        }
        finally
        {
            ObjectExploder.SetExportFeatureLineAs3D(ExportFeatureLineType.Unknow);
            ObjectExploder.SetIsInC3DExportPaperSpace(false);
        }

        return true;
    }

    /// <summary>
    /// Handle Dgnsetups.ini file before export. There are more settings for export
    /// </summary>
    private void HandleDgnsetupsIniFileBeforeExport()
    {
        // Cleared first, so when no ini file exists the later restore receives empty text, which
        // WriteDgnsetupsIniFile ignores.
        _oldDgniniContent = string.Empty;
        try
        {
            var strPath = Utils.GetDgnMappingFilePath();
            if (File.Exists(strPath))
            {
                // The whole file is read into memory and kept until
                // HandleDgnsetupsIniFileAfterExport.
                var srF = File.OpenText(strPath);
                _oldDgniniContent = srF.ReadToEnd();
                srF.Close();
            }

            // Replaces the export section in the file using the current export settings merged
            // with the text just saved.
            WriteTheDgnsetupsIniFileByReplaceExportSection();
        }
        catch (Exception ex)
        {
            Utils.WriteExceptionLog("HandleDgnsetupsIniFileBeforeExport", ex);
        }
    }

    private static void WriteTheDgnsetupsIniFileByReplaceExportSection()
    {
        // A fresh settings view model supplies the mapping setup, seed file and units written into
        // the section.
        var exportSettingsViewModel = new ExportSettingsViewModel();

        try
        {
            // Each setting is one key=value line; IsMasterUnits is 1 when Master conversion units
            // are selected and 0 otherwise.
            var contentForExportSection = string.Empty;
            contentForExportSection += @"[EXPORTSECTION]" + Environment.NewLine;
            contentForExportSection += @"ExistingXRefOperation=0" + Environment.NewLine;
            contentForExportSection += @"ExportDgnUnderlay=1" + Environment.NewLine;
            if (exportSettingsViewModel.SelectedDgnConversionUnits == ViewModelEnum.DgnConversionUnits.Master)
                contentForExportSection += @"IsMasterUnits=1" + Environment.NewLine;
            else
                contentForExportSection += @"IsMasterUnits=0" + Environment.NewLine;
            contentForExportSection +=
                @"MappingSetupName=" + exportSettingsViewModel.SelectedDgnMappingSetup + Environment.NewLine;
            contentForExportSection += @"SeedFileName=" + exportSettingsViewModel.SeedFile + Environment.NewLine;
            contentForExportSection += @"TranslationOption=2" + Environment.NewLine;
            // Merges the new section into the previously saved file text before writing.
            var contentInifile = GetContentByReplaceExportSection(contentForExportSection);

            WriteDgnsetupsIniFile(contentInifile);
        }
        catch (Exception ex)
        {
            Utils.WriteExceptionLog("WriteTheDgnsetupsIniFile", ex);
        }
    }

    /// <summary>
    /// Get Content for ini file
    /// </summary>
    /// <param name="contentForExportSection"></param>
    /// <returns></returns>
    private static string GetContentByReplaceExportSection(string contentForExportSection)
    {
        var srcContent = _oldDgniniContent;
        try
        {
            // The header is matched exactly and case-sensitively.
            var diIndex = srcContent.IndexOf("[EXPORTSECTION]", StringComparison.Ordinal);
            // With no export section, the new section is appended after the saved content.
            if (diIndex < 0)
            {
                if (srcContent.Length > 0 && !srcContent.EndsWith("\n", StringComparison.Ordinal))
                    srcContent += Environment.NewLine;
                return srcContent + contentForExportSection;
            }
            // Example: "[A]\nx=1\n[EXPORTSECTION]\nold=1\n[B]\ny=2" keeps "[A]\nx=1\n" before and
            // "[B]\ny=2" after, so only the old export section's lines are replaced.
            var contentBeforeExportSection = srcContent.Substring(0, diIndex);
            var contentAfterExportSection = string.Empty;
            // The section ends at the next "[" after its header; when there is none, the old
            // section runs to the end of the text and nothing follows the new one.
            var diFBIndex = srcContent.IndexOf("[", diIndex + "[EXPORTSECTION]".Length, StringComparison.Ordinal);
            if (diFBIndex > 0)
            {
                contentAfterExportSection = srcContent.Substring(diFBIndex);
            }

            return contentBeforeExportSection + contentForExportSection + contentAfterExportSection;
        }
        catch (Exception ex)
        {
            Utils.WriteExceptionLog("GetContentByReplaceExportSection", ex);
            // On failure only the new section is returned, so the file is written with just that
            // section.
            return contentForExportSection;
        }
    }

    private void HandleDgnsetupsIniFileAfterExport()
    {
        // Writes back the text saved before the export; when that text is empty nothing is written
        // and the rewritten file stays as it is.
        WriteDgnsetupsIniFile(_oldDgniniContent);
    }

    /// <summary>
    /// Write the setting file Dgnsetups.ini
    /// </summary>
    /// <param name="contentInifile"></param>
    private static void WriteDgnsetupsIniFile(string contentInifile)
    {
        // Empty or null content leaves the file as it is.
        if (string.IsNullOrEmpty(contentInifile)) return;

        try
        {
            var diFile = Utils.GetDgnMappingFilePath();
            // FileMode.Create truncates or creates the file, and Encoding.Unicode writes UTF-16
            // text with a byte order mark.
            var fs = new FileStream(diFile, FileMode.Create, FileAccess.Write);
            var sw = new StreamWriter(fs, Encoding.Unicode);
            sw.Write(contentInifile);
            sw.Close();
            fs.Close();
        }
        catch (Exception ex)
        {
            Utils.WriteExceptionLog("WriteDgnsetupsIniFile", ex);
        }
    }

    /// <summary>
    /// Produces the final DWG from either the temporary converted file or a database: an existing
    /// destination is left alone, a null db copies the temporary file, a db with civil entities is
    /// wblocked from the opened drawing, and any other db file is copied.
    /// </summary>
    private static void CopyToDwgFile(Database db, string tempDwgFileBeforeFinal, string destDwgFile,
        ExportSaveFormat savedDwgFormat)
    {
        if (File.Exists(destDwgFile)) return;

        if (db == null)
        {
            if (File.Exists(tempDwgFileBeforeFinal))
            {
                CopyFile(tempDwgFileBeforeFinal, ref destDwgFile);
            }
            else Utils.WriteLog("!Exception - CopyToDwgFile when db is null.");

            return;
        }

        if (Utils.DbHasCivilEntities(db))
        {
            // The wblock works on the current document, so the db's drawing is activated, or
            // opened and switched to model space when not already open.
            if (!AcApi.ActivateTheDrawingIfOpened(db.Filename))
            {
                AcApi.OpenTheDrawingAndSetCurrent(db.Filename);
                Utils.SwitchCurDocToModelSpace();
            }

            Utils.WblockObjectsToNewDb(destDwgFile, savedDwgFormat);
        }
        else
        {
            CopyFile(db.Filename, ref destDwgFile);
        }
    }

    /// <summary>
    /// Overwrites the destination, clears its read-only flag and returns the resolved full path
    /// through the ref argument; surface side files with .mms and .grs extensions are copied along.
    /// Errors are logged only, so callers check File.Exists afterwards.
    /// </summary>
    private static void CopyFile(string sourceDwgFile, ref string destDwgFile)
    {
        try
        {
            var srcfile = new FileInfo(sourceDwgFile);
            var copiedFile = srcfile.CopyTo(destDwgFile, true);
            copiedFile.IsReadOnly = false; // clear the read only flag
            destDwgFile = copiedFile.FullName;

            Utils.CopySurfaceExternalFiles(sourceDwgFile, destDwgFile, ".mms");
            Utils.CopySurfaceExternalFiles(sourceDwgFile, destDwgFile, ".grs");
        }
        catch (Exception ex)
        {
            Utils.WriteExceptionLog("CopyFile", ex);
        }
    }

    /// <summary>
    /// Export current drawing to a dwg file
    /// </summary>
    /// <param name="originalFileName"></param>
    /// <param name="handlingDocFileName"></param>
    /// <param name="destDwgFile"></param>
    /// <param name="savedDwgFormat"></param>
    private static bool ExportModelSpaceToDwg(string originalFileName, string handlingDocFileName, string destDwgFile,
        ExportSaveFormat savedDwgFormat)
    {
        // Tries the ObjectExploder conversion into a temporary file first; when no temporary file
        // appears it falls back to exploding in the open document. The finally block then copies
        // or wblocks the result to the destination.
        Database tempDb = null;
        var tempDwgFileBeforeFinal = string.Empty;
        try
        {
            try
            {
                Utils.SwitchCurDocToModelSpace();

                // A fresh temporary name per call, so a repeated pass never overwrites the first
                // pass's file.
                tempDwgFileBeforeFinal = Utils.GetNotExistingTempDwgFile(originalFileName);
                // A failure here is logged only; the missing temporary file then selects the
                // fallback branch below.
                ObjectExploder.ConvertC3DToACAD(handlingDocFileName, tempDwgFileBeforeFinal,
                    _viewModel.SelectedXrefOption, savedDwgFormat, out var debugInfoFromDll);
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("ExportCommand.ExportModelSpaceToDwg", ex);
            }

            // When ObjectExploder wrote the temporary file, that file is post-processed here;
            // tempDb stays null so the finally block copies the file.
            if (File.Exists(tempDwgFileBeforeFinal))
            {
                if (_viewModel.CanceledByUser) return false;
                tempDb = null;
                // True when this pass targets the same destination as the last triggered second
                // pass, which marks this call as that second pass.
                var repeat = (lastDestDwgFile == destDwgFile);
                // try to remove the civil entities for the situations that C3D ecport to dwg fails
                HandleAeccEntities.TryToRemoveC3DEntities(ref tempDwgFileBeforeFinal, Utils.ToDwgVersion(savedDwgFormat), repeat, ref repeat);

                // Amendment plan badge text will be removed when export option setting: 'Convert civil objects to AutoCAD objects'
                // It is strange! when export drawings to "Convert civil objects to AutoCAD objects", the exporting entities are blank. 
                // if we do export again and open the destination drawing, the entities are back
                if(!repeat && lastDestDwgFile != destDwgFile) // Try to avoid the dead loop
                {
                    lastDestDwgFile = destDwgFile;
                    ExportOneLayoutInfo info = Utils.ExportOneLayoutInfo;
                    info._handlingDocFileName = AcApi.CurDatabase.Filename;
                    info._originalFileName = AcApi.CurDatabase.Filename;

                    Utils.WriteDebugLog($"ExportModelSpaceToDwg again dwg={info._handlingDocFileName}");
                    ExportOneLayoutToDwg();
                }
            }
            else
            {
                // Fallback: the current document is prepared and exploded in place, and its
                // database becomes tempDb for the finally block to wblock or copy.
                Utils.WriteLog("*** Use the aecobjexplode command to export " + destDwgFile);

                try
                {
                    //Set the selected set of Survey Objects To Export Points in the drawings
                    Utils.SwitchCurDocToModelSpace();
                    var handler = new HandleC3DEntBeforeExport(AcApi.CurDatabase);
                    handler.DoExport();

                    OldExAecObj.DoAecObjExport(ViewModelEnum.XREFOption.Ignore);

                    // Checked after the explode so a cancelled run returns before the database is
                    // used; the finally block then skips the copy.
                    if (_viewModel.CanceledByUser) return false;

                    tempDb = AcApi.CurDatabase;
                }
                catch (Exception ex)
                {
                    Utils.WriteExceptionLog($"use the aecobjexplode command", ex);
                    return false;
                }
            }
        }
        catch (Exception ex)
        {
            Utils.WriteExceptionLog("ExportCommand.ExportModelSpaceToDwg before finally ", ex);
            return false;
        }
        finally
        {
            // Runs on every path out of the try, including early false returns, unless the user
            // cancelled; after a second pass the destination already exists and CopyToDwgFile
            // returns at once.
            if (!_viewModel.CanceledByUser)
            {
                CopyToDwgFile(tempDb, tempDwgFileBeforeFinal, destDwgFile, savedDwgFormat);
            }
        }

        // The result depends only on whether the destination file exists at the end.
        return File.Exists((destDwgFile));
    }

    /// <summary>
    /// Copies the original to a new temporary file and opens that copy; only on success is
    /// handlingDocFileName changed to it, otherwise the caller's value stays and false is returned.
    /// </summary>
    private static bool OpenCopiedTempDwgFile(string originalFileName, ref string handlingDocFileName)
    {
        var strTempdwgFileBeforeFinal = Utils.GetNotExistingTempDwgFile(originalFileName);
        CopyFile(originalFileName, ref strTempdwgFileBeforeFinal);
        if (!File.Exists(strTempdwgFileBeforeFinal)) return false;
        if (!AcApi.OpenTheDrawingAndSetCurrent(strTempdwgFileBeforeFinal)) return false;

        handlingDocFileName = strTempdwgFileBeforeFinal;
        return true;
    }

    #region ExportToDwg and ExportToDgn

    /// <summary>
    /// Check the files is writable and availabile
    /// </summary>
    /// <param name="toDgnFile"></param>
    /// <returns></returns>
    private static bool CheckExportToDgnFiles(string toDgnFile)
    {
        // Rejects a null or invalid path, then a path that cannot be written.
        if ((toDgnFile == null) || !Utils.IsValidFile(toDgnFile))
        {
            return false;
        }

        if (Utils.FileNotWriteable(toDgnFile))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// assign Object Properties Before ExToDgn
    /// </summary>
    /// <param name="sDwgFile">dwg file to be export</param>
    /// <param name="bAssignByLayerProps">check for assign properties the entitity from this drawing's layer</param>
    /// <param name="RemapColorBookToIndexChecked">remap from autocad color book color to index color</param>
    /// <param name="SelectedDgnMappingSetup">curent select dgn setup</param>
    /// <param name="outputDwgFile">outputDwgFile</param>
    private static bool assignObjectPropsBeforeExToDgn(string sDwgFile, bool bAssignByLayerProps, bool RemapColorBookToIndexChecked, string SelectedDgnMappingSetup, out string outputDwgFile)
    {
        // Left empty on every path that returns false, and ExportToDgn then keeps the original
        // DWG.
        outputDwgFile = string.Empty;

        // Nothing to adjust when neither option is on, so no temporary copy is made.
        if (!bAssignByLayerProps && !RemapColorBookToIndexChecked) return false;

        if (_viewModel.CanceledByUser) return false;

        // May be null when no setup has that name, in which case the color remap helpers change
        // nothing.
        var dgnMappingSelected = GetSelectedDgnMappingSetup(SelectedDgnMappingSetup);
        try
        {
            // The drawing is read into a separate database, so the changes land only in the
            // temporary copy saved below.
            var db = Utils.GetDbByReadDwgFile(sDwgFile);
            if (db == null) return false;

            using (var tr = db.TransactionManager.StartTransaction())
            {
                try
                {
                    // Layers are remapped before entities so the layer colors copied to ByLayer
                    // entities below are already remapped.
                    if (RemapColorBookToIndexChecked && !string.IsNullOrEmpty(SelectedDgnMappingSetup))
                    {

                        // Remap All LayerTableRecord firstly.
                        var lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                        // Step through each layer in the Layer table record
                        foreach (var ltrId in lt)
                        {
                            var ltr = tr.GetObject(ltrId, OpenMode.ForWrite) as LayerTableRecord;
                            RemapAutoCADColorbookToColorindexForLayerTableRecord(dgnMappingSelected, ltr);
                        }
                    }

                    var blockTable = (BlockTable)(tr.GetObject(db.BlockTableId, OpenMode.ForRead));
                    var model =
                        (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace],
                            OpenMode.ForRead);

                    // Returning on cancel leaves the transaction uncommitted, so disposing it
                    // discards the changes made so far.
                    foreach (var id in model)
                    {
                        if (_viewModel.CanceledByUser) return false;

                        var dbObj = (Entity)tr.GetObject(id, OpenMode.ForWrite);
                        // Each ByLayer color, linetype, lineweight, plot style and transparency is
                        // replaced by the layer's own value, so the entity keeps its look without
                        // depending on its layer.
                        if (bAssignByLayerProps)
                        {
                            var layerTableRecord = (LayerTableRecord)dbObj.LayerId.GetObject(OpenMode.ForRead);

                            var lineTypeIdForLayer = layerTableRecord.LinetypeObjectId;
                            var lineTypeTableRecord = (LinetypeTableRecord)lineTypeIdForLayer.GetObject(OpenMode.ForRead);

                            if (dbObj.Color.ToString().ToUpper() == "BYLAYER")
                                dbObj.Color = layerTableRecord.Color;

                            if (dbObj.Linetype.ToUpper() == "BYLAYER")
                                dbObj.Linetype = lineTypeTableRecord.Name;

                            if (dbObj.LineWeight.ToString().ToUpper() == "BYLAYER")
                                dbObj.LineWeight = layerTableRecord.LineWeight;

                            // Assigning a plot style or transparency can throw; such failures are
                            // ignored for that entity and the other properties are kept.
                            if (dbObj.PlotStyleName.ToUpper() == "BYLAYER")
                            {
                                try
                                {
                                    dbObj.PlotStyleName = layerTableRecord.PlotStyleName;
                                }
                                catch
                                {
                                }
                            }

                            if (dbObj.Transparency.IsByLayer)
                            {
                                try
                                {
                                    dbObj.Transparency = layerTableRecord.Transparency;
                                }
                                catch
                                {
                                }
                            }
                        }

                        if (RemapColorBookToIndexChecked && !string.IsNullOrEmpty(SelectedDgnMappingSetup))
                        {
                            RemapAutoCADColorbookToColorindexForEntity(dgnMappingSelected, dbObj);

                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure part way is logged, then the changes already made are committed
                    // and the partial result is still saved.
                    Utils.WriteExceptionLog($"assignObjectPropsBeforeExToDgn 1", ex);
                }

                tr.Commit();
            }

            // Saved under a new temporary name in R27 format; the source DWG is not rewritten and
            // the caller receives the new path.
            outputDwgFile = Utils.GetNotExistingTempDwgFile(sDwgFile);
            Utils.SaveToDwg(db, outputDwgFile, ExportSaveFormat.R27);
            db.Dispose();
        }
        catch (Exception ex)
        {
            Utils.WriteExceptionLog($"assignObjectPropsBeforeExToDgn 2", ex);
            return false;
        }

        return true;
    }

    /// <summary>
    /// get Selected DgnMappingSetup
    /// </summary>
    /// <param name="SelectedDgnMappingSetup"></param>
    private static DgnMappingSetup GetSelectedDgnMappingSetup(string SelectedDgnMappingSetup)
    {
        //Read data in the file to memory firstly
        var syncRead = DgnSetupsIniFile.GlobalDgnSetupsIniFile;

        // Returns the first setup whose name matches exactly, or null when none does.
        foreach (var dgnmapset in syncRead._dgnMappingSetups)
        {
            if (dgnmapset.Name == SelectedDgnMappingSetup)
            {
                return dgnmapset;

            }
        }
        return null;
    }


    /// <summary>
    /// Remap AutoCADColorbookToColorindex
    /// </summary>
    /// <param name="dgnMappingSelected">current dgn setup</param>
    /// <param name="entity">object to do change color</param>
    private static void RemapAutoCADColorbookToColorindexForEntity(DgnMappingSetup dgnMappingSelected, Entity entity)
    {
        try
        {
            if (dgnMappingSelected != null && entity != null)
            {
                var strbookname = entity.Color.BookName;
                var strcolorname = entity.Color.ColorName;

                // Example: book "B" and color "C" give the key "B|:C"; a color without a book name
                // or color name gets an empty key instead.
                var strname = strbookname + MAPPING_SETUP_ITEM_NAME_SEPARATOR + strcolorname;
                if (string.IsNullOrEmpty(strbookname) || string.IsNullOrEmpty(strcolorname))
                    strname = string.Empty;

                if (dgnMappingSelected.DwgToDgnColors.ContainsKey(strname))
                {
                    // The mapped value is parsed as a 16-bit color index; a value that does not
                    // parse throws, is logged, and leaves the color unchanged.
                    entity.Color = Color.FromColorIndex(ColorMethod.ByAci, System.Int16.Parse(dgnMappingSelected.DwgToDgnColors[strname]));
                }
            }
        }
        catch (Exception ex)
        {
            Utils.WriteExceptionLog("Remap AutoCADColorbookToColorindex ForEntity", ex);
        }
    }


    /// <summary>
    /// Remap AutoCADColorbookToColorindex
    /// </summary>
    /// <param name="dgnMappingSelected">cuurent dgn setup</param>
    /// <param name="entity">object to do change color</param>
    private static void RemapAutoCADColorbookToColorindexForLayerTableRecord(DgnMappingSetup dgnMappingSelected, LayerTableRecord entity)
    {
        try
        {
            if (dgnMappingSelected != null && entity != null)
            {
                var strbookname = entity.Color.BookName;
                var strcolorname = entity.Color.ColorName;

                // Builds the same book-and-color key as the entity version, so layers and entities
                // are looked up in the same DwgToDgnColors table.
                var strname = strbookname + MAPPING_SETUP_ITEM_NAME_SEPARATOR + strcolorname;
                if (string.IsNullOrEmpty(strbookname) || string.IsNullOrEmpty(strcolorname))
                    strname = string.Empty;

                if (dgnMappingSelected.DwgToDgnColors.ContainsKey(strname))
                {
                    entity.Color = Color.FromColorIndex(ColorMethod.ByAci, System.Int16.Parse(dgnMappingSelected.DwgToDgnColors[strname]));
                }
            }
        }
        catch (Exception ex)
        {
            Utils.WriteExceptionLog("RemapAutoCADColorbookToColorindexForLayerTableRecord", ex);
        }
    }

    /// <summary>
    /// Only colors from a color book are changed: the book color is kept, turned into an index
    /// color using its current index and method, or turned into the RGB color it shows, depending
    /// on the option.
    /// </summary>
    private static void HandleColorBookForLayerTableRecord<T>(
        ViewModelEnum.AcadColorBookRemapOption iAcadColorBookRemapOption, T dbObj) where T : LayerTableRecord
    {
        if (!dbObj.Color.HasBookName) return;

        switch (iAcadColorBookRemapOption)
        {
            case ViewModelEnum.AcadColorBookRemapOption.UseAcadColorBookColor:
                break;
            case ViewModelEnum.AcadColorBookRemapOption.UseAcadColorIndex:
                try
                {
                    // A failure to build the index color is ignored and the book color stays.
                    dbObj.Color = Color.FromColorIndex(dbObj.Color.ColorMethod, dbObj.Color.ColorIndex);
                }
                catch
                {
                }

                break;
            case ViewModelEnum.AcadColorBookRemapOption.UseRgbColor:
                dbObj.Color = Color.FromRgb(dbObj.Color.ColorValue.R, dbObj.Color.ColorValue.G,
                    dbObj.Color.ColorValue.B);
                break;
        }
    }

    /// <summary>
    /// Same three choices as the layer version; the RGB choice also sets setEntityToRgbColor so the
    /// caller can tell that the entity's color became an RGB value.
    /// </summary>
    private static void HandleColorBookForEntity(ViewModelEnum.AcadColorBookRemapOption iAcadColorBookRemapOption,
        Entity dbObj, ref bool setEntityToRgbColor)
    {
        if (!dbObj.Color.HasBookName) return;

        switch (iAcadColorBookRemapOption)
        {
            case ViewModelEnum.AcadColorBookRemapOption.UseAcadColorBookColor:
                break;
            case ViewModelEnum.AcadColorBookRemapOption.UseAcadColorIndex:
                try
                {
                    dbObj.Color = Color.FromColorIndex(dbObj.Color.ColorMethod, dbObj.Color.ColorIndex);
                }
                catch
                {
                }

                break;
            case ViewModelEnum.AcadColorBookRemapOption.UseRgbColor:
                setEntityToRgbColor = true;
                dbObj.Color = Color.FromRgb(dbObj.Color.ColorValue.R, dbObj.Color.ColorValue.G, dbObj.Color.ColorValue.B);
                break;
        }
    }

    /// <summary>
    /// Export a dwg file to a dgn file
    /// </summary>
    /// <param name="fromDwgFile"></param>
    /// <param name="toDgnFile"></param>
    private static void ExportToDgn(string fromDwgFile, string toDgnFile)
    {
        // An invalid or unwritable target ends the conversion without an error.
        if (!CheckExportToDgnFiles(toDgnFile)) return;

        if (File.Exists(fromDwgFile))
        {
            // Settings are read once and used for both the preprocessing and the conversion.
            var seuvm = new ExportSettingsViewModel();
            if (Utils.IsMicroStationInstalled)
            {
                // Use MicrostationAPI instead commands
                var assignedDwg = string.Empty;
                // Optional preprocessing writes an adjusted temporary DWG; when one is produced it
                // becomes the conversion source instead of the exported DWG.
                assignObjectPropsBeforeExToDgn(fromDwgFile, seuvm.ReplaceByLayerPropertiesWithLayerProperties,
                    seuvm.RemapColorBookToIndexChecked, seuvm.SelectedDgnMappingSetup, out assignedDwg);

                if (!string.IsNullOrEmpty(assignedDwg) && File.Exists(assignedDwg)) fromDwgFile = assignedDwg;

                Utils.WriteLog("ExportToDgnByMicrostationAPI start.");
                // Runs the external converter and runs it a second time if no DGN file appears.
                ExportToDgnByMicrostationAPITryTwiceFirstRun(fromDwgFile, toDgnFile);
                Utils.WriteLog("ExportToDgnByMicrostationAPI end.");
            }
            else
            {
                // Without MicroStation the conversion reads the ini file whose export section
                // Execute rewrote before the export began.
                var strMappingFile = Utils.GetDgnMappingFilePath();
                ObjectExploder.ConvertDwgToDgn(fromDwgFile, toDgnFile, seuvm.SeedFile, strMappingFile,
                    (int)seuvm.SelectedDgnVersion);
            }
        }
    }

    /// <summary>
    /// Get arguments for ToDgn exe
    /// </summary>
    /// <param name="fromDwgFile"></param>
    /// <param name="toDgnFile"></param>
    /// <returns></returns>
    private static string GetToDgnArguments(string fromDwgFile, string toDgnFile)
    {
        // Each value is quoted and follows its DefinedStrings prefix; booleans are passed as 1 or
        // 0 and the DGN version as its integer value.
        var strArgs = $@"{DefinedStrings.FromDwgFile}""{fromDwgFile}""";
        strArgs += $@" {DefinedStrings.ToDgnFile}""{toDgnFile}""";

        var exportSettingsViewModel = new ExportSettingsViewModel();
        strArgs += $@" {DefinedStrings.SeedFile}""{exportSettingsViewModel.SeedFile}""";
        strArgs += $@" {DefinedStrings.DwsFile}""{exportSettingsViewModel.DwsFile}""";
        strArgs += $@" {DefinedStrings.UseRemappingFile}""{(exportSettingsViewModel.UseRemappingFile ? 1 : 0)}""";
        strArgs += $@" {DefinedStrings.RemappingFile}""{exportSettingsViewModel.RemappingFile}""";
        strArgs += $@" {DefinedStrings.SelectedDgnVersion}""{(int)exportSettingsViewModel.SelectedDgnVersion}""";
        strArgs += $@" {DefinedStrings.OutputLog}""{(Utils.IsWriteLog ? 1 : 0)}""";
        return strArgs;
    }

    /// <summary>
    ///Get the BAT file path exported to DGN version 8 by MicroStaion API 
    /// </summary>
    public static string GetBatFile()
    {
        // Built from the module folder plus a fixed file name; the path is returned whether or not
        // the file exists.
        var strPath = Utils.GetCurModulePath();
        return strPath + "ExportDwgToDgnByMicrostationAPI.bat";
    }

    /// <summary>
    /// ExportToDgnByMicrostationAPI
    /// Call TalneZo.exe to export DGN
    /// </summary>
    private static bool ExportToDgnByMicrostationAPI(string fromDwgFile, string toDgnFile)
    {
        if (_viewModel.CanceledByUser) return false;

        // Convert dwg to dgn
        var fileName = Utils.GetCurModulePath() + "TalneZo.exe";

        // Returns true whenever the executable exists, even if the process fails; callers check
        // for the DGN file instead.
        if (File.Exists(fileName))
        {
            try
            {
                Utils.WriteLog($"Call TalneZo.exe to export DGN");
                var p = new Process();
                p.StartInfo.FileName = fileName;
                p.StartInfo.Arguments = GetToDgnArguments(fromDwgFile, toDgnFile);
                p.StartInfo.CreateNoWindow = true;
                // No window and no shell, so the process runs in the background while this thread
                // waits.
                p.StartInfo.UseShellExecute = false;

                p.Start();
                // Waits by process name and id, polling, for at most the default ten minutes.
                WaitProcessToEnd(Path.GetFileNameWithoutExtension(fileName), p.Id, "Export To DGN");
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("ExportToDgnByMicrostationAPI", ex);
            }

            return true;
        }

        Utils.WriteLog("Error! Cannot find TalneZo.exe.");
        return false;
    }

    /// <summary>
    /// Wait process to Exit
    /// </summary>
    /// <param name="processName"></param>
    /// <param name="maxWaitMinutes"></param>
    private static void WaitProcessToEnd(string processName, int processId, string procDesc,int maxWaitMinutes = 10)
    {
        // Polls once per second until no process with this name has the started id, or the limit
        // passes; with the default 10 minutes that is at most 600 polls.
        var iMaxSeconds = maxWaitMinutes * 60;
        bool bNeedDoMoreWait = true;
        var iWaitSeconds = 0;
        while (iWaitSeconds < iMaxSeconds && bNeedDoMoreWait)
        {
            Thread.Sleep(1000);
            iWaitSeconds++;

            bNeedDoMoreWait = false;
            var processes = Process.GetProcessesByName(processName);
            foreach (var p in processes)
            {
                if (p.Id == processId)
                {
                    bNeedDoMoreWait = true;
                }
            }
        }

        // Still running at the limit, so the process with the started id is killed.
        if (bNeedDoMoreWait)
        {
            Utils.WriteLog($"!!! Time Out !!! for {procDesc}");
            var processes = Process.GetProcessesByName(processName);
            foreach (var p in processes)
            {
                if (p.Id == processId)
                {
                    p.Kill();
                }
            }
        }

        // The logged figure counts polls of about one second each, not exact elapsed time.
        Utils.WriteLog($"{procDesc} costs: {iWaitSeconds} seconds");
    }

    /// <summary>
    /// Microstation API is not stable. It fails probably. Try twice.
    /// </summary>
    /// <param name="fromDwgFile"></param>
    /// <param name="toDgnFile"></param>
    private static void ExportToDgnByMicrostationAPITryTwiceFirstRun(string fromDwgFile, string toDgnFile)
    {
        // The second attempt happens only when the first leaves no DGN file, so at most two runs
        // are made.
        ExportToDgnByMicrostationAPI(fromDwgFile, toDgnFile);
        if (!File.Exists(toDgnFile))
        {
            Utils.WriteLog($"!! Microstation API fails - run MicrostationAPI again.");
            ExportToDgnByMicrostationAPI(fromDwgFile, toDgnFile);
        }
    }

    /// <summary>
    /// Version 2008, 2007, 2004, 2000i, 2000 are not stable when export a paper layout
    /// 
    /// Regen the temp files
    /// </summary>
    /// <param name="filePath"></param>
    internal static bool ExportPaperLayoutToDwg(string filePath, ExportSaveFormat version)
    {
        // Clears text information left from an earlier layout before exporting this one.
        MTextProcessor.DeleteC3DExportToDwgMTextInfo();

        var bFinalResult = false;
        try
        {
            // Unwritable target or missing directory returns false before anything is changed.
            if (Utils.FileNotWriteable(filePath))return bFinalResult;

            // Create destination directory if not exists
            if (!Utils.CreateDirIfNotExists(filePath))return bFinalResult;

            // Read once so both export paths act on the same layout id.
            var currentLayout = LayoutManager.Current.CurrentLayout;

            // Lock the document before drawing XRefs synchronously.
            // Otherwise some objects in paper layout would be missing
            // Here there are C3D objects in model space and one paper layout, the XRefs mustbe inserted and drawing them synchronously.
            using (AcApi.CurDoc.LockDocument())
            {
                // Xrefs are bound into the current database first, so the exported layout includes
                // their contents.
                BindAndInsertAllXrefs(AcApi.CurDatabase);
                var blockEngine = Engine.Instance();
                // Chooses between exporting with text treated as MText plus post-processing, and a
                // direct export and save.
                if (Utils.CanExportLayoutEngineTreatTextAsMText())
                {
                    #region Export TestShort.dwg to a temp dwg firstly
                    // Exporting to dwg or dgn leaves behind annotation scale line in Major alignment station tag when text height = .100
                    //  and scale = .0370	

                    bFinalResult = ExportLayoutTreatTextAsMText(filePath, version, currentLayout, blockEngine);
                    #endregion
                }
                else
                {
                    // The exported database is saved directly in the requested format.
                    var exportedDb = blockEngine.ExportLayout(LayoutManager.Current.GetLayoutId(currentLayout));
                    bFinalResult = Utils.SaveToDwg(exportedDb, filePath, version);
                }
            }
        }
        catch(Exception ex)
        {
            Utils.WriteExceptionLog($"ExportPaperLayoutToDwg file is {filePath}", ex);
            return false;
        }

        return bFinalResult;
    }

    /// <summary>
    /// Export Layout with treating text as MtText
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="version"></param>
    /// <param name="currentLayout"></param>
    /// <param name="engine"></param>
    /// <returns></returns>
    private static bool ExportLayoutTreatTextAsMText(string filePath, ExportSaveFormat version,
        string currentLayout, Engine engine)
    {
        // Text is exported as MText and each converted object keeps its source handle, which
        // HandleMTextsAfterExportLayout processes before saving.
        CustomObjectConversionSettings customObjectConversionSettings = new CustomObjectConversionSettings();
        customObjectConversionSettings.TreatTextAsMText = true;
        customObjectConversionSettings.AppendOriginalEntityHandle = true;

        // out put the layouts. The output file will contain paper and model space.
        var tempDbPath = engine.ExportLayout(LayoutManager.Current.GetLayoutId(currentLayout),
            customObjectConversionSettings);
        MTextProcessor pro = new MTextProcessor();
        pro.HandleMTextsAfterExportLayout(tempDbPath);

        // Fix Major_Station_and_Offset_Labels_Using_Plan_B_Single_Point_Surface_on_Curves_100.dwg
        return Utils.SaveToDwg(tempDbPath, filePath, version);
    }


    /// <summary>
    /// This function is used to bind the xref
    /// </summary>
    /// <param name="db">Host Database Object in AutoCad</param>
    internal static void BindAndInsertAllXrefs(Database db)
    {
        // Collects blocks of xrefs that are resolved both in the graph node and in their block
        // record, skipping null or erased ids.
        var xGraph = db.GetHostDwgXrefGraph(false);

        using var objectIds = new ObjectIdCollection();
        using (var tr = db.TransactionManager.StartTransaction())
        {
            for (var i = 0; i < xGraph.NumNodes; i++)
            {
                var xgn = xGraph.GetXrefNode(i);
                if (xgn.XrefStatus != XrefStatus.Resolved)
                    continue;
                var id = xgn.BlockTableRecordId;
                if (id.IsNull || id.IsErased)
                    continue;
                var btr = tr.GetObject(id, OpenMode.ForRead, false) as BlockTableRecord;
                if (btr != null)
                    if (btr.XrefStatus == XrefStatus.Resolved)
                        objectIds.Add(id);
            }

            // Committed after read-only access; only ids were collected.
            tr.Commit();
        }

        //The drawing transferred from AecLand has XRefs without any paper layout.
        //In this time we still need to bind the XRefs first.
        try
        {
            // Binds in insert mode, and only when at least one resolved xref was found; a bind
            // failure is logged and the export goes on.
            if (objectIds.Count > 0)
                db.BindXrefs(objectIds, true);
        }
        catch (Exception ex)
        {
            // AutoCad can't bind an xref if the drawing is not saved.
            Utils.WriteLog($"!Exception here - BindInsertAllXrefs is reasonable:{ex.Message}");
        }
    }

    /// <summary>
    /// Switch layout
    /// </summary>
    /// <param name="layoutName"></param>
    private static void SwithLayout(string layoutName)
    {
        // Compared case-insensitively; the layout is set only when it differs, and the document is
        // locked for the change.
        if (string.Compare(LayoutManager.Current.CurrentLayout, layoutName, StringComparison.OrdinalIgnoreCase) != 0)
        {
            using (AcApi.CurDoc.LockDocument())
            {
                LayoutManager.Current.CurrentLayout = layoutName;
            }
        }
    }

    #endregion
}
