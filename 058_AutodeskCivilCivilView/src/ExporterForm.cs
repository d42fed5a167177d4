using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Aec;
using Autodesk.CVE.Data.Civil;
using Autodesk.CVE.Data.Vesper;
using Lanvitec.Math.Core;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Autodesk.Civil.CivilView;

public class ExporterForm : Form
{
    /// <summary>
    /// Names of the values kept under the Civil View registry key; ConfigurationToRegistry and
    /// ConfigurationFromRegistry read and write values with these same names.
    /// </summary>
    private const string RegistryKeyMatConfigFile = "MaterialConfigFile";
    private const string RegistryKeyCorridorCodes = "CorridorCodes";
    private const string RegistryKeyAlignmentIntervalTangent = "AlignmentIntervalTangent";
    private const string RegistryKeyAlignmentIntervalCurve = "AlignmentIntervalCurve";
    private const string RegistryKeyAlignmentIntervalSpiral = "AlignmentIntervalSpiral";
    private const string RegistryKeyDefaultElevation = "DefaultElevation";
    /// <summary>
    /// Opens the given product root key under HKLM, reads its UPIRELEASE value and puts it into a
    /// fixed Civil View subkey path. If the value is missing or is not a string, an empty string is
    /// used, so the path then has a space right before the final segment.
    /// </summary>
    private static string GetCivilViewRegistryPath(string productKeyName)
    {
        object? obj = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(productKeyName).GetValue("UPIRELEASE");
        string productSubKeyName = (obj as string) ?? string.Empty;
        return $"Software\\Autodesk\\Civil View\\Exporter for Civil 3D {productSubKeyName}\\3.3";
    }

    /// <summary>
    /// Evaluated on each access, so every registry call that uses it reads the release value again.
    /// Both this path and the machine path get that value from HKLM, even though this one is later
    /// opened under HKCU.
    /// </summary>
    private string UserRegistryPathCommon => GetCivilViewRegistryPath(HostApplicationServices.Current.UserRegistryProductRootKey);

    private string MachineRegistryPathCommon => GetCivilViewRegistryPath(HostApplicationServices.Current.MachineRegistryProductRootKey);

    private string HelpRegistryPath = HostApplicationServices.Current.MachineRegistryProductRootKey + "\\Extension for Civil View";
    /// <summary>
    /// Holds every item found by the last scan. ScanDrawing clears and refills it, Export writes
    /// from it, and FormClosing disposes it.
    /// </summary>
    private readonly CivDrawing _drawing = new CivDrawing();
    /// <summary>
    /// Shared by scanning and extraction. The LookupTable filled during the scan is what the
    /// corridor overloads later use to turn handles and keys back into items, so the scan must run
    /// before any export.
    /// </summary>
    private readonly ExportParameters _parameters = new ExportParameters();
    /// <summary>
    /// Collects one line per found item, invalid element, extraction step and corridor warning. The
    /// view-log button writes it to the command line.
    /// </summary>
    private readonly StringBuilder _eventLog = new StringBuilder();
    /// <summary>
    /// Holds the status text that was showing when a surface mesh optimisation began. The progress
    /// handler appends a face counter to it, so the label keeps naming the surface being processed.
    /// </summary>
    private string _currentSurfaceStatusMessage = string.Empty;
    /// <summary>
    /// Cleared for the whole export run so that ExporterFormClosing cancels any close request while
    /// extraction is under way; the finally block in Export sets it back.
    /// </summary>
    private bool _allowFormClosing = true;
    /// <summary>
    /// Total face count reported by the mesh-begin event; it is used as the denominator in the
    /// progress text and reset to 0 when the mesh step ends.
    /// </summary>
    private int _currentSurfaceFaceCount;
    /// <summary>
    /// Index of the single selected rule row, or -1 when no row is selected.
    /// MaterialsListViewSelectedIndexChanged keeps it current, and every add, move, remove, copy
    /// and paste action reads it.
    /// </summary>
    private int _selectedMaterialIndex = -1;
    /// <summary>
    /// Set by every action that changes the rule list and cleared by a successful save, a load or a
    /// new set. Closing, exporting, loading and starting a new set all ask before dropping changes
    /// while it is true.
    /// </summary>
    private bool _materialConfigurationNeedsSaving;
    /// <summary>
    /// Independent copy of the last copied rule. It stays null until the first copy, and the paste
    /// menu item stays disabled until then, which keeps paste from reading a null buffer.
    /// </summary>
    private MaterialMask? _materialMaskBuffer;
    /// <summary>
    /// Running totals shown in the status bar during corridor analysis. The applied-subassembly
    /// count is reset at the start of each region that is not a gap assembly, so its value is per
    /// region.
    /// </summary>
    private int Dex3totalExtractedRegions;
    private int Dex3totalExtractedAppliedAssemblies;
    private int Dex3totalExtractedAppliedSubassemblies;
    /// <summary>
    /// The applied subassembly currently being extracted. It is set before that subassembly's links
    /// are built so each exported link can record which applied subassembly it belongs to.
    /// </summary>
    private Dex3ExportAppliedSubAssembly Dex3currentExportAppliedSubAssembly;
    /// <summary>
    /// Name of the corridor being extracted, used as the prefix of every status message during
    /// corridor work.
    /// </summary>
    private string Dex3currentElementName = string.Empty;
    /// <summary>
    /// Replaced in Export by the container NetApi builds from the selection. Its fingerprint maps
    /// are cleared before any corridor is walked, so unique baseline ids start again at 0 on each
    /// export.
    /// </summary>
    private Dex3ExportContainer corridorExportContainer = new Dex3ExportContainer();
    /// <summary>
    /// Marker points taken from point-only subassemblies of the current applied assembly. Their
    /// codes are merged onto link points that sit at the same baseline XY position.
    /// </summary>
    private readonly List<Dex3ExportCalculatedPoint> Dex3markPoints = new List<Dex3ExportCalculatedPoint>();

    /// <summary>
    /// The order matters. Controls must exist before localisation and parameter setup touch them,
    /// the rule actions start disabled because no row is selected yet, and paste stays off until
    /// something has been copied.
    /// </summary>
    public ExporterForm()
    {
        InitializeComponent();
        InitializeLocalization();
        InitializeExportParameters();
        EnableMaterialFunctions(false);
        _tsmiMaterialsPasteRule.Enabled = false;
    }

    /// <summary>
    /// Replaces the designer placeholder texts with localised strings. The view-log button starts
    /// hidden and disabled.
    /// </summary>
    private void InitializeLocalization()
    {
        Text = Localizer.Get("UICaption");

        _btnViewLog.Text = Localizer.Get("UIButtonViewLog");
        _btnViewLog.Enabled = false;
        _btnViewLog.Visible = false;

        _btnExport.Text = Localizer.Get("UIButtonExport");
        _btnCancel.Text = Localizer.Get("UIButtonCancel");
        _btnHelp.Text = Localizer.Get("UIButtonHelp");

        _labelLinkCodeFilter.Text = Localizer.Get("UILabelLinkCodeFilter");
        _tbLinkCodeFilter.Text = Localizer.Get("UIDefaultLinkCodeFilter");

        _tabPageGeneral.Text = Localizer.Get("UITabTitleGeneralOptions");
        _tabPageMaterial.Text = Localizer.Get("UITabTitleMaterialOptions");

        _groupBoxCorridorOptions.Text = Localizer.Get("UIGroupTitleCorridorOptions");
        _groupBoxAlignmentOptions.Text = Localizer.Get("UIGroupTitleAlignmentOptions");
        _labelDefaultElevation.Text = Localizer.Get("UILabelDefaultElevation");
        _labelAlignmentIntervalTangent.Text = Localizer.Get("UILabelAlignmentIntervalTangent");
        _labelAlignmentIntervalCurve.Text = Localizer.Get("UILabelAlignmentIntervalCurve");
        _labelAlignmentIntervalSpiral.Text = Localizer.Get("UILabelAlignmentIntervalSpiral");

        _btnAddMaterialRule.Text = Localizer.Get("UIButtonMaterialsAdd");
        _btnEditMaterialRule.Text = Localizer.Get("UIButtonMaterialsEdit");
        _btnMoveMaterialRuleDown.Text = Localizer.Get("UIButtonMaterialsDown");
        _btnMoveMaterialRuleUp.Text = Localizer.Get("UIButtonMaterialsUp");
        _chMaterialsComment.Text = Localizer.Get("UIMaterialColumnComment");
        _chMaterialsId.Text = Localizer.Get("UIMaterialColumnId");
        _chMaterialsMask.Text = Localizer.Get("UIMaterialColumnMask");
        _chMaterialsType.Text = Localizer.Get("UIMaterialColumnType");
        _chMaterialsUTile.Text = Localizer.Get("UIMaterialColumnUTile");
        _chMaterialsVTile.Text = Localizer.Get("UIMaterialColumnVTile");
        _tsmiMaterialsAddRule.Text = Localizer.Get("UIButtonMaterialsAdd");
        _tsmiMaterialsCopyRule.Text = Localizer.Get("UIMaterialContextMenuItemCopyRule");
        _tsmiMaterialsEditRule.Text = Localizer.Get("UIMaterialContextMenuItemEditRule");
        _tsmiMaterialsPasteRule.Text = Localizer.Get("UIMaterialContextMenuItemPasteRule");
        _tsmiMaterialsRemoveRule.Text = Localizer.Get("UIMaterialContextMenuItemRemoveRule");
        _tsmiMoveMaterialsRuleDown.Text = Localizer.Get("UIButtonMaterialsDown");
        _tsmiMoveMaterialsRuleUp.Text = Localizer.Get("UIButtonMaterialsUp");
    }

    /// <summary>
    /// Starts from a new MaterialMatcher on every call, so calling it again after the developer
    /// options dialog throws away the rules loaded before. Defaults come from AppGlobals and are
    /// then overridden by the registry, which may load the configured rule file into the form.
    /// </summary>
    private void InitializeExportParameters()
    {
        _parameters.Materials = new MaterialMatcher();
        _parameters.LinkCode = Localizer.Get("UIDefaultLinkCodeFilter");
        _parameters.AccuracyEpsilon = AppGlobals.AccuracyEpsilon;
        _parameters.IncludeAppliedSubassemblyShapes = AppGlobals.IncludeAppliedSubassemblyShapes;
        ConfigurationFromRegistry();
        // An empty configured file name starts a new, unsaved rule set. A name pointing to a
        // missing file shows a warning first and then starts a new rule set too.
        if (string.IsNullOrEmpty(_parameters.Materials.ConfigurationFile))
        {
            CreateNewMaterials();
        }
        else if (!File.Exists(_parameters.Materials.ConfigurationFile))
        {
            MessageBox.Show(string.Format(CultureInfo.CurrentCulture, Localizer.Get("MsgWarnMaterialConfigFileNotFound"), _parameters.Materials.ConfigurationFile), Localizer.Get("UICaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            CreateNewMaterials();
        }

        // The list view is rebuilt and the material tab title shows only the file name part of the
        // configuration path, for example "(roads.xml)" for a full path ending in roads.xml.
        FillMaterialsList();
        _tabPageMaterial.Text = Localizer.Get("UITabTitleMaterialOptions") + " (" + Path.GetFileName(_parameters.Materials.ConfigurationFile) + ")";
    }

    /// <summary>
    /// Runs once when the form is shown, and the scan at the end is what fills the tree.
    /// </summary>
    private void ExporterFormLoad(object sender, EventArgs e)
    {
        // When not in Vesper mode, a developer options dialog is shown first and the parameters
        // are rebuilt afterwards, so they pick up the AppGlobals values as they stand once the
        // dialog closes.
        if (!AppGlobals.ExportVesper)
        {
            DevOptionsForm devOptionsForm = new DevOptionsForm();
            devOptionsForm.ShowDialog(this);
            InitializeExportParameters();
        }

        if (AppGlobals.OfferCorridorRebuild)
        {
            NetApi netApi = new NetApi();
            int numberOfOutOfDateCorridors = netApi.GetNumberOfOutOfDateCorridors();
            // The question is asked only when at least one corridor is out of date; the rebuild
            // runs only if the user answers Yes.
            if (numberOfOutOfDateCorridors != 0 && MessageBox.Show(string.Format(CultureInfo.CurrentCulture, Localizer.Get("MsgAskRebuildOODCorridors"), numberOfOutOfDateCorridors), Localizer.Get("UICaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                netApi.RebuildOutOfDateCorridors();
            }
        }

        ScanDrawing();
    }

    /// <summary>
    /// While an export is running, closing is refused. Otherwise unsaved rule changes are offered
    /// for saving first.
    /// </summary>
    private void ExporterFormClosing(object sender, FormClosingEventArgs e)
    {
        if (!_allowFormClosing)
        {
            e.Cancel = true;
        }
        else
        {
            // Answering No discards the changes and closes. Answering Yes keeps the form open if
            // SaveMaterials returns false, which happens when the save dialog is cancelled, the
            // write fails or the list is empty.
            if (_materialConfigurationNeedsSaving && MessageBox.Show(Localizer.Get("MsgAskUnsavedMaterialChanges"), Localizer.Get("UICaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && !SaveMaterials())
            {
                e.Cancel = true;
                return;
            }

            // The options are written to the user key before the drawing is disposed, on every
            // close that is allowed to go ahead.
            ConfigurationToRegistry();
            _drawing?.Dispose();
        }
    }

    // Scans drawing and updates user interface accordingly.
    private void ScanDrawing()
    {
        // The wait cursor stays on until the tree is rebuilt. If any step throws, the rest of the
        // method is skipped and the cursor is not restored.
        Cursor = Cursors.WaitCursor;
        // Both the handle lookup table and the item lists are emptied first so that nothing from
        // an earlier scan is left behind to be picked up during export.
        _parameters.LookupTable.Clear();
        _drawing.Clear();
        _drawing.Parameters = _parameters;

        NetApi netApi = new NetApi();
        // These handlers write one log line per item found and per invalid element, and they echo
        // to the command line when AppGlobals asks for it.
        netApi.ItemFound += ItemFoundEventHandler;
        netApi.InvalidElementFound += InvalidElementFoundEventHandler;
        _drawing.Assemblies.AddRange(netApi.GetAssemblies(_parameters));
        _drawing.Subassemblies.AddRange(netApi.GetSubassemblies(_parameters));
        _drawing.Alignments.AddRange(netApi.GetAlignments(_parameters));
        _drawing.SiteAlignments.AddRange(netApi.GetSiteAlignments(_parameters));
        _drawing.PipeNetworks.AddRange(netApi.GetPipeNetworks(_parameters));
        _drawing.Sites.AddRange(netApi.GetSites(_parameters));
        _drawing.PointGroups.AddRange(netApi.GetPointGroups(_parameters));
        _drawing.Surfaces.AddRange(netApi.GetSurfaces(_parameters));
        _drawing.Corridors.AddRange(netApi.GetCorridors(_parameters));
        // Featurelines are attached to sites that have already been collected, so this call has to
        // come after GetSites.
        netApi.GetSiteFeaturelines(_parameters, _drawing.Sites);
        netApi.ItemFound -= ItemFoundEventHandler;
        netApi.InvalidElementFound -= InvalidElementFoundEventHandler;
        // Called only after every list is filled, so that it works on the complete set of items.
        _drawing.Reconstruct();
        // The tree reflects the rebuilt drawing, and each node's Tag points at its item.
        GenerateNodes();
        _statusLabel.Text = string.Empty;
        _statusStrip.Refresh();
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Checks the selection and filter, asks about unsaved rules, saves the options and asks for an
    /// output file. It then extracts the selected items, builds and strips the corridor data and
    /// writes the result. After the first attempt, successful or not, the form stays in a finished
    /// state.
    /// </summary>
    private void Export()
    {
        // Item flags have to be set from the tree before GetSelectedItems can see what the user
        // ticked.
        SelectorToSelection();
        IEnumerable<CivItem> selectedItems = _drawing.GetSelectedItems();
        int selectedItemCount = selectedItems.Count();
        if (selectedItemCount == 0)
        {
            MessageBox.Show(Localizer.Get("ErrSelectionErrorNoneSelected"), Localizer.Get("ErrSelectionErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // Only the first token of the filter box is used. A missing code blocks the export only
        // when at least one corridor is selected; otherwise LinkCode keeps its earlier value.
        string corridorFilteringLinkCode = GetCorridorFilteringLinkCode();
        if (corridorFilteringLinkCode == null && _drawing.GetSelectedItems(CivItemType.Corridor).Count() > 0)
        {
            MessageBox.Show(Localizer.Get("ErrMissingCorridorCode"), Localizer.Get("ErrMissingCorridorCodeCaption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        if (corridorFilteringLinkCode != null)
        {
            _parameters.LinkCode = corridorFilteringLinkCode;
        }

        // Same prompt as on close. A Yes whose save fails or is cancelled stops the export. A No
        // goes ahead, and Extract still reads the rules as they stand in the list view.
        if (_materialConfigurationNeedsSaving && MessageBox.Show(Localizer.Get("MsgAskUnsavedMaterialChanges"), Localizer.Get("UICaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && !SaveMaterials())
        {
            return;
        }

        ConfigurationToRegistry();

        // The suggested output name is the drawing name without its extension plus the export
        // extension, and the dialog starts in the drawing's folder.
        string drawingPath = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name;
        string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(drawingPath);
        string directoryName = Path.GetDirectoryName(drawingPath);
        SaveFileDialog saveFileDialog = new SaveFileDialog
        {
            FilterIndex = 1,
            RestoreDirectory = true,
            InitialDirectory = directoryName,
            DefaultExt = Localizer.Get("OFDDefaultExtension"),
            Title = Localizer.Get("OFDExportFile"),
            Filter = Localizer.Get("OFDFilter"),
            FileName = fileNameWithoutExtension + Localizer.Get("OFDVSPExtension")
        };
        // Outside Vesper mode, the dialog switches to the other extension, title and filter set.
        if (!AppGlobals.ExportVesper)
        {
            saveFileDialog.DefaultExt = Localizer.Get("OFDDefaultCivilizerExtension");
            saveFileDialog.Title = Localizer.Get("OFDCivilizerFile");
            saveFileDialog.Filter = Localizer.Get("OFDCivilizerFilter");
            saveFileDialog.FileName = fileNameWithoutExtension + Localizer.Get("OFDCivilizerExtension");
        }

        if (saveFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        string fileName = saveFileDialog.FileName;
        _drawing.DrawingFileName = drawingPath;
        _drawing.ProductVersion = ProductInformation.VersionIdAsDouble;
        // The progress maximum leaves out assemblies, subassemblies and site featurelines because
        // Extract never steps for them. For example, 10 selected items with 2 assemblies, 1
        // subassembly and 3 featurelines give a maximum of 4. UpdateProgressStep raises the
        // maximum if more steps arrive.
        int count = _drawing.GetSelectedItems(CivItemType.Assembly).Count();
        int count2 = _drawing.GetSelectedItems(CivItemType.Subassembly).Count();
        int count3 = _drawing.GetSelectedItems(CivItemType.SiteFeatureline).Count();
        int num = selectedItemCount - count - count2 - count3;
        _progressBar.Maximum = num;
        _progressBar.Value = 0;
        // Blocks closing until the finally block runs.
        _allowFormClosing = false;
        double num2 = 0.0;
        Stopwatch stopwatch = new Stopwatch();
        try
        {
            Cursor = Cursors.WaitCursor;
            stopwatch.Start();
            // Extract runs first and uses the form's current option values; the corridor container
            // is built afterwards from the same selection.
            Extract(selectedItems);
            NetApi netApi = new NetApi();
            corridorExportContainer = netApi.PutSelectedCorridorsintoDex3ExportContainer(selectedItems);
            // Clearing both maps makes fingerprint ids start at 0 and keeps baselines from an
            // earlier container out of this run.
            corridorExportContainer.FingerprintedBaseBaselines.Clear();
            corridorExportContainer.UniqueBaseBaselines.Clear();
            // The gap assembly names gathered here are what region extraction checks before it
            // walks applied assemblies.
            netApi.Dex3GatherDotNetGapAssemblyNames(corridorExportContainer);
            // Every corridor is fully extracted before any strips are generated. Each element is
            // cast to Dex3ExportCorridor, so the container is expected to hold only corridors.
            for (int i = 0; i < corridorExportContainer.Elements.Count; i++)
            {
                Dex6ExtractCorridor(corridorExportContainer.Elements[i] as Dex3ExportCorridor);
            }

            // Strips are built from the extracted links using the single filter code and the
            // current material rules.
            for (int j = 0; j < corridorExportContainer.Elements.Count; j++)
            {
                (corridorExportContainer.Elements[j] as Dex3ExportCorridor)!.GenerateStrips(corridorFilteringLinkCode, _parameters.Materials);
            }

            // The timer stops before writing, so the reported time covers extraction only. For
            // example, 12345 ms becomes 12.345 s and is shown rounded to 12.3.
            stopwatch.Stop();
            num2 = stopwatch.ElapsedMilliseconds / 1000f;
            if (!AppGlobals.ExportVesper)
            {
                _drawing.Write(fileName);
            }
            else
            {
                // In Vesper mode the drawing data goes into an in-memory container first, the
                // corridor generators add to it, and only the final Write creates the file.
                VesperData vesperData = _drawing.WriteToVesperContainer(writeToFile: false, writeDetailedMessages: true);
                corridorExportContainer.VesperGenBaselines(vesperData, corridorFilteringLinkCode, _parameters);
                corridorExportContainer.VesperGenOffsetBaselines(vesperData, corridorFilteringLinkCode, _parameters);
                corridorExportContainer.VesperGenFeaturelines(vesperData, corridorFilteringLinkCode, _parameters);
                corridorExportContainer.VesperGenCorridorMeshes(vesperData, corridorFilteringLinkCode, _parameters);
                // Corridor warnings are logged only on this path, after generation and before the
                // file is written.
                Dex3CorridorExtractionWarningsToLog();
                vesperData.Write(fileName);
            }

            _statusLabel.Text = string.Format(Localizer.Get("MSGExtractionTime"), Math.Round(num2, 1));
        }
        catch
        {
            // Any exception from extraction or writing ends up here. The user sees one generic
            // error and the status bar shows the failure; the exception itself is not logged.
            MessageBox.Show(Localizer.Get("ErrorExtractionFailed"), Localizer.Get("UICaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            _statusLabel.Text = Localizer.Get("MSGExtractionFailed");
        }
        finally
        {
            // Runs whatever happened, so the cursor and the ability to close always come back.
            Cursor = Cursors.Default;
            _allowFormClosing = true;
        }

        // Turns the view-log button on and colours it so the collected log can be sent to the
        // command line.
        if (_eventLog.ToString().Split(new string[2] { Environment.NewLine, "\n" }, StringSplitOptions.None).Length != 0)
        {
            _btnViewLog.Enabled = true;
            _btnViewLog.ForeColor = Color.DarkRed;
            _btnViewLog.BackColor = Color.DarkSalmon;
        }

        // After an export attempt the form is done: Export and the tree are disabled and Cancel
        // becomes Close.
        _btnCancel.Text = Localizer.Get("UIButtonClose");
        _btnExport.Enabled = false;
        _civilTree.Enabled = false;
        _progressBar.Value = 0;
    }

    /// <summary>
    /// Copies the form values into the parameters, then extracts the selected items one type at a
    /// time in a fixed order: alignments, sites, point groups, pipe networks, corridors and
    /// surfaces. Each type filter walks the item sequence again, and each item of these types
    /// advances the progress bar once.
    /// </summary>
    private void Extract(IEnumerable<CivItem> items)
    {
        GetConfigurationFromForm();
        NetApi netApi = new NetApi();
        // These events feed the log and the status bar. The mesh events drive the face counter
        // shown while a surface mesh is optimised.
        netApi.Extraction += ExtractionEventHandler;
        netApi.AppliedAssemblyExtraction += AppliedAssemblyExtractionEventHandler;
        netApi.MeshFromSurfacePointsBegin += MeshFromSurfacePointsBeginEventHandler;
        netApi.MeshFromSurfacePointsEnd += MeshFromSurfacePointsEndEventHandler;
        netApi.MeshFromSurfacePointsProgress += MeshFromSurfacePointsProgressEventHandler;
        string arg = Localizer.Get("LogMsgExportElementNameType");
        foreach (CivItem item in items.Where((CivItem i) => i.ItemType == CivItemType.Alignment))
        {
            AddToLog(string.Format(CultureInfo.InvariantCulture, arg, item.Head.Name, item.ItemType));
            netApi.Extract(_parameters, item as CivAlignment);
            UpdateProgressStep();
        }

        foreach (CivItem item2 in items.Where((CivItem i) => i.ItemType == CivItemType.Site))
        {
            AddToLog(string.Format(CultureInfo.InvariantCulture, arg, item2.Head.Name, item2.ItemType));
            // A site's featurelines are extracted before the site itself, and they do not get
            // progress steps of their own.
            if (item2 is CivSite civSite)
            {
                foreach (CivSiteFeatureline featureline in civSite.Featurelines)
                {
                    netApi.Extract(_parameters, featureline);
                }

                netApi.Extract(_parameters, civSite);
            }

            UpdateProgressStep();
        }

        foreach (CivItem item3 in items.Where((CivItem i) => i.ItemType == CivItemType.PointGroup))
        {
            AddToLog(string.Format(CultureInfo.InvariantCulture, arg, item3.Head.Name, item3.ItemType));
            netApi.Extract(_parameters, item3 as CivPointGroup);
            UpdateProgressStep();
        }

        foreach (CivItem item4 in items.Where((CivItem i) => i.ItemType == CivItemType.PipeNetwork))
        {
            AddToLog(string.Format(CultureInfo.InvariantCulture, arg, item4.Head.Name, item4.ItemType));
            netApi.Extract(_parameters, item4 as CivPipeNetwork);
            UpdateProgressStep();
        }

        foreach (CivItem item5 in items.Where((CivItem i) => i.ItemType == CivItemType.Corridor))
        {
            AddToLog(string.Format(CultureInfo.InvariantCulture, arg, item5.Head.Name, item5.ItemType));
            netApi.Extract(_parameters, item5 as CivCorridor);
            UpdateProgressStep();
        }

        foreach (CivItem item6 in items.Where((CivItem i) => i.ItemType == CivItemType.Surface))
        {
            AddToLog(string.Format(CultureInfo.InvariantCulture, arg, item6.Head.Name, item6.ItemType));
            netApi.Extract(_parameters, item6 as CivSurface);
            UpdateProgressStep();
        }

        // The handlers are removed once all types are done, so the NetApi instance holds no
        // reference to the form afterwards.
        netApi.Extraction -= ExtractionEventHandler;
        netApi.AppliedAssemblyExtraction -= AppliedAssemblyExtractionEventHandler;
        netApi.MeshFromSurfacePointsBegin -= MeshFromSurfacePointsBeginEventHandler;
        netApi.MeshFromSurfacePointsEnd -= MeshFromSurfacePointsEndEventHandler;
        netApi.MeshFromSurfacePointsProgress -= MeshFromSurfacePointsProgressEventHandler;
    }

    #region Tree GUI
    /// <summary>
    /// Adds folder nodes under rootNode. In each pair, Key[1] is the folder's own id and becomes
    /// the node Name so later Find calls can locate it, and Key[0] is its parent id. A folder whose
    /// parent has not been added yet lands directly under rootNode, so the order of the list
    /// decides the nesting.
    /// </summary>
    private void GenerateCustomFolderNodes(List<KeyValuePair<long[], string>> subFolders, TreeNode rootNode)
    {
        foreach (KeyValuePair<long[], string> subFolder in subFolders)
        {
            long item = subFolder.Key[1];
            long key = subFolder.Key[0];
            string value = subFolder.Value;
            string text = item.ToString();
            TreeNode treeNode = new TreeNode(value, (int)ExportIcons.FolderClosed, (int)ExportIcons.FolderClosed)
            {
                StateImageIndex = 0,
                Name = text,
                Tag = _drawing
            };
            treeNode.Expand();
            // The search covers the whole subtree. Exactly one match nests the folder there; zero
            // or several matches put it directly under rootNode. For example, the pair ({7, 12},
            // "Roads") becomes a node named "12" under the node named "7" if exactly one such node
            // exists.
            TreeNode[] array = rootNode.Nodes.Find(key.ToString(), searchAllChildren: true);
            if (array.Length == 1)
            {
                _ = array[0].Nodes.Add(treeNode);
            }
            else
            {
                _ = rootNode.Nodes.Add(treeNode);
            }
        }
    }

    /// <summary>
    /// Places an object node inside the folder whose node Name equals folderHandle. An empty
    /// handle, no match or more than one match puts it directly under rootNode.
    /// </summary>
    private void GenerateObjectNode(string folderHandle, TreeNode rootNode, TreeNode objectNode)
    {
        TreeNode[] array = Array.Empty<TreeNode>();
        if (!string.IsNullOrEmpty(folderHandle))
        {
            array = rootNode.Nodes.Find(folderHandle, searchAllChildren: true);
        }

        if (array.Length == 1)
        {
            _ = array[0].Nodes.Add(objectNode);
        }
        else
        {
            _ = rootNode.Nodes.Add(objectNode);
        }
    }

    /// <summary>
    /// Rebuilds the whole tree inside BeginUpdate/EndUpdate. The bold root is named after the
    /// drawing file, each category overload adds its own branch or nothing when its list is empty,
    /// and Sort then reorders the nodes using the tree's sorter.
    /// </summary>
    private void GenerateNodes()
    {
        _civilTree.BeginUpdate();
        _civilTree.Nodes.Clear();
        TreeNode treeNode = new TreeNode(Path.GetFileNameWithoutExtension(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name), (int)ExportIcons.Drawing, (int)ExportIcons.Drawing)
        {
            StateImageIndex = 0,
            Tag = _drawing,
            NodeFont = new Font(_civilTree.Font, _civilTree.Font.Style | FontStyle.Bold)
        };
        treeNode.Expand();
        GenerateNodes(treeNode, _drawing.PointGroups);
        GenerateNodes(treeNode, _drawing.Surfaces);
        GenerateNodes(treeNode, _drawing.Alignments);
        GenerateNodes(treeNode, _drawing.Sites);
        GenerateNodes(treeNode, _drawing.PipeNetworks);
        GenerateNodes(treeNode, _drawing.Corridors);
        _civilTree.Nodes.Add(treeNode);
        _civilTree.Sort();
        _civilTree.EndUpdate();
    }

    /// <summary>
    /// Corridors without baselines are not listed. Out-of-date and reference corridors are shown
    /// grey with the unchecked state image and a null Tag, so SelectorNodeToSelection can never
    /// mark them for export.
    /// </summary>
    private void GenerateNodes(TreeNode parentNode, IEnumerable<CivCorridor> corridors)
    {
        if (corridors.Count() == 0)
        {
            return;
        }

        TreeNode treeNode = new TreeNode(Localizer.Get("TNodeColCorridors"), (int)ExportIcons.Corridor, (int)ExportIcons.Corridor)
        {
            StateImageIndex = 0,
            Tag = _drawing
        };
        treeNode.Expand();
        _ = parentNode.Nodes.Add(treeNode);
        List<KeyValuePair<long[], string>> corridorProspectorFolders = NetApi.GetCorridorProspectorFolders();
        // The category node is in place before the folders are added, so folders and corridors
        // nest below it.
        GenerateCustomFolderNodes(corridorProspectorFolders, treeNode);
        foreach (CivCorridor corridor in corridors)
        {
            if (!corridor.HasBaselines)
            {
                continue;
            }

            TreeNode treeNode2 = new TreeNode(corridor.Head.Name, (int)ExportIcons.Corridor, (int)ExportIcons.Corridor)
            {
                StateImageIndex = 0,
                Tag = corridor
            };
            // The node is placed before its appearance changes, so even an unexportable corridor
            // appears inside its folder.
            GenerateObjectNode(corridor.Head.FolderHandle, treeNode, treeNode2);
            if (corridor.IsOutOfDate)
            {
                treeNode2.StateImageIndex = 1;
                // A null Tag is what keeps this node out of the selection, whatever state image it
                // shows.
                treeNode2.Tag = null;
                treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.CorridorOutOfDate);
                treeNode2.ForeColor = Color.Gray;
            }

            if (corridor.IsReferenceObject)
            {
                treeNode2.StateImageIndex = 1;
                treeNode2.Tag = null;
                treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.CorridorIsReferenceObject);
                treeNode2.ForeColor = Color.Gray;
            }
        }
    }

    /// <summary>
    /// Groups alignments by type into one subgroup per type that is present, each with its own
    /// folder tree from NetApi. The subgroups are attached to the category only after all of them
    /// are built. Reference alignments get a reference icon but keep their Tag and checked state,
    /// so unlike corridors they can still be exported.
    /// </summary>
    private void GenerateNodes(TreeNode parentNode, IEnumerable<CivAlignment> alignments)
    {
        if (alignments.Count() == 0)
        {
            return;
        }

        TreeNode treeNode = new TreeNode(Localizer.Get("TNodeColAlignments"), (int)ExportIcons.Alignment, (int)ExportIcons.Alignment)
        {
            StateImageIndex = 0,
            Tag = _drawing
        };
        treeNode.Expand();
        _ = parentNode.Nodes.Add(treeNode);
        // Each alignment goes into the list for its type; the first alignment of a type creates
        // that list.
        Dictionary<CivAlignmentType, List<CivAlignment>> dictionary = new Dictionary<CivAlignmentType, List<CivAlignment>>();
        foreach (CivAlignment alignment in alignments)
        {
            if (dictionary.ContainsKey(alignment.AlignmentType))
            {
                dictionary[alignment.AlignmentType].Add(alignment);
                continue;
            }

            List<CivAlignment> obj = new List<CivAlignment>(1)
        {
            alignment
        };
            dictionary.Add(alignment.AlignmentType, obj);
        }

        int num = 0;
        // One subgroup node per distinct alignment type that was found.
        TreeNode[] array = new TreeNode[dictionary.Count];
        foreach (KeyValuePair<CivAlignmentType, List<CivAlignment>> item2 in dictionary)
        {
            int num2;
            string text;
            // Picks the subgroup label and icon. Miscellaneous and any type without its own case
            // share the misc label and the plain alignment icon.
            switch (item2.Key)
            {
                case CivAlignmentType.Centerline:
                    text = Localizer.Get("TNodeColAlignmentsCenterline");
                    num2 = (int)ExportIcons.Alignment;
                    break;
                case CivAlignmentType.CurbReturn:
                    text = Localizer.Get("TNodeColAlignmentsCurbReturn");
                    num2 = (int)ExportIcons.AlignmentCurbReturn;
                    break;
                case CivAlignmentType.Offset:
                    text = Localizer.Get("TNodeColAlignmentsOffset");
                    num2 = (int)ExportIcons.AlignmentOffset;
                    break;
                case CivAlignmentType.Utility:
                    text = Localizer.Get("TNodeColAlignmentsUtility");
                    num2 = (int)ExportIcons.AlignmentUtility;
                    break;
                case CivAlignmentType.Rail:
                    text = Localizer.Get("TNodeColAlignmentsRail");
                    num2 = (int)ExportIcons.AlignmentRail;
                    break;
                case CivAlignmentType.Miscellaneous:
                    text = Localizer.Get("TNodeColAlignmentsMisc");
                    num2 = (int)ExportIcons.Alignment;
                    break;
                default:
                    text = Localizer.Get("TNodeColAlignmentsMisc");
                    num2 = (int)ExportIcons.Alignment;
                    break;
            }

            array[num] = new TreeNode(text, num2, num2)
            {
                StateImageIndex = 0,
                Tag = _drawing
            };
            array[num].Expand();
            // Folder ids are fetched per alignment type, so each subgroup holds only the folders
            // for that type.
            List<KeyValuePair<long[], string>> prospectorFoldersByAlignmentType = NetApi.GetProspectorFoldersByAlignmentType(item2.Key);
            GenerateCustomFolderNodes(prospectorFoldersByAlignmentType, array[num]);
            foreach (CivAlignment item in item2.Value)
            {
                TreeNode treeNode2 = new TreeNode(item.Head.Name, (int)ExportIcons.Alignment, (int)ExportIcons.Alignment)
                {
                    StateImageIndex = 0,
                    Tag = item
                };
                GenerateObjectNode(item.Head.FolderHandle, array[num], treeNode2);
                // Only the icon changes here; the Tag stays the alignment, so reference alignments
                // remain selectable.
                if (item.IsReferenceObject)
                {
                    switch (item.AlignmentType)
                    {
                        case CivAlignmentType.Centerline:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.AlignmentIsReference);
                            break;
                        case CivAlignmentType.CurbReturn:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.AlignmentCurbReturnIsReference);
                            break;
                        case CivAlignmentType.Offset:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.AlignmentOffsetIsReference);
                            break;
                        case CivAlignmentType.Utility:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.AlignmentUtilityIsReference);
                            break;
                        case CivAlignmentType.Rail:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.AlignmentRailIsReference);
                            break;
                        default:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.AlignmentIsReference);
                            break;
                    }
                }
                else
                {
                    switch (item.AlignmentType)
                    {
                        case CivAlignmentType.Centerline:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.Alignment);
                            break;
                        case CivAlignmentType.CurbReturn:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.AlignmentCurbReturn);
                            break;
                        case CivAlignmentType.Offset:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.AlignmentOffset);
                            break;
                        case CivAlignmentType.Utility:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.AlignmentUtility);
                            break;
                        case CivAlignmentType.Rail:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.AlignmentRail);
                            break;
                        default:
                            treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.Alignment);
                            break;
                    }
                }
            }

            num++;
        }

        // Subgroups are added in the order the dictionary was enumerated, then the final tree Sort
        // reorders them.
        TreeNode[] array2 = array;
        foreach (TreeNode node in array2)
        {
            _ = treeNode.Nodes.Add(node);
        }
    }

    /// <summary>
    /// Point groups are listed flat, with no folders. Out-of-date groups are greyed out and their
    /// Tag is cleared, so they cannot be exported.
    /// </summary>
    private void GenerateNodes(TreeNode parentNode, IEnumerable<CivPointGroup> pointGroups)
    {
        if (pointGroups.Count() == 0)
        {
            return;
        }

        TreeNode treeNode = new TreeNode(Localizer.Get("TNodeColPointGroups"), (int)ExportIcons.PointGroup, (int)ExportIcons.PointGroup)
        {
            StateImageIndex = 0,
            Tag = _drawing
        };
        treeNode.Expand();
        _ = parentNode.Nodes.Add(treeNode);
        foreach (CivPointGroup pointGroup in pointGroups)
        {
            TreeNode treeNode2 = new TreeNode(pointGroup.Head.Name, (int)ExportIcons.Point, (int)ExportIcons.Point)
            {
                StateImageIndex = 0,
                Tag = pointGroup
            };
            _ = treeNode.Nodes.Add(treeNode2);
            if (pointGroup.IsOutOfDate)
            {
                treeNode2.StateImageIndex = 1;
                treeNode2.Tag = null;
                treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.PointOutOfDate);
                treeNode2.ForeColor = Color.Gray;
            }
        }
    }

    /// <summary>
    /// Surfaces are placed in their folders. The out-of-date check runs after the reference check,
    /// so its icon wins, and only out-of-date surfaces lose their Tag; reference surfaces stay
    /// selectable.
    /// </summary>
    private void GenerateNodes(TreeNode parentNode, IEnumerable<CivSurface> surfaces)
    {
        if (surfaces.Count() == 0)
        {
            return;
        }

        TreeNode treeNode = new TreeNode(Localizer.Get("TNodeColSurfaces"), (int)ExportIcons.Surface, (int)ExportIcons.Surface)
        {
            StateImageIndex = 0,
            Tag = _drawing
        };
        treeNode.Expand();
        _ = parentNode.Nodes.Add(treeNode);
        List<KeyValuePair<long[], string>> surfaceProspectorFolders = NetApi.GetSurfaceProspectorFolders();
        GenerateCustomFolderNodes(surfaceProspectorFolders, treeNode);
        foreach (CivSurface surface in surfaces)
        {
            TreeNode treeNode2 = new TreeNode(surface.Head.Name, (int)ExportIcons.Surface, (int)ExportIcons.Surface)
            {
                StateImageIndex = 0,
                Tag = surface
            };
            GenerateObjectNode(surface.Head.FolderHandle, treeNode, treeNode2);
            if (surface.IsReferenceObject)
            {
                treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.SurfaceIsReference);
            }

            if (surface.IsOutOfDate)
            {
                treeNode2.StateImageIndex = 1;
                treeNode2.Tag = null;
                treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.SurfaceIsOutOfDate);
                treeNode2.ForeColor = Color.Gray;
            }
        }
    }

    /// <summary>
    /// Pipe networks are placed in their folders. Reference networks only get a different icon and
    /// remain selectable.
    /// </summary>
    private void GenerateNodes(TreeNode parentNode, IEnumerable<CivPipeNetwork> networks)
    {
        if (networks.Count() == 0)
        {
            return;
        }

        TreeNode treeNode = new TreeNode(Localizer.Get("TNodeColPipeNetworks"), (int)ExportIcons.PipeNetwork, (int)ExportIcons.PipeNetwork)
        {
            StateImageIndex = 0,
            Tag = _drawing
        };
        treeNode.Expand();
        _ = parentNode.Nodes.Add(treeNode);
        List<KeyValuePair<long[], string>> pipeNetworkProspectorFolders = NetApi.GetPipeNetworkProspectorFolders();
        GenerateCustomFolderNodes(pipeNetworkProspectorFolders, treeNode);
        foreach (CivPipeNetwork network in networks)
        {
            TreeNode treeNode2 = new TreeNode(network.Head.Name, (int)ExportIcons.PipeNetwork, (int)ExportIcons.PipeNetwork)
            {
                StateImageIndex = 0,
                Tag = network
            };
            GenerateObjectNode(network.Head.FolderHandle, treeNode, treeNode2);
            if (network.IsReferenceObject)
            {
                treeNode2.ImageIndex = (treeNode2.SelectedImageIndex = (int)ExportIcons.PipeNetworkIsReferenceObject);
            }
        }
    }

    /// <summary>
    /// The site category is added only if at least one site has alignments or featurelines, and a
    /// site with neither is left out entirely.
    /// </summary>
    private void GenerateNodes(TreeNode parentNode, IEnumerable<CivSite> sites)
    {
        if (sites.Count() == 0)
        {
            return;
        }

        bool anySiteListed = false;
        TreeNode treeNode = new TreeNode(Localizer.Get("TNodeColSites"), (int)ExportIcons.Site, (int)ExportIcons.Site)
        {
            StateImageIndex = 0,
            Tag = _drawing
        };
        treeNode.Expand();
        foreach (CivSite site in sites)
        {
            bool siteListed = false;
            TreeNode treeNode2 = new TreeNode(site.Head.Name, (int)ExportIcons.Site, (int)ExportIcons.Site)
            {
                StateImageIndex = 0,
                Tag = site
            };
            treeNode2.Expand();
            if (site.Alignments.Count > 0)
            {
                TreeNode treeNode3 = new TreeNode(Localizer.Get("TNodeColAlignments"), (int)ExportIcons.Alignment, (int)ExportIcons.Alignment)
                {
                    StateImageIndex = 0,
                    Tag = _drawing
                };
                treeNode3.Expand();
                _ = treeNode2.Nodes.Add(treeNode3);
                // Site alignments reuse the alignment overload, which adds its own category node
                // and type subgroups under this node.
                GenerateNodes(treeNode3, site.Alignments);
                siteListed = true;
            }

            if (site.Featurelines.Count > 0)
            {
                TreeNode treeNode4 = new TreeNode(Localizer.Get("TNodeColSiteFeatureLines"), (int)ExportIcons.FeatureLine, (int)ExportIcons.FeatureLine)
                {
                    StateImageIndex = 0,
                    Tag = _drawing
                };
                treeNode4.Expand();
                _ = treeNode2.Nodes.Add(treeNode4);
                foreach (CivSiteFeatureline featureline in site.Featurelines)
                {
                    // Featureline nodes are created with empty text and get their name and Tag
                    // once they are attached.
                    TreeNode treeNode5 = new TreeNode(string.Empty, (int)ExportIcons.FeatureLine, (int)ExportIcons.FeatureLine)
                    {
                        StateImageIndex = 0
                    };
                    _ = treeNode4.Nodes.Add(treeNode5);
                    treeNode5.Text = featureline.Head.Name;
                    treeNode5.Tag = featureline;
                }

                siteListed = true;
            }

            if (siteListed)
            {
                _ = treeNode.Nodes.Add(treeNode2);
                anySiteListed = true;
            }
        }

        if (anySiteListed)
        {
            _ = parentNode.Nodes.Add(treeNode);
        }
    }

    /// <summary>
    /// Walks every node from the top-level nodes down, marking the items the user left ticked.
    /// </summary>
    private void SelectorToSelection()
    {
        foreach (TreeNode node in _civilTree.Nodes)
        {
            SelectorNodeToSelection(node);
        }
    }

    /// <summary>
    /// Recursive depth-first walk. It only ever sets IsSelected to true and never clears a flag set
    /// by an earlier call.
    /// </summary>
    private static void SelectorNodeToSelection(TreeNode node)
    {
        // A node qualifies only if its Tag is a CivItem, its state image is 0 (the checked icon in
        // _ilCheckIcons) and the item's type is not 0. Category and folder nodes are tagged with
        // the drawing.
        if (node.Tag is CivItem civItem && node.StateImageIndex == 0 && civItem.ItemType != 0)
        {
            civItem.ProcessFlags.IsSelected = true;
        }

        foreach (TreeNode node2 in node.Nodes)
        {
            SelectorNodeToSelection(node2);
        }
    }
    #endregion Tree GUI

    /// <summary>
    /// Splits the filter box on commas, spaces and semicolons, dropping empty pieces, and returns
    /// the first piece. For example, "  Top, Datum" gives "Top". Text made only of separators gives
    /// null.
    /// </summary>
    private string GetCorridorFilteringLinkCode()
    {
        string[] tokens = _tbLinkCodeFilter.Text.Split(new char[3] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
        if (tokens.Length != 0)
        {
            return tokens[0];
        }

        return null;
    }

    /// <summary>
    /// Raises Maximum before setting Value so the bar never gets a value above its maximum. For
    /// example, at 4 of 4 the next step makes it 5 of 5.
    /// </summary>
    private void UpdateProgressStep()
    {
        int nextValue = _progressBar.Value + 1;
        if (nextValue > _progressBar.Maximum)
        {
            _progressBar.Maximum = nextValue;
        }

        _progressBar.Value = nextValue;
    }

    private void AddToLog(string text)
    {
        _eventLog.AppendLine(text);
    }

    #region Material Interface Methods
    /// <summary>
    /// Turns on or off only the actions that need a selected rule. New, load, save, add and paste
    /// are not affected.
    /// </summary>
    private void EnableMaterialFunctions(bool enable)
    {
        _tsmiMaterialsCopyRule.Enabled = enable;
        _tsmiMaterialsEditRule.Enabled = enable;
        _tsmiMaterialsRemoveRule.Enabled = enable;
        _btnEditMaterialRule.Enabled = enable;
        _btnMoveMaterialRuleDown.Enabled = enable;
        _btnMoveMaterialRuleUp.Enabled = enable;
        _tsmiMoveMaterialsRuleUp.Enabled = enable;
        _tsmiMoveMaterialsRuleDown.Enabled = enable;
    }

    /// <summary>
    /// Rebuilds the rule rows from the parameters. The columns are mask, id, U repeat, V repeat,
    /// upper-cased match type and comment, and each row's Tag is the MaskMask object itself.
    /// </summary>
    private void FillMaterialsList()
    {
        _lvMaterials.BeginUpdate();
        _lvMaterials.Items.Clear();
        foreach (MaterialMask mask in _parameters.Materials.Masks)
        {
            ListViewItem listViewItem = new ListViewItem(mask.Mask);
            listViewItem.SubItems.Add(mask.Properties.MaterialId.ToString());
            listViewItem.SubItems.Add(mask.Properties.UMapRepeat.ToString());
            listViewItem.SubItems.Add(mask.Properties.VMapRepeat.ToString());
            listViewItem.SubItems.Add(mask.MatchType.ToUpperInvariant());
            listViewItem.SubItems.Add(mask.Comment);
            listViewItem.Tag = mask;
            _ = _lvMaterials.Items.Add(listViewItem);
        }

        _lvMaterials.EndUpdate();
        _lvMaterials.Refresh();
    }

    /// <summary>
    /// Rebuilds the parameter rule list from the rows in their on-screen order, so moving a row
    /// changes the rule order that gets saved and used in export.
    /// </summary>
    private void GetMaterialConfigFromUi()
    {
        _parameters.Materials.Masks.Clear();
        foreach (ListViewItem item in _lvMaterials.Items)
        {
            MaterialMask materialMask = item.Tag as MaterialMask;
            _parameters.Materials.Masks.Add(materialMask);
        }
    }

    /// <summary>
    /// Saves the list-view rules to a file the user picks. An empty list shows a notice and returns
    /// false, which callers treat the same as a cancelled save. True is returned only when the
    /// dialog is confirmed and WriteConfiguration succeeds.
    /// </summary>
    private bool SaveMaterials()
    {
        GetMaterialConfigFromUi();
        if (_lvMaterials.Items.Count == 0)
        {
            MessageBox.Show(Localizer.Get("MsgWarnNoMaterialsToSave"), Localizer.Get("UICaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.DefaultExt = Localizer.Get("OFDDefaultSurfaceMaterialMaskExtension");
        saveFileDialog.Title = Localizer.Get("OFDSaveSurfaceMaterialMask");
        saveFileDialog.Filter = Localizer.Get("OFDSurfaceMaterialMaskFilter");
        saveFileDialog.FilterIndex = 0;
        // If the current file exists, the dialog opens on it. Otherwise it starts in the folder of
        // the machine-wide default file, and no file name is suggested.
        if (File.Exists(_parameters.Materials.ConfigurationFile))
        {
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(_parameters.Materials.ConfigurationFile);
            saveFileDialog.FileName = Path.GetFileName(_parameters.Materials.ConfigurationFile);
        }
        else
        {
            try
            {
                // A missing machine value makes this throw, and the catch falls back to the
                // directory part of the current configuration name.
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(RegistryAccess.GetValue(RegistryHive.HKLM, MachineRegistryPathCommon, "MaterialConfigFile").ToString());
            }
            catch
            {
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(_parameters.Materials.ConfigurationFile);
            }

            saveFileDialog.FileName = string.Empty;
        }

        if (saveFileDialog.ShowDialog() == DialogResult.OK
            && _parameters.Materials.WriteConfiguration(saveFileDialog.FileName))
        {
            // The tab title is rebuilt from ConfigurationFile, and clearing the flag stops further
            // unsaved-change prompts.
            _tabPageMaterial.Text = Localizer.Get("UITabTitleMaterialOptions") + " (" + Path.GetFileName(_parameters.Materials.ConfigurationFile) + ")";
            _materialConfigurationNeedsSaving = false;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Resets the parameters to an empty rule set named with the localised default file name. The
    /// list view is not touched here, so callers rebuild it afterwards.
    /// </summary>
    private void CreateNewMaterials()
    {
        _parameters.Materials.Masks.Clear();
        _parameters.Materials.ConfigurationFile = Localizer.Get("DefaultNewMaterialFilename");
        _materialConfigurationNeedsSaving = false;
        _selectedMaterialIndex = -1;
        EnableMaterialFunctions(false);
    }

    /// <summary>
    /// Shows the rule editor as a modal dialog. It returns null when the user cancels, otherwise
    /// the edited mask. Callers pass a fresh object, so a cancelled edit leaves the existing row
    /// untouched.
    /// </summary>
    private MaterialMask? EditMaterialRule(MaterialMask mask)
    {
        MaterialRuleEditorForm materialRuleEditorForm = new MaterialRuleEditorForm(mask);
        _ = materialRuleEditorForm.ShowDialog(this);
        if (materialRuleEditorForm.GotCanceled)
        {
            return null;
        }

        return materialRuleEditorForm.Mask;
    }

    /// <summary>
    /// Inserts the new rule right after the selected row, or at the top when nothing is selected;
    /// for example, with row 2 selected it goes in at 3. The starting rule is a LAYER match with
    /// material id 1 and repeat 1.0 in both directions, and the new row becomes the selection.
    /// </summary>
    private void AddNewMaterialRule()
    {
        int insertIndex = 0;
        if (_selectedMaterialIndex != -1)
        {
            insertIndex = _selectedMaterialIndex + 1;
        }

        MaterialMask materialMask = EditMaterialRule(new MaterialMask(string.Empty, "LAYER", 1, 1.0, 1.0, string.Empty));
        if (materialMask == null)
        {
            return;
        }

        ListViewItem listViewItem = new ListViewItem(materialMask.Mask);
        listViewItem.SubItems.Add(materialMask.Properties.MaterialId.ToString());
        listViewItem.SubItems.Add(materialMask.Properties.UMapRepeat.ToString());
        listViewItem.SubItems.Add(materialMask.Properties.VMapRepeat.ToString());
        listViewItem.SubItems.Add(materialMask.MatchType.ToUpperInvariant());
        listViewItem.SubItems.Add(materialMask.Comment);
        listViewItem.Tag = materialMask;
        _lvMaterials.Items.Insert(insertIndex, listViewItem);
        _lvMaterials.SelectedIndices.Clear();
        _lvMaterials.SelectedIndices.Add(insertIndex);
        _materialConfigurationNeedsSaving = true;
    }

    /// <summary>
    /// Edits a copy of the selected rule. On OK the row's texts and its Tag are replaced by the
    /// returned mask, so the parameters pick it up at the next sync.
    /// </summary>
    private void UpdateMaterialRule()
    {
        if (_selectedMaterialIndex == -1 || !(_lvMaterials.Items[_selectedMaterialIndex].Tag is MaterialMask mask))
        {
            return;
        }

        MaterialMask materialMask = EditMaterialRule(new MaterialMask(mask.Mask, mask.MatchType, mask.Properties.MaterialId, mask.Properties.UMapRepeat, mask.Properties.VMapRepeat, mask.Comment));
        if (materialMask != null)
        {
            _lvMaterials.BeginUpdate();
            ListViewItem listViewItem = _lvMaterials.Items[_selectedMaterialIndex];
            listViewItem.Text = materialMask.Mask;
            listViewItem.SubItems[1].Text = materialMask.Properties.MaterialId.ToString();
            listViewItem.SubItems[2].Text = materialMask.Properties.UMapRepeat.ToString();
            listViewItem.SubItems[3].Text = materialMask.Properties.VMapRepeat.ToString();
            listViewItem.SubItems[4].Text = materialMask.MatchType.ToUpperInvariant();
            listViewItem.SubItems[5].Text = materialMask.Comment;
            listViewItem.Tag = materialMask;
            _lvMaterials.EndUpdate();
        }
    }

    /// <summary>
    /// Needs a selection below the first row. The row is removed, put back one place higher and
    /// selected again; for example, row 3 moves to 2 and the selection follows it.
    /// </summary>
    private void SelectedMaterialMoveUp()
    {
        if (_selectedMaterialIndex <= 0 || _lvMaterials.Items.Count <= 1)
        {
            return;
        }

        int selectedMaterialIndex = _selectedMaterialIndex;
        ListViewItem item = _lvMaterials.Items[_selectedMaterialIndex];
        _lvMaterials.Items.Remove(item);
        _lvMaterials.Items.Insert(selectedMaterialIndex - 1, item);
        if (selectedMaterialIndex > 0)
        {
            selectedMaterialIndex--;
        }

        _lvMaterials.SelectedIndices.Clear();
        _lvMaterials.SelectedIndices.Add(selectedMaterialIndex);
        _materialConfigurationNeedsSaving = true;
    }

    /// <summary>
    /// Needs a selection that is not the last row. The row is removed, put back one place lower and
    /// selected again; for example, in a 4-row list row 1 moves to 2.
    /// </summary>
    private void SelectedMaterialMoveDown()
    {
        if (_selectedMaterialIndex == -1 || _selectedMaterialIndex == _lvMaterials.Items.Count - 1)
        {
            return;
        }

        int selectedMaterialIndex = _selectedMaterialIndex;
        ListViewItem item = _lvMaterials.Items[_selectedMaterialIndex];
        _lvMaterials.Items.Remove(item);
        _lvMaterials.Items.Insert(selectedMaterialIndex + 1, item);
        if (selectedMaterialIndex < _lvMaterials.Items.Count - 1)
        {
            selectedMaterialIndex++;
        }

        _lvMaterials.SelectedIndices.Clear();
        _lvMaterials.SelectedIndices.Add(selectedMaterialIndex);
        _materialConfigurationNeedsSaving = true;
    }
    #endregion Material Interface Methods

    #region Config
    /// <summary>
    /// Turns each spinner's decimal value into a double, then syncs the rule list, so extraction
    /// always uses what is currently on screen.
    /// </summary>
    private void GetConfigurationFromForm()
    {
        _parameters.DefaultElevation = decimal.ToDouble(_nudDefaultElevation.Value);
        _parameters.AlignmentIntervalTangent = decimal.ToDouble(_nudAlignmentIntervalTangent.Value);
        _parameters.AlignmentIntervalCurve = decimal.ToDouble(_nudAlignmentIntervalCurve.Value);
        _parameters.AlignmentIntervalSpiral = decimal.ToDouble(_nudAlignmentIntervalSpiral.Value);
        GetMaterialConfigFromUi();
    }

    /// <summary>
    /// Pushes the parameter values into the spinners, reloads the rules from the configured file,
    /// then refills the list. NumericUpDown throws if a value lies outside its Minimum and Maximum.
    /// </summary>
    private void PutConfigurationToForm()
    {
        _nudDefaultElevation.Value = new decimal(_parameters.DefaultElevation);
        _nudAlignmentIntervalTangent.Value = new decimal(_parameters.AlignmentIntervalTangent);
        _nudAlignmentIntervalCurve.Value = new decimal(_parameters.AlignmentIntervalCurve);
        _nudAlignmentIntervalSpiral.Value = new decimal(_parameters.AlignmentIntervalSpiral);
        _parameters.Materials.ReadConfiguration(_parameters.Materials.ConfigurationFile);
        _tabPageMaterial.Text = Localizer.Get("UITabTitleMaterialOptions") + " (" + Path.GetFileName(_parameters.Materials.ConfigurationFile) + ")";
        FillMaterialsList();
    }

    /// <summary>
    /// Stores the options under the per-user key. The rule file path is stored only if the file
    /// exists, otherwise an empty string, which starts a new rule set on the next load. Spinner
    /// values are written as current-culture strings, and any failure is ignored.
    /// </summary>
    private void ConfigurationToRegistry()
    {
        try
        {
            if (File.Exists(_parameters.Materials.ConfigurationFile))
            {
                RegistryAccess.SetValueString(RegistryHive.HKCU, UserRegistryPathCommon, "MaterialConfigFile", _parameters.Materials.ConfigurationFile);
            }
            else
            {
                RegistryAccess.SetValueString(RegistryHive.HKCU, UserRegistryPathCommon, "MaterialConfigFile", string.Empty);
            }

            RegistryAccess.SetValueString(RegistryHive.HKCU, UserRegistryPathCommon, "CorridorCodes", _tbLinkCodeFilter.Text);
            RegistryAccess.SetValueString(RegistryHive.HKCU, UserRegistryPathCommon, "DefaultElevation", _nudDefaultElevation.Value.ToString());
            RegistryAccess.SetValueString(RegistryHive.HKCU, UserRegistryPathCommon, "AlignmentIntervalTangent", _nudAlignmentIntervalTangent.Value.ToString());
            RegistryAccess.SetValueString(RegistryHive.HKCU, UserRegistryPathCommon, "AlignmentIntervalCurve", _nudAlignmentIntervalCurve.Value.ToString());
            RegistryAccess.SetValueString(RegistryHive.HKCU, UserRegistryPathCommon, "AlignmentIntervalSpiral", _nudAlignmentIntervalSpiral.Value.ToString());
        }
        catch
        {
        }
    }

    /// <summary>
    /// Reads the options from the per-user key. Without one, it takes only the rule file from the
    /// machine key, if that exists, and pushes it to the form; with neither key, nothing changes.
    /// </summary>
    private void ConfigurationFromRegistry()
    {
        if (!RegistryAccess.IsKey(RegistryHive.HKCU, UserRegistryPathCommon))
        {
            if (RegistryAccess.IsKey(RegistryHive.HKLM, MachineRegistryPathCommon))
            {
                try
                {
                    _parameters.Materials.ConfigurationFile = RegistryAccess.GetValue(RegistryHive.HKLM, MachineRegistryPathCommon, "MaterialConfigFile").ToString();
                }
                catch
                {
                }

                PutConfigurationToForm();
            }

            return;
        }

        try
        {
            _parameters.Materials.ConfigurationFile = RegistryAccess.GetValue(RegistryHive.HKCU, UserRegistryPathCommon, "MaterialConfigFile").ToString();
            decimal result;
            // Each value that does not parse keeps its earlier setting. Parsing uses the current
            // culture, matching how ConfigurationToRegistry wrote the value.
            if (decimal.TryParse(RegistryAccess.GetValue(RegistryHive.HKCU, UserRegistryPathCommon, "DefaultElevation").ToString(), out result))
            {
                _parameters.DefaultElevation = decimal.ToDouble(result);
            }

            if (decimal.TryParse(RegistryAccess.GetValue(RegistryHive.HKCU, UserRegistryPathCommon, "AlignmentIntervalTangent").ToString(), out result))
            {
                _parameters.AlignmentIntervalTangent = decimal.ToDouble(result);
            }

            if (decimal.TryParse(RegistryAccess.GetValue(RegistryHive.HKCU, UserRegistryPathCommon, "AlignmentIntervalCurve").ToString(), out result))
            {
                _parameters.AlignmentIntervalCurve = decimal.ToDouble(result);
            }

            if (decimal.TryParse(RegistryAccess.GetValue(RegistryHive.HKCU, UserRegistryPathCommon, "AlignmentIntervalSpiral").ToString(), out result))
            {
                _parameters.AlignmentIntervalSpiral = decimal.ToDouble(result);
            }
        }
        catch (Exception)
        {
        }

        PutConfigurationToForm();
    }
    #endregion Config

    #region UI Event Handler
    private void BtnExportClick(object sender, EventArgs e)
    {
        Export();
    }

    private void BtnHelpClick(object sender, EventArgs e)
    {
        ShowHelp();
    }

    /// <summary>
    /// Marking the request handled stops the default help handling from running as well.
    /// </summary>
    private void ExporterFormHelpRequested(object sender, HelpEventArgs hlpevent)
    {
        ShowHelp();
        hlpevent.Handled = true;
    }

    private void ShowHelp()
    {
        // Opens the exporter panel topic through the host's help provider.
        new Autodesk.AutoCAD.Internal.Forms.HelpProvider().InvokeHelp("IDH_AECC_CIVIL_VIEW_EXPORTER_PANEL");
    }

    private void TextBoxLinkCodeFilterLeave(object sender, EventArgs e)
    {
        _statusLabel.Text = string.Empty;
    }

    /// <summary>
    /// Shows the code that will actually be used, or a warning when the box holds no usable code.
    /// </summary>
    private void TextBoxLinkCodeFilterEnter(object sender, EventArgs e)
    {
        string corridorFilteringLinkCode = GetCorridorFilteringLinkCode();
        _statusLabel.Text = ((corridorFilteringLinkCode == null) ? Localizer.Get("ErrLinkCodeFilterInvalid") : corridorFilteringLinkCode);
    }

    private void TextBoxLinkCodeFilterValueChanged(object sender, EventArgs e)
    {
        string corridorFilteringLinkCode = GetCorridorFilteringLinkCode();
        _statusLabel.Text = ((corridorFilteringLinkCode == null) ? Localizer.Get("ErrLinkCodeFilterInvalid") : corridorFilteringLinkCode);
    }

    /// <summary>
    /// Logs an invalid element, adding its message only when one is given, and echoes the line to
    /// the command line when AppGlobals asks for it.
    /// </summary>
    private void InvalidElementFoundEventHandler(object sender, CivItemFoundInvalidEventArgs e)
    {
        string text = (string.IsNullOrEmpty(e.Message) ? string.Format(CultureInfo.CurrentCulture, Localizer.Get("EvtMsgInvalidElement"), e.ItemType, e.Reason) : string.Format(CultureInfo.CurrentCulture, Localizer.Get("EvtMsgInvalidElementPlusMessage"), e.ItemType, e.Reason, e.Message));
        AddToLog(text);
        if (AppGlobals.CommandLineOutput)
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(text + "\n");
        }
    }

    private void ItemFoundEventHandler(object sender, CivItemFoundEventArgs e)
    {
        string text = string.Format(CultureInfo.CurrentCulture, Localizer.Get("EvtMsgFoundItem"), e.Name);
        AddToLog(text);
        if (AppGlobals.CommandLineOutput)
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(text + "\n");
        }
    }

    /// <summary>
    /// Updates the status bar and runs DoEvents so the label repaints during long synchronous
    /// extraction. DoEvents also handles pending user input, which is why closing is blocked by
    /// _allowFormClosing.
    /// </summary>
    private void ExtractionEventHandler(object sender, CivItemExtractionEventArgs e)
    {
        string text = string.Format(CultureInfo.CurrentCulture, Localizer.Get("EvtMsgExtracting"), e.Message);
        AddToLog(text);
        _statusLabel.Text = text;
        _statusStrip.Refresh();
        Application.DoEvents();
    }

    private void AppliedAssemblyExtractionEventHandler(object sender, CivItemExtractionEventArgs e)
    {
        string text = string.Format(CultureInfo.CurrentCulture, Localizer.Get("EvtMsgExtracting"), e.Message);
        AddToLog(text);
        _statusLabel.Text = text;
        _statusStrip.Refresh();
        Application.DoEvents();
    }

    /// <summary>
    /// Remembers the face total and the current status text that the progress handler builds on.
    /// </summary>
    private void MeshFromSurfacePointsBeginEventHandler(object sender, OptimizeMeshBeginEventArgs e)
    {
        _currentSurfaceFaceCount = e.FaceCount;
        _currentSurfaceStatusMessage = _statusLabel.Text;
        _statusStrip.Refresh();
        Application.DoEvents();
    }

    private void MeshFromSurfacePointsEndEventHandler(object sender, OptimizeMeshEndEventArgs e)
    {
        _currentSurfaceFaceCount = 0;
        _currentSurfaceStatusMessage = string.Empty;
        _statusStrip.Refresh();
        Application.DoEvents();
    }

    /// <summary>
    /// Appends a counter to the remembered text. For example, "Extracting Site1" with 5000 faces at
    /// face 1200 shows as "Extracting Site1 [&lt;label&gt; : 1200 / 5000]".
    /// </summary>
    private void MeshFromSurfacePointsProgressEventHandler(object sender, OptimizeMeshProgressEventArgs e)
    {
        _statusLabel.Text = _currentSurfaceStatusMessage + string.Format(" [{0} : {1} / {2}]", Localizer.Get("StatusOptimizeTriangles"), e.CurrentFaceNumber, _currentSurfaceFaceCount);
        _statusStrip.Refresh();
        Application.DoEvents();
    }

    private void MaterialsListViewSelectedIndexChanged(object sender, EventArgs e)
    {
        // The list allows a single selection only, so the count here is 0 or 1.
        if (_lvMaterials.SelectedItems.Count == 1)
        {
            _selectedMaterialIndex = _lvMaterials.SelectedIndices[0];
            EnableMaterialFunctions(true);
        }
        else
        {
            _selectedMaterialIndex = -1;
            EnableMaterialFunctions(false);
        }
    }

    private void MaterialsListViewMouseDoubleClick(object sender, MouseEventArgs e)
    {
        UpdateMaterialRule();
    }

    private void AddMaterialRuleClickHandler(object sender, EventArgs e)
    {
        AddNewMaterialRule();
    }

    /// <summary>
    /// Asks about unsaved rules first, then opens a rule file. If the current name is still the
    /// default new-file name, the dialog starts in the machine default's folder, or at the
    /// executing assembly's location if that value is missing. A confirmed choice becomes the
    /// configuration file and is loaded through PutConfigurationToForm.
    /// </summary>
    private void LoadMaterialConfigClickHandler(object sender, EventArgs e)
    {
        if (_materialConfigurationNeedsSaving && MessageBox.Show(Localizer.Get("MsgAskUnsavedMaterialChanges"), Localizer.Get("UICaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && !SaveMaterials())
        {
            return;
        }

        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.DefaultExt = Localizer.Get("OFDDefaultSurfaceMaterialMaskExtension");
        openFileDialog.Title = Localizer.Get("OFDLoadSurfaceMaterialMask");
        openFileDialog.Filter = Localizer.Get("OFDSurfaceMaterialMaskFilter");
        openFileDialog.FilterIndex = 0;
        if (string.Compare(_parameters.Materials.ConfigurationFile, Localizer.Get("DefaultNewMaterialFilename"), StringComparison.InvariantCultureIgnoreCase) == 0)
        {
            try
            {
                string directoryName = Path.GetDirectoryName(RegistryAccess.GetValue(RegistryHive.HKLM, MachineRegistryPathCommon, "MaterialConfigFile").ToString());
                openFileDialog.InitialDirectory = directoryName;
            }
            catch
            {
                openFileDialog.InitialDirectory = Assembly.GetExecutingAssembly().Location;
            }
        }
        else
        {
            openFileDialog.InitialDirectory = Path.GetDirectoryName(_parameters.Materials.ConfigurationFile);
        }

        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            _parameters.Materials.ConfigurationFile = openFileDialog.FileName;
            _materialConfigurationNeedsSaving = false;
            PutConfigurationToForm();
        }
    }

    private void MaterialsSaveClickHandler(object sender, EventArgs e)
    {
        SaveMaterials();
    }

    /// <summary>
    /// Asks about unsaved rules before replacing them with an empty set, then refreshes the form.
    /// </summary>
    private void MaterialsNewClickHandler(object sender, EventArgs e)
    {
        if (_materialConfigurationNeedsSaving && MessageBox.Show(Localizer.Get("MsgAskUnsavedMaterialChanges"), Localizer.Get("UICaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && !SaveMaterials())
        {
            return;
        }

        CreateNewMaterials();
        PutConfigurationToForm();
    }

    private void EditMaterialRuleClickHandler(object sender, EventArgs e)
    {
        UpdateMaterialRule();
    }

    private void MoveMaterialRuleUpClickHandler(object sender, EventArgs e)
    {
        SelectedMaterialMoveUp();
    }

    private void MoveMaterialRuleDownClickHandler(object sender, EventArgs e)
    {
        SelectedMaterialMoveDown();
    }

    private void MaterialsEditRuleClickMenuItemHandler(object sender, EventArgs e)
    {
        UpdateMaterialRule();
    }

    private void MaterialsAddRuleClickMenuItemHandler(object sender, EventArgs e)
    {
        AddNewMaterialRule();
    }

    /// <summary>
    /// Removes the selected rule and selects a neighbour. Removing the first row selects the new
    /// first row, removing the last selects the new last, and a middle row hands the selection to
    /// the row that moved into its place. For example, in 5 rows removing 4 selects 3, and removing
    /// 2 selects the former row 3 at index 2.
    /// </summary>
    private void MaterialsRemoveRuleClickMenuItemHandler(object sender, EventArgs e)
    {
        if (_selectedMaterialIndex == -1)
        {
            return;
        }

        int selectedMaterialIndex = _selectedMaterialIndex;
        int count = _lvMaterials.Items.Count;
        _lvMaterials.Items.Remove(_lvMaterials.Items[selectedMaterialIndex]);
        _materialConfigurationNeedsSaving = true;
        if (_lvMaterials.Items.Count > 0)
        {
            _lvMaterials.SelectedIndices.Clear();
            if (selectedMaterialIndex == 0)
            {
                _lvMaterials.SelectedIndices.Add(0);
            }
            else if (selectedMaterialIndex == count - 1)
            {
                _lvMaterials.SelectedIndices.Add(_lvMaterials.Items.Count - 1);
            }
            else
            {
                _lvMaterials.SelectedIndices.Add(selectedMaterialIndex);
            }
        }
    }

    /// <summary>
    /// Copies the selected rule field by field, so later edits to the row do not change the buffer.
    /// </summary>
    private void MaterialsCopyRuleClickMenuItemHandler(object sender, EventArgs e)
    {
        if (_selectedMaterialIndex != -1 && _lvMaterials.Items[_selectedMaterialIndex].Tag is MaterialMask materialMask)
        {
            _materialMaskBuffer = new MaterialMask(materialMask.Mask, materialMask.MatchType, materialMask.Properties.MaterialId, materialMask.Properties.UMapRepeat, materialMask.Properties.VMapRepeat, materialMask.Comment);
            _tsmiMaterialsPasteRule.Enabled = true;
        }
    }

    /// <summary>
    /// Pastes a new copy of the buffer after the selected row, or at the top, so repeated pastes
    /// give separate objects. The buffer is non-null here because the paste item is enabled only
    /// after a copy.
    /// </summary>
    private void MaterialsPasteRuleClickMenuItemHandler(object sender, EventArgs e)
    {
        int insertIndex = 0;
        if (_selectedMaterialIndex != -1)
        {
            insertIndex = _selectedMaterialIndex + 1;
        }

        MaterialMask materialMask = new MaterialMask(_materialMaskBuffer.Mask, _materialMaskBuffer.MatchType, _materialMaskBuffer.Properties.MaterialId, _materialMaskBuffer.Properties.UMapRepeat, _materialMaskBuffer.Properties.VMapRepeat, _materialMaskBuffer.Comment);
        ListViewItem listViewItem = new ListViewItem(materialMask.Mask);
        listViewItem.SubItems.Add(materialMask.Properties.MaterialId.ToString());
        listViewItem.SubItems.Add(materialMask.Properties.UMapRepeat.ToString());
        listViewItem.SubItems.Add(materialMask.Properties.VMapRepeat.ToString());
        listViewItem.SubItems.Add(materialMask.MatchType.ToUpperInvariant());
        listViewItem.SubItems.Add(materialMask.Comment);
        listViewItem.Tag = materialMask;
        _lvMaterials.Items.Insert(insertIndex, listViewItem);
        _lvMaterials.SelectedIndices.Clear();
        _lvMaterials.SelectedIndices.Add(insertIndex);
        _materialConfigurationNeedsSaving = true;
    }

    private void MoveMaterialsRuleUpClickHandler(object sender, EventArgs e)
    {
        SelectedMaterialMoveUp();
    }

    private void MoveMaterialsRuleDownClickHandler(object sender, EventArgs e)
    {
        SelectedMaterialMoveDown();
    }

    /// <summary>
    /// The '+' key expands the selected node and all its descendants; the '-' key collapses only
    /// the selected node and leaves the expanded state of its children as it was.
    /// </summary>
    private void CivilTreeKeyPressHandler(object sender, KeyPressEventArgs e)
    {
        switch (e.KeyChar)
        {
            case '+':
                if (_civilTree.SelectedNode != null)
                {
                    _civilTree.SelectedNode.ExpandAll();
                }

                break;
            case '-':
                if (_civilTree.SelectedNode != null)
                {
                    _civilTree.SelectedNode.Collapse(false);
                }

                break;
        }
    }
    #endregion UI Event Handler

    #region DEX3
    /// <summary>
    /// Logs each corridor's warnings once per subassembly name, first for strips with siamese
    /// feature-line points and then for broken link sequences. The hashtable is cleared between the
    /// two lists; for example, two strips that both name "Lane" give one log line.
    /// </summary>
    private void Dex3CorridorExtractionWarningsToLog()
    {
        for (int i = 0; i < corridorExportContainer.Elements.Count; i++)
        {
            Dex3ExportCorridor dex3ExportCorridor = corridorExportContainer.Elements[i] as Dex3ExportCorridor;
            Hashtable hashtable = new Hashtable();
            for (int j = 0; j < dex3ExportCorridor.Strips.Count; j++)
            {
                if (!dex3ExportCorridor.Strips[j].HadSiameseRawFeatureLinePoints)
                {
                    continue;
                }

                for (int k = 0; k < dex3ExportCorridor.Strips[j].SiameseSubAssemblyNames.Count; k++)
                {
                    if (!hashtable.Contains(dex3ExportCorridor.Strips[j].SiameseSubAssemblyNames[k]))
                    {
                        hashtable.Add(dex3ExportCorridor.Strips[j].SiameseSubAssemblyNames[k], 0);
                        AddToLog(Localizer.Get("Dex3MSGCorridorHadSiamesePoints") + "(" + dex3ExportCorridor.Name + " / " + dex3ExportCorridor.Strips[j].SiameseSubAssemblyNames[k] + ")");
                    }
                }
            }

            hashtable.Clear();
            if (dex3ExportCorridor.BrokenSequenceSubAssemblyNames.Count <= 0)
            {
                continue;
            }

            for (int l = 0; l < dex3ExportCorridor.BrokenSequenceSubAssemblyNames.Count; l++)
            {
                if (!hashtable.Contains(dex3ExportCorridor.BrokenSequenceSubAssemblyNames[l]))
                {
                    hashtable.Add(dex3ExportCorridor.BrokenSequenceSubAssemblyNames[l], 0);
                    AddToLog(Localizer.Get("Dex3MSGCorridorHadBrokenLinkSequence") + "(" + dex3ExportCorridor.Name + " / " + dex3ExportCorridor.BrokenSequenceSubAssemblyNames[l] + ")");
                }
            }
        }
    }

    /// <summary>
    /// Writes the log line by line to the command line of the active document.
    /// </summary>
    private void _btnViewLog_Click(object sender, EventArgs e)
    {
        Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
        string[] lines = _eventLog.ToString().Split(new string[2] { Environment.NewLine, "\n" }, StringSplitOptions.None);
        foreach (string text in lines)
        {
            editor.WriteMessage(text + "\n");
        }
    }

    /// <summary>
    /// Matches the export element to a scanned corridor by handle. A missing corridor or any
    /// exception during extraction records an error, logs it and leaves IsExported false, and data
    /// already added to the element is kept. Only a clean run sets IsExported.
    /// </summary>
    private void Dex6ExtractCorridor(Dex3ExportCorridor elm)
    {
        CivCorridor civCorridor = Dex6FindCivCorridor(elm);
        if (civCorridor == null)
        {
            elm.ErrorCondition = Localizer.Get("Dex3MSGUnableToFind");
            AddToLog(elm.ErrorCondition + "(" + elm.Name + ")");
            return;
        }

        AddToLog(Localizer.Get("Dex3MSGExportingCorridor") + "(" + elm.Name + ")");
        Dex3currentElementName = elm.Name;
        _statusLabel.Text = Localizer.Get("Dex3MSGExporting") + Dex3currentElementName;
        Application.DoEvents();
        try
        {
            Dex6ExtractCorridor(elm, civCorridor);
        }
        catch (Exception)
        {
            elm.ErrorCondition = Localizer.Get("Dex3MSGFailedToCreateData");
            AddToLog(elm.ErrorCondition + "(" + elm.Name + ")");
            return;
        }

        elm.IsExported = true;
    }

    /// <summary>
    /// Copies the corridor's code set and triangle side limit, one code-info entry per featureline
    /// code, and then every baseline in order, timing the whole step.
    /// </summary>
    private void Dex6ExtractCorridor(Dex3ExportCorridor elm, CivCorridor corridor)
    {
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        elm.CodeSetStyleName = corridor.CodeSetStyleName;
        elm.MaxTriangleSideLength = corridor.MaximumTriangleSideLength;
        for (int i = 0; i < corridor.FeaturelineCodeInfo.Count; i++)
        {
            Dex3ExportFeatureLineCodeInfo dex3ExportFeatureLineCodeInfo = new Dex3ExportFeatureLineCodeInfo();
            dex3ExportFeatureLineCodeInfo.CodeName = corridor.FeaturelineCodeInfo[i].Code;
            dex3ExportFeatureLineCodeInfo.IsConnect = corridor.FeaturelineCodeInfo[i].IsConnected;
            dex3ExportFeatureLineCodeInfo.IsDraw = corridor.FeaturelineCodeInfo[i].IsDrawn;
            elm.CodeInfos.Add(dex3ExportFeatureLineCodeInfo);
        }

        int count = corridor.Baselines.Count;
        for (int j = 0; j < count; j++)
        {
            Dex3ExportBaseLine dex3ExportBaseLine = new Dex3ExportBaseLine();
            CivCorridorBaseline baseline = corridor.Baselines[j];
            Dex6ExtractCorridor(dex3ExportBaseLine, baseline);
            elm.BaseLines.Add(dex3ExportBaseLine);
        }

        stopwatch.Stop();
        elm.ExtractionTimeMs = stopwatch.ElapsedMilliseconds;
    }

    /// <summary>
    /// The alignment name stays empty when the handle does not resolve to an alignment. The
    /// fingerprint is registered before the regions are walked, so applied subassemblies in those
    /// regions can find this baseline by id.
    /// </summary>
    private void Dex6ExtractCorridor(Dex3ExportBaseLine exportBaseLine, CivCorridorBaseline baseLine)
    {
        _statusLabel.Text = string.Format("{0} : {1}", Dex3currentElementName, Localizer.Get("Dex3MSGExtractBaseline"));
        Application.DoEvents();
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        string empty = string.Empty;
        CivAlignment civAlignment = baseLine.Root.Parameters.LookupTable.GetByHandle(baseLine.AlignmentHandle.ToString()) as CivAlignment;
        if (civAlignment != null)
        {
            empty = civAlignment.Head.Name;
        }

        exportBaseLine.Description = baseLine.Head.Description;
        exportBaseLine.TypeName = baseLine.BaselineType.ToString();
        exportBaseLine.ProfileName = baseLine.ProfileName;
        exportBaseLine.AlignmentName = empty;
        exportBaseLine.StartStation = baseLine.StartStation;
        exportBaseLine.EndStation = baseLine.EndStation;
        exportBaseLine.SortedStations = baseLine.Stations.ToArray();
        exportBaseLine.UniqueId = Dex6GetUniqueFingerprint(exportBaseLine, baseLine.Head.UniqueHandle);
        // Takes one coordinate per station by the same index, so Coordinates needs at least as
        // many entries as there are stations.
        for (int i = 0; i < exportBaseLine.SortedStations.Length; i++)
        {
            exportBaseLine.Xyz.Add(baseLine.Coordinates[i]);
        }

        for (int j = 0; j < baseLine.Regions.Count; j++)
        {
            _statusLabel.Text = string.Format("{0} : {1} ({2})", Dex3currentElementName, Localizer.Get("Dex3MSGExtractRegion"), j);
            Application.DoEvents();
            Dex3ExportBaseLineRegion dex3ExportBaseLineRegion = new Dex3ExportBaseLineRegion();
            CivCorridorBaselineRegion region = baseLine.Regions[j];
            Dex6ExtractCorridor(dex3ExportBaseLineRegion, region);
            exportBaseLine.Regions.Add(dex3ExportBaseLineRegion);
        }

        stopwatch.Stop();
        exportBaseLine.ExtractionTimeMs = stopwatch.ElapsedMilliseconds;
    }

    /// <summary>
    /// Counts the region, copies its stations and assembly details, then extracts the offset
    /// baselines before the applied assemblies. Because of that order, the baselines are already
    /// fingerprinted when subassemblies look them up.
    /// </summary>
    private void Dex6ExtractCorridor(Dex3ExportBaseLineRegion exportRegion, CivCorridorBaselineRegion region)
    {
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        Dex3totalExtractedRegions++;
        exportRegion.StartStation = region.StartStation;
        exportRegion.EndStation = region.EndStation;
        exportRegion.SortedStations = region.Stations.ToArray();
        CivAssembly civAssembly = null;
        CivItem byHandle = region.Root.Parameters.LookupTable.GetByHandle(region.AssemblyHandle.ToString());
        if (byHandle != null)
        {
            civAssembly = byHandle as CivAssembly;
        }

        exportRegion.Assembly.CodeSetStyleName = civAssembly.CodeSetStyleName;
        exportRegion.Assembly.Name = civAssembly.Head.Name;
        exportRegion.Assembly.Description = civAssembly.Head.Description;
        exportRegion.Assembly.LayerName = civAssembly.Head.LayerName;
        exportRegion.Assembly.Handle = civAssembly.Head.UniqueHandle;
        List<string> list = new List<string>();
        foreach (CivCorridorOffsetBaseline offsetBaseline in region.OffsetBaselines)
        {
            list.Add(offsetBaseline.Head.Name);
        }

        exportRegion.OffsetBaselines.OffsetBaselineNames = list.ToArray();
        for (int i = 0; i < region.OffsetBaselines.Count; i++)
        {
            _statusLabel.Text = string.Format("{0} : {1} ({2})", Dex3currentElementName, Localizer.Get("Dex3MSGExtractOffsetBaseline"), i);
            Application.DoEvents();
            CivCorridorOffsetBaseline civCorridorOffsetBaseline = region.OffsetBaselines[i];
            // Each offset baseline becomes the export type that matches its kind, and all of them
            // go into the same list. Other baseline types are skipped.
            switch (civCorridorOffsetBaseline.BaselineType)
            {
                case CivCorridorBaselineType.RelativeBaseline:
                    {
                        Dex3ExportBaseBaseLine dex3ExportBaseBaseLine = new Dex3ExportBaseBaseLine();
                        Dex6ExtractCorridor(dex3ExportBaseBaseLine, civCorridorOffsetBaseline);
                        exportRegion.OffsetBaselines.BaseBaseLines.Add(dex3ExportBaseBaseLine);
                        break;
                    }
                case CivCorridorBaselineType.OffsetBaseline:
                    {
                        Dex3ExportOffsetBaseLine dex3ExportOffsetBaseLine = new Dex3ExportOffsetBaseLine();
                        Dex6ExtractOffsetBaseLine(dex3ExportOffsetBaseLine, civCorridorOffsetBaseline);
                        exportRegion.OffsetBaselines.BaseBaseLines.Add(dex3ExportOffsetBaseLine);
                        break;
                    }
                case CivCorridorBaselineType.HardcodedOffsetBaseline:
                    {
                        Dex3ExportHardcodedOffsetBaseLine dex3ExportHardcodedOffsetBaseLine = new Dex3ExportHardcodedOffsetBaseLine();
                        Dex6ExtractHardcodedOffsetBaseLine(dex3ExportHardcodedOffsetBaseLine, civCorridorOffsetBaseline);
                        exportRegion.OffsetBaselines.BaseBaseLines.Add(dex3ExportHardcodedOffsetBaseLine);
                        break;
                    }
            }
        }

        // Regions whose assembly is a gap assembly export no applied assemblies. For the others,
        // the per-region subassembly counter starts at 0 again.
        if (!corridorExportContainer.GapAssemblyNames.Contains(exportRegion.Assembly.Name))
        {
            Dex3totalExtractedAppliedSubassemblies = 0;
            for (int j = 0; j < region.AppliedAssemblies.Count; j++)
            {
                Dex3ExportAppliedAssembly dex3ExportAppliedAssembly = new Dex3ExportAppliedAssembly();
                CivAppliedAssembly appliedAssembly = region.AppliedAssemblies[j];
                Dex6ExtractCorridor(dex3ExportAppliedAssembly, appliedAssembly);
                exportRegion.AppliedAssemblies.AppliedAssemblies.Add(dex3ExportAppliedAssembly);
            }
        }

        stopwatch.Stop();
        exportRegion.ExtractionTimeMs = stopwatch.ElapsedMilliseconds;
    }

    /// <summary>
    /// Maps a baseline handle to a sequential id. An unknown handle with a baseline given is
    /// registered with the next id; for example, "1A" then "2B" get 0 and 1, and asking for "1A"
    /// again returns 0. A null baseline makes this a lookup only, returning -1 for an unknown
    /// handle.
    /// </summary>
    private int Dex6GetUniqueFingerprint(Dex3ExportBaseBaseLine civBaseLine, string fingerprint)
    {
        if (!corridorExportContainer.FingerprintedBaseBaselines.ContainsKey(fingerprint))
        {
            if (civBaseLine != null)
            {
                int count = corridorExportContainer.FingerprintedBaseBaselines.Count;
                corridorExportContainer.FingerprintedBaseBaselines.Add(fingerprint, count);
                corridorExportContainer.UniqueBaseBaselines.Add(count, civBaseLine);
                return count;
            }

            return -1;
        }

        return (int)corridorExportContainer.FingerprintedBaseBaselines[fingerprint];
    }

    /// <summary>
    /// Fills the fields shared by every offset-baseline kind, using stations on the main baseline,
    /// registers the fingerprint, and takes one coordinate per station.
    /// </summary>
    private void Dex6ExtractCorridor(Dex3ExportBaseBaseLine exportBaseBaseLine, CivCorridorOffsetBaseline offsetBaseLine)
    {
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        string empty = string.Empty;
        CivAlignment civAlignment = offsetBaseLine.Root.Parameters.LookupTable.GetByHandle(offsetBaseLine.AlignmentHandle.ToString()) as CivAlignment;
        if (civAlignment != null)
        {
            empty = civAlignment.Head.Name;
        }

        exportBaseBaseLine.TypeName = offsetBaseLine.BaselineType.ToString();
        exportBaseBaseLine.Name = offsetBaseLine.Head.Name;
        exportBaseBaseLine.Description = offsetBaseLine.Head.Description;
        exportBaseBaseLine.AlignmentName = empty;
        exportBaseBaseLine.ProfileName = offsetBaseLine.ProfileName;
        exportBaseBaseLine.StartStation = offsetBaseLine.StartStationOnMain;
        exportBaseBaseLine.EndStation = offsetBaseLine.EndStationOnMain;
        exportBaseBaseLine.SortedStations = offsetBaseLine.Stations.ToArray();
        exportBaseBaseLine.UniqueId = Dex6GetUniqueFingerprint(exportBaseBaseLine, offsetBaseLine.Head.UniqueHandle);
        for (int i = 0; i < exportBaseBaseLine.SortedStations.Length; i++)
        {
            exportBaseBaseLine.Xyz.Add(offsetBaseLine.Coordinates[i]);
        }

        stopwatch.Stop();
        exportBaseBaseLine.ExtractionTimeMs = stopwatch.ElapsedMilliseconds;
    }

    /// <summary>
    /// Fills the shared fields first and then repeats the main-baseline station range on the
    /// offset-specific fields.
    /// </summary>
    private void Dex6ExtractOffsetBaseLine(Dex3ExportOffsetBaseLine exportOffsetBaseLine, CivCorridorOffsetBaseline offsetBaseLine)
    {
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        Dex6ExtractCorridor(exportOffsetBaseLine, offsetBaseLine);
        exportOffsetBaseLine.StartStationOnMainBaseline = offsetBaseLine.StartStationOnMain;
        exportOffsetBaseLine.EndStationOnMainBaseline = offsetBaseLine.EndStationOnMain;
        stopwatch.Stop();
        exportOffsetBaseLine.ExtractionTimeMs = stopwatch.ElapsedMilliseconds;
    }

    /// <summary>
    /// The hard-coded kind needs only the shared fields.
    /// </summary>
    private void Dex6ExtractHardcodedOffsetBaseLine(Dex3ExportHardcodedOffsetBaseLine exportOffsetBaseLine, CivCorridorOffsetBaseline offsetBaseLine)
    {
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        Dex6ExtractCorridor(exportOffsetBaseLine, offsetBaseLine);
        stopwatch.Stop();
        exportOffsetBaseLine.ExtractionTimeMs = stopwatch.ElapsedMilliseconds;
    }

    /// <summary>
    /// If reading the subassembly count throws, the applied assembly is marked as a zero object and
    /// returned with its timing. Otherwise the mark points are gathered first so link points can
    /// take their codes, and each subassembly is resolved through the lookup table by key.
    /// </summary>
    private void Dex6ExtractCorridor(Dex3ExportAppliedAssembly exportAppliedAsm, CivAppliedAssembly appliedAsm)
    {
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        Dex3totalExtractedAppliedAssemblies++;
        int count;
        try
        {
            count = appliedAsm.Subassemblies.Count;
        }
        catch
        {
            exportAppliedAsm.AppliedSubassemblies.IsZeroObject = true;
            stopwatch.Stop();
            exportAppliedAsm.ExtractionTimeMs = stopwatch.ElapsedMilliseconds;
            return;
        }

        Dex6ExtractMarkPoints(appliedAsm);
        for (int i = 0; i < appliedAsm.Subassemblies.Count; i++)
        {
            Dex3totalExtractedAppliedSubassemblies++;
            // The status is refreshed on every 50th subassembly, for example at 50 and 100,
            // showing region, applied-assembly and subassembly totals.
            if (Dex3totalExtractedAppliedSubassemblies % 50 == 0)
            {
                _statusLabel.Text = string.Format("{0} {1} [{2}, {3}, {4}]", Localizer.Get("Dex3MSGCorridorAnalysis"), Dex3currentElementName, Dex3totalExtractedRegions, Dex3totalExtractedAppliedAssemblies, Dex3totalExtractedAppliedSubassemblies);
                Application.DoEvents();
            }

            Dex3ExportAppliedSubAssembly dex3ExportAppliedSubAssembly = new Dex3ExportAppliedSubAssembly();
            CivAppliedSubassembly civAppliedSubassembly = null;
            CivItem byKey = appliedAsm.Root.Parameters.LookupTable.GetByKey(appliedAsm.Subassemblies[i].Key);
            if (byKey != null)
            {
                civAppliedSubassembly = byKey as CivAppliedSubassembly;
            }

            Dex6ExtractCorridor(dex3ExportAppliedSubAssembly, civAppliedSubassembly);
            exportAppliedAsm.AppliedSubassemblies.AppliedSubAssemblies.Add(dex3ExportAppliedSubAssembly);
        }

        stopwatch.Stop();
        exportAppliedAsm.ExtractionTimeMs = stopwatch.ElapsedMilliseconds;
    }

    /// <summary>
    /// Keeps only subassemblies with no links, no shapes and exactly one point. Their codes and
    /// baseline-relative coordinates are stored, and the list is rebuilt for each applied assembly
    /// so marks apply only within it.
    /// </summary>
    private void Dex6ExtractMarkPoints(CivAppliedAssembly appliedAsm)
    {
        Dex3markPoints.Clear();
        for (int i = 0; i < appliedAsm.Subassemblies.Count; i++)
        {
            CivAppliedSubassembly civAppliedSubassembly = appliedAsm.Subassemblies[i];
            if (civAppliedSubassembly.Links.Count != 0 || civAppliedSubassembly.Shapes.Count != 0 || civAppliedSubassembly.Points.Count != 1)
            {
                continue;
            }

            CivCalcPoint civCalcPoint = civAppliedSubassembly.Points[0];
            Dex3ExportCalculatedPoint dex3ExportCalculatedPoint = new Dex3ExportCalculatedPoint();
            for (int j = 0; j < civCalcPoint.Codes.Count; j++)
            {
                dex3ExportCalculatedPoint.CorridorCodes.Add(civCalcPoint.Codes[j]);
            }

            Vec3D soeToBaseline = civCalcPoint.SoeToBaseline;
            dex3ExportCalculatedPoint.StationOffsetElevationToBaseline = new double[3] { soeToBaseline.X, soeToBaseline.Y, soeToBaseline.Z };
            Vec3D xyzFromBaseline = civCalcPoint.XyzFromBaseline;
            dex3ExportCalculatedPoint.BaselineXYZ = new double[3] { xyzFromBaseline.X, xyzFromBaseline.Y, xyzFromBaseline.Z };
            Dex3markPoints.Add(dex3ExportCalculatedPoint);
        }
    }

    /// <summary>
    /// Records the owning subassembly for the links, copies its definition, and ties it to a
    /// baseline that must already have been fingerprinted. A handle that cannot be traced to a
    /// registered baseline throws Dex3ExportException, which the top corridor overload turns into
    /// an error for the whole corridor. Only links that pass the filter are kept.
    /// </summary>
    private void Dex6ExtractCorridor(Dex3ExportAppliedSubAssembly exportAppliedSubAsm, CivAppliedSubassembly appliedSubAsm)
    {
        Dex3currentExportAppliedSubAssembly = exportAppliedSubAsm;
        CivSubassembly civSubassembly = null;
        CivSubassembly civSubassembly2 = appliedSubAsm.Root.Parameters.LookupTable.GetByHandle(appliedSubAsm.SubassemblyHandle.ToString()) as CivSubassembly;
        if (civSubassembly2 != null)
        {
            civSubassembly = civSubassembly2;
        }

        Dex6ExtractCorridor(exportAppliedSubAsm.SubAssemblyDbEntity, civSubassembly);
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        int num = -1;
        // The same handle is tried as a main baseline and as an offset baseline, and the main
        // baseline is checked first. Passing null makes the fingerprint call a lookup only, so
        // nothing new is registered here.
        CivCorridorBaseline? civCorridorBaseline = appliedSubAsm.Root.Parameters.LookupTable.GetByHandle(appliedSubAsm.BaselineHookedToHandle) as CivCorridorBaseline;
        CivCorridorOffsetBaseline? civCorridorOffsetBaseline = appliedSubAsm.Root.Parameters.LookupTable.GetByHandle(appliedSubAsm.BaselineHookedToHandle) as CivCorridorOffsetBaseline;
        if (civCorridorBaseline != null)
        {
            num = Dex6GetUniqueFingerprint(null, civCorridorBaseline.Head.UniqueHandle);
        }
        else if (civCorridorOffsetBaseline != null)
        {
            num = Dex6GetUniqueFingerprint(null, civCorridorOffsetBaseline.Head.UniqueHandle);
        }

        if (num == -1)
        {
            throw new Dex3ExportException(Localizer.Get("Dex3ErrUniqueBaselineFailure"), Dex3ExportErrorReason.Gathering);
        }

        if (!corridorExportContainer.UniqueBaseBaselines.ContainsKey(num))
        {
            throw new Dex3ExportException(Localizer.Get("Dex3ErrUniqueBaselineFailure"), Dex3ExportErrorReason.Gathering);
        }

        exportAppliedSubAsm.BaselineHookedToUniqueId = num;
        exportAppliedSubAsm.BaselineHookedTo = corridorExportContainer.UniqueBaseBaselines[num] as Dex3ExportBaseBaseLine;
        exportAppliedSubAsm.OriginStationOffsetElevationToBaseline[0] = appliedSubAsm.OriginSoeToBaseline.X;
        exportAppliedSubAsm.OriginStationOffsetElevationToBaseline[1] = appliedSubAsm.OriginSoeToBaseline.Y;
        exportAppliedSubAsm.OriginStationOffsetElevationToBaseline[2] = appliedSubAsm.OriginSoeToBaseline.Z;
        for (int i = 0; i < appliedSubAsm.Links.Count; i++)
        {
            CivCalcLink civCalcLink = appliedSubAsm.Links[i];
            if (Dex6ExtractLink(civCalcLink))
            {
                Dex3ExportCalculatedLink dex3ExportCalculatedLink = new Dex3ExportCalculatedLink();
                Dex6ExtractCorridor(dex3ExportCalculatedLink, civCalcLink);
                exportAppliedSubAsm.CalculatedLinks.Add(dex3ExportCalculatedLink);
            }
        }

        stopwatch.Stop();
        exportAppliedSubAsm.ExtractionTimeMs = stopwatch.ElapsedMilliseconds;
    }

    /// <summary>
    /// Copies the subassembly definition. The shared source fields go to the .NET assembly and
    /// class fields for DotNetCode mode and to the macro name and project fields for MacroBased
    /// mode; other modes leave all four unset.
    /// </summary>
    private void Dex6ExtractCorridor(Dex3ExportSubAssembly exportSubAsm, CivSubassembly subAsm)
    {
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        exportSubAsm.CodeSetStyleName = subAsm.CodeSetStyleName;
        exportSubAsm.DefaultLoopInLayoutMode = subAsm.DefaultLoopInLayoutMode;
        exportSubAsm.DefaultLoopOffsetInLayoutMode = subAsm.DefaultLoopOffsetInLayoutMode;
        exportSubAsm.UseEmbeddedProject = subAsm.UseEmbeddedProject;
        exportSubAsm.GeometryGenerateMode = subAsm.GeometryGenerateMode.ToString();
        exportSubAsm.Name = subAsm.Head.Name;
        if (subAsm.GeometryGenerateMode == CivSubassemblyGeometryGenerateMode.DotNetCode)
        {
            exportSubAsm.DotNetAssemblyName = subAsm.ProjectOrAssemblyName;
            exportSubAsm.DotNetClassName = subAsm.MacroOrClassName;
        }

        if (subAsm.GeometryGenerateMode == CivSubassemblyGeometryGenerateMode.MacroBased)
        {
            exportSubAsm.MacroName = subAsm.MacroOrClassName;
            exportSubAsm.MacroProject = subAsm.ProjectOrAssemblyName;
        }

        stopwatch.Stop();
        exportSubAsm.ExtractionTimeMs = stopwatch.ElapsedMilliseconds;
    }

    /// <summary>
    /// Links the exported link to its applied subassembly, trims each code and extracts every point
    /// in order.
    /// </summary>
    private void Dex6ExtractCorridor(Dex3ExportCalculatedLink exportLink, CivCalcLink link)
    {
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        exportLink.SubAssemblyBelongedTo = Dex3currentExportAppliedSubAssembly;
        for (int i = 0; i < link.Codes.Count; i++)
        {
            exportLink.CorridorCodes.Add(link.Codes[i].Trim());
        }

        for (int j = 0; j < link.Points.Count; j++)
        {
            Dex3ExportCalculatedPoint dex3ExportCalculatedPoint = new Dex3ExportCalculatedPoint();
            CivCalcPoint point = link.Points[j];
            Dex6ExtractCorridor(dex3ExportCalculatedPoint, point);
            exportLink.CalculatedPoints.Add(dex3ExportCalculatedPoint);
        }

        stopwatch.Stop();
        exportLink.ExtractionTimeMs = stopwatch.ElapsedMilliseconds;
    }

    /// <summary>
    /// Trims the codes and copies the three vectors into arrays in X, Y, Z order. Mark codes are
    /// merged in only when the current applied assembly has marker points.
    /// </summary>
    private void Dex6ExtractCorridor(Dex3ExportCalculatedPoint exportPoint, CivCalcPoint point)
    {
        for (int i = 0; i < point.Codes.Count; i++)
        {
            exportPoint.CorridorCodes.Add(point.Codes[i].Trim());
        }

        Vec3D soeToSubassembly = point.SoeToSubassembly;
        exportPoint.StationOffsetElevationToSubassembly = new double[3]
        {
            soeToSubassembly.X,
            soeToSubassembly.Y,
            soeToSubassembly.Z
        };
        Vec3D soeToBaseline = point.SoeToBaseline;
        exportPoint.StationOffsetElevationToBaseline = new double[3]
        {
            soeToBaseline.X,
            soeToBaseline.Y,
            soeToBaseline.Z
        };
        Vec3D xyzFromBaseline = point.XyzFromBaseline;
        exportPoint.BaselineXYZ = new double[3]
        {
            xyzFromBaseline.X,
            xyzFromBaseline.Y,
            xyzFromBaseline.Z
        };
        if (Dex3markPoints.Count != 0)
        {
            Dex6ApplyMarkPoints(exportPoint);
        }
    }

    /// <summary>
    /// A mark applies when its baseline X and Y equal the point's exactly; Z is ignored. Codes from
    /// every matching mark are appended as they were gathered, without trimming, so several
    /// coinciding marks can add the same code more than once.
    /// </summary>
    private void Dex6ApplyMarkPoints(Dex3ExportCalculatedPoint exportPoint)
    {
        double pointX = exportPoint.BaselineXYZ[0];
        double pointY = exportPoint.BaselineXYZ[1];
        for (int i = 0; i < Dex3markPoints.Count; i++)
        {
            double markX = Dex3markPoints[i].BaselineXYZ[0];
            double markY = Dex3markPoints[i].BaselineXYZ[1];
            if (markX == pointX && markY == pointY)
            {
                exportPoint.CorridorCodes.AddRange(Dex3markPoints[i].CorridorCodes);
            }
        }
    }

    /// <summary>
    /// Keeps a link only if one of its trimmed codes equals the filter code, ignoring case; links
    /// without codes are dropped. For example, codes " top " and "Pave" with filter "TOP" pass. The
    /// filter box is re-read for every link.
    /// </summary>
    private bool Dex6ExtractLink(CivCalcLink link)
    {
        int count = link.Codes.Count;
        if (count == 0)
        {
            return false;
        }

        Hashtable hashtable = new Hashtable(count);
        for (int i = 0; i < count; i++)
        {
            hashtable.Add(link.Codes[i].Trim().ToUpperInvariant(), true);
        }

        string corridorFilteringLinkCode = GetCorridorFilteringLinkCode();
        string key = corridorFilteringLinkCode;
        if (hashtable.ContainsKey(key.ToUpperInvariant()))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Linear scan that matches the element handle against each corridor's hex handle with an
    /// ordinal comparison. It returns null when nothing matches.
    /// </summary>
    private CivCorridor Dex6FindCivCorridor(Dex3ExportCorridor elm)
    {
        foreach (CivCorridor corridor in _drawing.Corridors)
        {
            if (string.Compare(elm.Handle, corridor.Head.UniqueHandleAsHexString, StringComparison.Ordinal) == 0)
            {
                return corridor;
            }
        }

        return null;
    }
    #endregion DEX3

    #region Dispose
    /// <summary>
    /// Disposes the designer container, and with it the image lists and context menu, only when
    /// disposing is true.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    #endregion Dispose

    #region UI Generated
    /// <summary>
    /// Designer layout. It creates the controls, loads both image lists from resources and wires
    /// every event handler named in this class. Tree images are indexed by casting ExportIcons
    /// values into _ilExportIcons, and state image 0 is the checked icon and 1 the unchecked one.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Autodesk.Civil.CivilView.ExporterForm));
        _statusStrip = new System.Windows.Forms.StatusStrip();
        _statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        _progressBar = new System.Windows.Forms.ToolStripProgressBar();
        _btnExport = new System.Windows.Forms.Button();
        _btnCancel = new System.Windows.Forms.Button();
        _btnHelp = new System.Windows.Forms.Button();
        _civilTree = new Autodesk.Civil.CivilView.CivilTreeView();
        _ilExportIcons = new System.Windows.Forms.ImageList(components);
        _ilCheckIcons = new System.Windows.Forms.ImageList(components);
        _labelLinkCodeFilter = new System.Windows.Forms.Label();
        _tbLinkCodeFilter = new System.Windows.Forms.TextBox();
        _nudAlignmentIntervalTangent = new System.Windows.Forms.NumericUpDown();
        _labelAlignmentIntervalTangent = new System.Windows.Forms.Label();
        _labelDefaultElevation = new System.Windows.Forms.Label();
        _nudDefaultElevation = new System.Windows.Forms.NumericUpDown();
        _nudAlignmentIntervalCurve = new System.Windows.Forms.NumericUpDown();
        _nudAlignmentIntervalSpiral = new System.Windows.Forms.NumericUpDown();
        _labelAlignmentIntervalCurve = new System.Windows.Forms.Label();
        _labelAlignmentIntervalSpiral = new System.Windows.Forms.Label();
        _tabControl = new System.Windows.Forms.TabControl();
        _tabPageGeneral = new System.Windows.Forms.TabPage();
        _groupBoxAlignmentOptions = new System.Windows.Forms.GroupBox();
        _groupBoxCorridorOptions = new System.Windows.Forms.GroupBox();
        _tabPageMaterial = new System.Windows.Forms.TabPage();
        _btnMaterialsNew = new System.Windows.Forms.Button();
        _btnMaterialsSave = new System.Windows.Forms.Button();
        _btnMoveMaterialRuleDown = new System.Windows.Forms.Button();
        _btnMoveMaterialRuleUp = new System.Windows.Forms.Button();
        _btnEditMaterialRule = new System.Windows.Forms.Button();
        _btnAddMaterialRule = new System.Windows.Forms.Button();
        _btnLoadMaterialConfig = new System.Windows.Forms.Button();
        _lvMaterials = new System.Windows.Forms.ListView();
        _chMaterialsMask = new System.Windows.Forms.ColumnHeader();
        _chMaterialsId = new System.Windows.Forms.ColumnHeader();
        _chMaterialsUTile = new System.Windows.Forms.ColumnHeader();
        _chMaterialsVTile = new System.Windows.Forms.ColumnHeader();
        _chMaterialsType = new System.Windows.Forms.ColumnHeader();
        _chMaterialsComment = new System.Windows.Forms.ColumnHeader();
        _contextMenuStripMaterials = new System.Windows.Forms.ContextMenuStrip(components);
        _tsmiMaterialsEditRule = new System.Windows.Forms.ToolStripMenuItem();
        toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
        _tsmiMaterialsAddRule = new System.Windows.Forms.ToolStripMenuItem();
        _tsmiMaterialsRemoveRule = new System.Windows.Forms.ToolStripMenuItem();
        toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
        _tsmiMoveMaterialsRuleUp = new System.Windows.Forms.ToolStripMenuItem();
        _tsmiMoveMaterialsRuleDown = new System.Windows.Forms.ToolStripMenuItem();
        toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
        _tsmiMaterialsCopyRule = new System.Windows.Forms.ToolStripMenuItem();
        _tsmiMaterialsPasteRule = new System.Windows.Forms.ToolStripMenuItem();
        _btnViewLog = new System.Windows.Forms.Button();
        _statusStrip.SuspendLayout();
        _nudAlignmentIntervalTangent.BeginInit();
        _nudDefaultElevation.BeginInit();
        _nudAlignmentIntervalCurve.BeginInit();
        _nudAlignmentIntervalSpiral.BeginInit();
        _tabControl.SuspendLayout();
        _tabPageGeneral.SuspendLayout();
        _groupBoxAlignmentOptions.SuspendLayout();
        _groupBoxCorridorOptions.SuspendLayout();
        _tabPageMaterial.SuspendLayout();
        _contextMenuStripMaterials.SuspendLayout();
        SuspendLayout();
        _statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[2] { _statusLabel, _progressBar });
        _statusStrip.Location = new System.Drawing.Point(0, 502);
        _statusStrip.Name = "_statusStrip";
        _statusStrip.Size = new System.Drawing.Size(716, 22);
        _statusStrip.TabIndex = 3;
        _statusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        _statusLabel.Name = "_statusLabel";
        _statusLabel.Size = new System.Drawing.Size(462, 17);
        _statusLabel.Spring = true;
        _statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        _progressBar.Name = "_progressBar";
        _progressBar.Size = new System.Drawing.Size(237, 16);
        _btnExport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        _btnExport.Location = new System.Drawing.Point(465, 475);
        _btnExport.Name = "_btnExport";
        _btnExport.Size = new System.Drawing.Size(75, 26);
        _btnExport.TabIndex = 1;
        _btnExport.Text = "export";
        _btnExport.UseVisualStyleBackColor = true;
        _btnExport.Click += new System.EventHandler(BtnExportClick);
        _btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        _btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        _btnCancel.Location = new System.Drawing.Point(546, 475);
        _btnCancel.Name = "_btnCancel";
        _btnCancel.Size = new System.Drawing.Size(75, 26);
        _btnCancel.TabIndex = 0;
        _btnCancel.Text = "cancel";
        _btnCancel.UseVisualStyleBackColor = true;
        _btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        _btnHelp.Location = new System.Drawing.Point(627, 475);
        _btnHelp.Name = "_btnHelp";
        _btnHelp.Size = new System.Drawing.Size(75, 26);
        _btnHelp.TabIndex = 2;
        _btnHelp.Text = "help";
        _btnHelp.UseVisualStyleBackColor = true;
        _btnHelp.Click += new System.EventHandler(BtnHelpClick);
        _civilTree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        _civilTree.ImageIndex = 0;
        _civilTree.ImageList = _ilExportIcons;
        _civilTree.ItemHeight = 18;
        _civilTree.Location = new System.Drawing.Point(3, 3);
        _civilTree.Name = "_civilTree";
        _civilTree.SelectedImageIndex = 0;
        _civilTree.Size = new System.Drawing.Size(316, 426);
        _civilTree.StateImageList = _ilCheckIcons;
        _civilTree.TabIndex = 0;
        _civilTree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CivilTreeKeyPressHandler);
        _ilExportIcons.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("_ilExportIcons.ImageStream");
        _ilExportIcons.TransparentColor = System.Drawing.Color.Transparent;
        _ilExportIcons.Images.SetKeyName(0, "Alignment.ico");
        _ilExportIcons.Images.SetKeyName(1, "AlignmentCurbReturn.ico");
        _ilExportIcons.Images.SetKeyName(2, "AlignmentOffset.ico");
        _ilExportIcons.Images.SetKeyName(3, "AlignmentUtility.ico");
        _ilExportIcons.Images.SetKeyName(4, "Angle.ico");
        _ilExportIcons.Images.SetKeyName(5, "Assembly.ico");
        _ilExportIcons.Images.SetKeyName(6, "Boundary.ico");
        _ilExportIcons.Images.SetKeyName(7, "Breakline.ico");
        _ilExportIcons.Images.SetKeyName(8, "Building.ico");
        _ilExportIcons.Images.SetKeyName(9, "BuildingAlt.ico");
        _ilExportIcons.Images.SetKeyName(10, "Calculate.ico");
        _ilExportIcons.Images.SetKeyName(11, "Camera.ico");
        _ilExportIcons.Images.SetKeyName(12, "Contour.ico");
        _ilExportIcons.Images.SetKeyName(13, "Corridor.ico");
        _ilExportIcons.Images.SetKeyName(14, "CorridorOOD.ico");
        _ilExportIcons.Images.SetKeyName(15, "Drawing.ico");
        _ilExportIcons.Images.SetKeyName(16, "DrawingObject.ico");
        _ilExportIcons.Images.SetKeyName(17, "Edit.ico");
        _ilExportIcons.Images.SetKeyName(18, "Exclamation.ico");
        _ilExportIcons.Images.SetKeyName(19, "Featureline.ico");
        _ilExportIcons.Images.SetKeyName(20, "Figure.ico");
        _ilExportIcons.Images.SetKeyName(21, "FolderClosed.ico");
        _ilExportIcons.Images.SetKeyName(22, "FolderOpen.ico");
        _ilExportIcons.Images.SetKeyName(23, "Idea.ico");
        _ilExportIcons.Images.SetKeyName(24, "Information.ico");
        _ilExportIcons.Images.SetKeyName(25, "Intersection.ico");
        _ilExportIcons.Images.SetKeyName(26, "Keyboard.ico");
        _ilExportIcons.Images.SetKeyName(27, "Layer.ico");
        _ilExportIcons.Images.SetKeyName(28, "Layers.ico");
        _ilExportIcons.Images.SetKeyName(29, "Lock.ico");
        _ilExportIcons.Images.SetKeyName(30, "Magnify.ico");
        _ilExportIcons.Images.SetKeyName(31, "Marking.ico");
        _ilExportIcons.Images.SetKeyName(32, "Mask.ico");
        _ilExportIcons.Images.SetKeyName(33, "Material.ico");
        _ilExportIcons.Images.SetKeyName(34, "ObjectFile.ico");
        _ilExportIcons.Images.SetKeyName(35, "Off.ico");
        _ilExportIcons.Images.SetKeyName(36, "On.ico");
        _ilExportIcons.Images.SetKeyName(37, "Pipe.ico");
        _ilExportIcons.Images.SetKeyName(38, "PipeNetwork.ico");
        _ilExportIcons.Images.SetKeyName(39, "Plot.ico");
        _ilExportIcons.Images.SetKeyName(40, "Plots.ico");
        _ilExportIcons.Images.SetKeyName(41, "Point.ico");
        _ilExportIcons.Images.SetKeyName(42, "PointGroup.ico");
        _ilExportIcons.Images.SetKeyName(43, "Profile.ico");
        _ilExportIcons.Images.SetKeyName(44, "ProfileSurface.ico");
        _ilExportIcons.Images.SetKeyName(45, "ProfileView.ico");
        _ilExportIcons.Images.SetKeyName(46, "Save.ico");
        _ilExportIcons.Images.SetKeyName(47, "Section.ico");
        _ilExportIcons.Images.SetKeyName(48, "SectionView.ico");
        _ilExportIcons.Images.SetKeyName(49, "Settings.ico");
        _ilExportIcons.Images.SetKeyName(50, "Site.ico");
        _ilExportIcons.Images.SetKeyName(51, "Style.ico");
        _ilExportIcons.Images.SetKeyName(52, "StyleFolder.ico");
        _ilExportIcons.Images.SetKeyName(53, "StyleNew.ico");
        _ilExportIcons.Images.SetKeyName(54, "Styles.ico");
        _ilExportIcons.Images.SetKeyName(55, "Subassembly.ico");
        _ilExportIcons.Images.SetKeyName(56, "Surface.ico");
        _ilExportIcons.Images.SetKeyName(57, "SurfaceDefinition.ico");
        _ilExportIcons.Images.SetKeyName(58, "Survey.ico");
        _ilExportIcons.Images.SetKeyName(59, "SweptObject.ico");
        _ilExportIcons.Images.SetKeyName(60, "Truck.ico");
        _ilExportIcons.Images.SetKeyName(61, "Warning.ico");
        _ilExportIcons.Images.SetKeyName(62, "World.ico");
        _ilExportIcons.Images.SetKeyName(63, "CorridorRef.ico");
        _ilExportIcons.Images.SetKeyName(64, "PipeNetworkRef.ico");
        _ilExportIcons.Images.SetKeyName(65, "AlignmentRef.ico");
        _ilExportIcons.Images.SetKeyName(66, "AlignmentCurbReturnRef.ico");
        _ilExportIcons.Images.SetKeyName(67, "AlignmentOffsetRef.ico");
        _ilExportIcons.Images.SetKeyName(68, "AlignmentUtilityRef.ico");
        _ilExportIcons.Images.SetKeyName(69, "AlignmentRailRef.ico");
        _ilExportIcons.Images.SetKeyName(70, "AlignmentRail.ico");
        _ilExportIcons.Images.SetKeyName(71, "SurfaceRef.ico");
        _ilExportIcons.Images.SetKeyName(72, "SurfaceOOD.ico");
        _ilExportIcons.Images.SetKeyName(73, "PointGroupOOD.ico");
        _ilCheckIcons.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("_ilCheckIcons.ImageStream");
        _ilCheckIcons.TransparentColor = System.Drawing.Color.Transparent;
        _ilCheckIcons.Images.SetKeyName(0, "Check_Checked.ico");
        _ilCheckIcons.Images.SetKeyName(1, "Check_Unchecked.ico");
        _ilCheckIcons.Images.SetKeyName(2, "Check_Intermediate.ico");
        _labelLinkCodeFilter.Location = new System.Drawing.Point(6, 16);
        _labelLinkCodeFilter.Name = "_labelLinkCodeFilter";
        _labelLinkCodeFilter.Size = new System.Drawing.Size(136, 20);
        _labelLinkCodeFilter.TabIndex = 5;
        _labelLinkCodeFilter.Text = "Link Code Filter :";
        _labelLinkCodeFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        _tbLinkCodeFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        _tbLinkCodeFilter.Location = new System.Drawing.Point(148, 17);
        _tbLinkCodeFilter.Name = "_tbLinkCodeFilter";
        _tbLinkCodeFilter.Size = new System.Drawing.Size(197, 20);
        _tbLinkCodeFilter.TabIndex = 0;
        _tbLinkCodeFilter.TextChanged += new System.EventHandler(TextBoxLinkCodeFilterValueChanged);
        _tbLinkCodeFilter.Enter += new System.EventHandler(TextBoxLinkCodeFilterEnter);
        _tbLinkCodeFilter.Leave += new System.EventHandler(TextBoxLinkCodeFilterLeave);
        _nudAlignmentIntervalTangent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _nudAlignmentIntervalTangent.DecimalPlaces = 6;
        _nudAlignmentIntervalTangent.Increment = new decimal(new int[4] { 5, 0, 0, 65536 });
        _nudAlignmentIntervalTangent.Location = new System.Drawing.Point(235, 16);
        _nudAlignmentIntervalTangent.Maximum = new decimal(new int[4] { 9999999, 0, 0, 65536 });
        _nudAlignmentIntervalTangent.Minimum = new decimal(new int[4] { 1, 0, 0, 393216 });
        _nudAlignmentIntervalTangent.Name = "_nudAlignmentIntervalTangent";
        _nudAlignmentIntervalTangent.Size = new System.Drawing.Size(110, 20);
        _nudAlignmentIntervalTangent.TabIndex = 0;
        _nudAlignmentIntervalTangent.Value = new decimal(new int[4] { 5, 0, 0, 0 });
        _labelAlignmentIntervalTangent.Location = new System.Drawing.Point(6, 16);
        _labelAlignmentIntervalTangent.Name = "_labelAlignmentIntervalTangent";
        _labelAlignmentIntervalTangent.Size = new System.Drawing.Size(197, 20);
        _labelAlignmentIntervalTangent.TabIndex = 8;
        _labelAlignmentIntervalTangent.Text = "Tangent Interval :";
        _labelAlignmentIntervalTangent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        _labelDefaultElevation.Location = new System.Drawing.Point(6, 94);
        _labelDefaultElevation.Name = "_labelDefaultElevation";
        _labelDefaultElevation.Size = new System.Drawing.Size(197, 20);
        _labelDefaultElevation.TabIndex = 9;
        _labelDefaultElevation.Text = "Default Elevation :";
        _labelDefaultElevation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        _nudDefaultElevation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _nudDefaultElevation.DecimalPlaces = 6;
        _nudDefaultElevation.Location = new System.Drawing.Point(235, 94);
        _nudDefaultElevation.Maximum = new decimal(new int[4] { 10000000, 0, 0, 0 });
        _nudDefaultElevation.Minimum = new decimal(new int[4] { 10000000, 0, 0, -2147483648 });
        _nudDefaultElevation.Name = "_nudDefaultElevation";
        _nudDefaultElevation.Size = new System.Drawing.Size(110, 20);
        _nudDefaultElevation.TabIndex = 3;
        _nudAlignmentIntervalCurve.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _nudAlignmentIntervalCurve.DecimalPlaces = 6;
        _nudAlignmentIntervalCurve.Increment = new decimal(new int[4] { 5, 0, 0, 65536 });
        _nudAlignmentIntervalCurve.Location = new System.Drawing.Point(235, 42);
        _nudAlignmentIntervalCurve.Maximum = new decimal(new int[4] { 9999999, 0, 0, 65536 });
        _nudAlignmentIntervalCurve.Minimum = new decimal(new int[4] { 1, 0, 0, 393216 });
        _nudAlignmentIntervalCurve.Name = "_nudAlignmentIntervalCurve";
        _nudAlignmentIntervalCurve.Size = new System.Drawing.Size(110, 20);
        _nudAlignmentIntervalCurve.TabIndex = 1;
        _nudAlignmentIntervalCurve.Value = new decimal(new int[4] { 25, 0, 0, 65536 });
        _nudAlignmentIntervalSpiral.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _nudAlignmentIntervalSpiral.DecimalPlaces = 6;
        _nudAlignmentIntervalSpiral.Increment = new decimal(new int[4] { 5, 0, 0, 65536 });
        _nudAlignmentIntervalSpiral.Location = new System.Drawing.Point(235, 68);
        _nudAlignmentIntervalSpiral.Maximum = new decimal(new int[4] { 9999999, 0, 0, 65536 });
        _nudAlignmentIntervalSpiral.Minimum = new decimal(new int[4] { 1, 0, 0, 393216 });
        _nudAlignmentIntervalSpiral.Name = "_nudAlignmentIntervalSpiral";
        _nudAlignmentIntervalSpiral.Size = new System.Drawing.Size(110, 20);
        _nudAlignmentIntervalSpiral.TabIndex = 2;
        _nudAlignmentIntervalSpiral.Value = new decimal(new int[4] { 25, 0, 0, 65536 });
        _labelAlignmentIntervalCurve.Location = new System.Drawing.Point(6, 42);
        _labelAlignmentIntervalCurve.Name = "_labelAlignmentIntervalCurve";
        _labelAlignmentIntervalCurve.Size = new System.Drawing.Size(197, 20);
        _labelAlignmentIntervalCurve.TabIndex = 13;
        _labelAlignmentIntervalCurve.Text = "Curve Interval :";
        _labelAlignmentIntervalCurve.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        _labelAlignmentIntervalSpiral.Location = new System.Drawing.Point(6, 68);
        _labelAlignmentIntervalSpiral.Name = "_labelAlignmentIntervalSpiral";
        _labelAlignmentIntervalSpiral.Size = new System.Drawing.Size(197, 20);
        _labelAlignmentIntervalSpiral.TabIndex = 14;
        _labelAlignmentIntervalSpiral.Text = "Spiral Interval :";
        _labelAlignmentIntervalSpiral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        _tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        _tabControl.Controls.Add(_tabPageGeneral);
        _tabControl.Controls.Add(_tabPageMaterial);
        _tabControl.Location = new System.Drawing.Point(12, 12);
        _tabControl.Name = "_tabControl";
        _tabControl.SelectedIndex = 0;
        _tabControl.Size = new System.Drawing.Size(690, 458);
        _tabControl.TabIndex = 15;
        _tabPageGeneral.BackColor = System.Drawing.SystemColors.Control;
        _tabPageGeneral.Controls.Add(_groupBoxAlignmentOptions);
        _tabPageGeneral.Controls.Add(_civilTree);
        _tabPageGeneral.Controls.Add(_groupBoxCorridorOptions);
        _tabPageGeneral.Location = new System.Drawing.Point(4, 22);
        _tabPageGeneral.Name = "_tabPageGeneral";
        _tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
        _tabPageGeneral.Size = new System.Drawing.Size(682, 432);
        _tabPageGeneral.TabIndex = 0;
        _tabPageGeneral.Text = "general";
        _groupBoxAlignmentOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _groupBoxAlignmentOptions.Controls.Add(_labelDefaultElevation);
        _groupBoxAlignmentOptions.Controls.Add(_labelAlignmentIntervalSpiral);
        _groupBoxAlignmentOptions.Controls.Add(_nudAlignmentIntervalTangent);
        _groupBoxAlignmentOptions.Controls.Add(_labelAlignmentIntervalCurve);
        _groupBoxAlignmentOptions.Controls.Add(_labelAlignmentIntervalTangent);
        _groupBoxAlignmentOptions.Controls.Add(_nudAlignmentIntervalSpiral);
        _groupBoxAlignmentOptions.Controls.Add(_nudDefaultElevation);
        _groupBoxAlignmentOptions.Controls.Add(_nudAlignmentIntervalCurve);
        _groupBoxAlignmentOptions.Location = new System.Drawing.Point(325, 6);
        _groupBoxAlignmentOptions.Name = "_groupBoxAlignmentOptions";
        _groupBoxAlignmentOptions.Size = new System.Drawing.Size(351, 123);
        _groupBoxAlignmentOptions.TabIndex = 1;
        _groupBoxAlignmentOptions.TabStop = false;
        _groupBoxAlignmentOptions.Text = "alignment options";
        _groupBoxCorridorOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _groupBoxCorridorOptions.Controls.Add(_tbLinkCodeFilter);
        _groupBoxCorridorOptions.Controls.Add(_labelLinkCodeFilter);
        _groupBoxCorridorOptions.Location = new System.Drawing.Point(325, 135);
        _groupBoxCorridorOptions.Name = "_groupBoxCorridorOptions";
        _groupBoxCorridorOptions.Size = new System.Drawing.Size(351, 49);
        _groupBoxCorridorOptions.TabIndex = 0;
        _groupBoxCorridorOptions.TabStop = false;
        _groupBoxCorridorOptions.Text = "corridor options";
        _tabPageMaterial.BackColor = System.Drawing.SystemColors.Control;
        _tabPageMaterial.Controls.Add(_btnMaterialsNew);
        _tabPageMaterial.Controls.Add(_btnMaterialsSave);
        _tabPageMaterial.Controls.Add(_btnMoveMaterialRuleDown);
        _tabPageMaterial.Controls.Add(_btnMoveMaterialRuleUp);
        _tabPageMaterial.Controls.Add(_btnEditMaterialRule);
        _tabPageMaterial.Controls.Add(_btnAddMaterialRule);
        _tabPageMaterial.Controls.Add(_btnLoadMaterialConfig);
        _tabPageMaterial.Controls.Add(_lvMaterials);
        _tabPageMaterial.Location = new System.Drawing.Point(4, 22);
        _tabPageMaterial.Name = "_tabPageMaterial";
        _tabPageMaterial.Padding = new System.Windows.Forms.Padding(3);
        _tabPageMaterial.Size = new System.Drawing.Size(682, 432);
        _tabPageMaterial.TabIndex = 1;
        _tabPageMaterial.Text = "material";
        _btnMaterialsNew.ImageIndex = 15;
        _btnMaterialsNew.ImageList = _ilExportIcons;
        _btnMaterialsNew.Location = new System.Drawing.Point(6, 6);
        _btnMaterialsNew.Name = "_btnMaterialsNew";
        _btnMaterialsNew.Size = new System.Drawing.Size(32, 24);
        _btnMaterialsNew.TabIndex = 0;
        _btnMaterialsNew.UseVisualStyleBackColor = true;
        _btnMaterialsNew.Click += new System.EventHandler(MaterialsNewClickHandler);
        _btnMaterialsSave.ImageIndex = 46;
        _btnMaterialsSave.ImageList = _ilExportIcons;
        _btnMaterialsSave.Location = new System.Drawing.Point(82, 6);
        _btnMaterialsSave.Name = "_btnMaterialsSave";
        _btnMaterialsSave.Size = new System.Drawing.Size(32, 24);
        _btnMaterialsSave.TabIndex = 2;
        _btnMaterialsSave.UseVisualStyleBackColor = true;
        _btnMaterialsSave.Click += new System.EventHandler(MaterialsSaveClickHandler);
        _btnMoveMaterialRuleDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _btnMoveMaterialRuleDown.Location = new System.Drawing.Point(601, 6);
        _btnMoveMaterialRuleDown.Name = "_btnMoveMaterialRuleDown";
        _btnMoveMaterialRuleDown.Size = new System.Drawing.Size(75, 24);
        _btnMoveMaterialRuleDown.TabIndex = 6;
        _btnMoveMaterialRuleDown.Text = "move down";
        _btnMoveMaterialRuleDown.UseVisualStyleBackColor = true;
        _btnMoveMaterialRuleDown.Click += new System.EventHandler(MoveMaterialRuleDownClickHandler);
        _btnMoveMaterialRuleUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _btnMoveMaterialRuleUp.Location = new System.Drawing.Point(520, 6);
        _btnMoveMaterialRuleUp.Name = "_btnMoveMaterialRuleUp";
        _btnMoveMaterialRuleUp.Size = new System.Drawing.Size(75, 24);
        _btnMoveMaterialRuleUp.TabIndex = 5;
        _btnMoveMaterialRuleUp.Text = "move up";
        _btnMoveMaterialRuleUp.UseVisualStyleBackColor = true;
        _btnMoveMaterialRuleUp.Click += new System.EventHandler(MoveMaterialRuleUpClickHandler);
        _btnEditMaterialRule.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _btnEditMaterialRule.Location = new System.Drawing.Point(439, 6);
        _btnEditMaterialRule.Name = "_btnEditMaterialRule";
        _btnEditMaterialRule.Size = new System.Drawing.Size(75, 24);
        _btnEditMaterialRule.TabIndex = 4;
        _btnEditMaterialRule.Text = "edit rule";
        _btnEditMaterialRule.UseVisualStyleBackColor = true;
        _btnEditMaterialRule.Click += new System.EventHandler(EditMaterialRuleClickHandler);
        _btnAddMaterialRule.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _btnAddMaterialRule.Location = new System.Drawing.Point(358, 6);
        _btnAddMaterialRule.Name = "_btnAddMaterialRule";
        _btnAddMaterialRule.Size = new System.Drawing.Size(75, 24);
        _btnAddMaterialRule.TabIndex = 3;
        _btnAddMaterialRule.Text = "add rule";
        _btnAddMaterialRule.UseVisualStyleBackColor = true;
        _btnAddMaterialRule.Click += new System.EventHandler(AddMaterialRuleClickHandler);
        _btnLoadMaterialConfig.ImageIndex = 22;
        _btnLoadMaterialConfig.ImageList = _ilExportIcons;
        _btnLoadMaterialConfig.Location = new System.Drawing.Point(44, 6);
        _btnLoadMaterialConfig.Name = "_btnLoadMaterialConfig";
        _btnLoadMaterialConfig.Size = new System.Drawing.Size(32, 24);
        _btnLoadMaterialConfig.TabIndex = 1;
        _btnLoadMaterialConfig.UseVisualStyleBackColor = true;
        _btnLoadMaterialConfig.Click += new System.EventHandler(LoadMaterialConfigClickHandler);
        _lvMaterials.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        _lvMaterials.Columns.AddRange(new System.Windows.Forms.ColumnHeader[6] { _chMaterialsMask, _chMaterialsId, _chMaterialsUTile, _chMaterialsVTile, _chMaterialsType, _chMaterialsComment });
        _lvMaterials.ContextMenuStrip = _contextMenuStripMaterials;
        _lvMaterials.FullRowSelect = true;
        _lvMaterials.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        _lvMaterials.HideSelection = false;
        _lvMaterials.Location = new System.Drawing.Point(6, 36);
        _lvMaterials.MultiSelect = false;
        _lvMaterials.Name = "_lvMaterials";
        _lvMaterials.Size = new System.Drawing.Size(670, 390);
        _lvMaterials.TabIndex = 7;
        _lvMaterials.UseCompatibleStateImageBehavior = false;
        _lvMaterials.View = System.Windows.Forms.View.Details;
        _lvMaterials.SelectedIndexChanged += new System.EventHandler(MaterialsListViewSelectedIndexChanged);
        _lvMaterials.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(MaterialsListViewMouseDoubleClick);
        _chMaterialsMask.Text = "mask";
        _chMaterialsMask.Width = 140;
        _chMaterialsId.Text = "id";
        _chMaterialsId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        _chMaterialsId.Width = 40;
        _chMaterialsUTile.Text = "utile";
        _chMaterialsUTile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        _chMaterialsUTile.Width = 50;
        _chMaterialsVTile.Text = "vtile";
        _chMaterialsVTile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        _chMaterialsVTile.Width = 50;
        _chMaterialsType.Text = "type";
        _chMaterialsType.Width = 120;
        _chMaterialsComment.Text = "comment";
        _chMaterialsComment.Width = 700;
        _contextMenuStripMaterials.Items.AddRange(new System.Windows.Forms.ToolStripItem[10] { _tsmiMaterialsEditRule, toolStripMenuItem1, _tsmiMaterialsAddRule, _tsmiMaterialsRemoveRule, toolStripMenuItem2, _tsmiMoveMaterialsRuleUp, _tsmiMoveMaterialsRuleDown, toolStripMenuItem3, _tsmiMaterialsCopyRule, _tsmiMaterialsPasteRule });
        _contextMenuStripMaterials.Name = "_contextMenuStripMaterials";
        _contextMenuStripMaterials.Size = new System.Drawing.Size(181, 176);
        _tsmiMaterialsEditRule.Name = "_tsmiMaterialsEditRule";
        _tsmiMaterialsEditRule.Size = new System.Drawing.Size(180, 22);
        _tsmiMaterialsEditRule.Text = "&Edit Rule";
        _tsmiMaterialsEditRule.Click += new System.EventHandler(MaterialsEditRuleClickMenuItemHandler);
        toolStripMenuItem1.Name = "toolStripMenuItem1";
        toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
        _tsmiMaterialsAddRule.Name = "_tsmiMaterialsAddRule";
        _tsmiMaterialsAddRule.ShortcutKeys = System.Windows.Forms.Keys.Insert;
        _tsmiMaterialsAddRule.Size = new System.Drawing.Size(180, 22);
        _tsmiMaterialsAddRule.Text = "&Add Rule";
        _tsmiMaterialsAddRule.Click += new System.EventHandler(MaterialsAddRuleClickMenuItemHandler);
        _tsmiMaterialsRemoveRule.Name = "_tsmiMaterialsRemoveRule";
        _tsmiMaterialsRemoveRule.ShortcutKeys = System.Windows.Forms.Keys.Delete;
        _tsmiMaterialsRemoveRule.Size = new System.Drawing.Size(180, 22);
        _tsmiMaterialsRemoveRule.Text = "&Remove Rule";
        _tsmiMaterialsRemoveRule.Click += new System.EventHandler(MaterialsRemoveRuleClickMenuItemHandler);
        toolStripMenuItem2.Name = "toolStripMenuItem2";
        toolStripMenuItem2.Size = new System.Drawing.Size(177, 6);
        _tsmiMoveMaterialsRuleUp.Name = "_tsmiMoveMaterialsRuleUp";
        _tsmiMoveMaterialsRuleUp.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U;
        _tsmiMoveMaterialsRuleUp.Size = new System.Drawing.Size(180, 22);
        _tsmiMoveMaterialsRuleUp.Text = "Move Up";
        _tsmiMoveMaterialsRuleUp.Click += new System.EventHandler(MoveMaterialsRuleUpClickHandler);
        _tsmiMoveMaterialsRuleDown.Name = "_tsmiMoveMaterialsRuleDown";
        _tsmiMoveMaterialsRuleDown.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D;
        _tsmiMoveMaterialsRuleDown.Size = new System.Drawing.Size(180, 22);
        _tsmiMoveMaterialsRuleDown.Text = "Move Down";
        _tsmiMoveMaterialsRuleDown.Click += new System.EventHandler(MoveMaterialsRuleDownClickHandler);
        toolStripMenuItem3.Name = "toolStripMenuItem3";
        toolStripMenuItem3.Size = new System.Drawing.Size(177, 6);
        _tsmiMaterialsCopyRule.Name = "_tsmiMaterialsCopyRule";
        _tsmiMaterialsCopyRule.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
        _tsmiMaterialsCopyRule.Size = new System.Drawing.Size(180, 22);
        _tsmiMaterialsCopyRule.Text = "&Copy";
        _tsmiMaterialsCopyRule.Click += new System.EventHandler(MaterialsCopyRuleClickMenuItemHandler);
        _tsmiMaterialsPasteRule.Name = "_tsmiMaterialsPasteRule";
        _tsmiMaterialsPasteRule.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
        _tsmiMaterialsPasteRule.Size = new System.Drawing.Size(180, 22);
        _tsmiMaterialsPasteRule.Text = "&Paste";
        _tsmiMaterialsPasteRule.Click += new System.EventHandler(MaterialsPasteRuleClickMenuItemHandler);
        _btnViewLog.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        _btnViewLog.Location = new System.Drawing.Point(12, 475);
        _btnViewLog.Name = "_btnViewLog";
        _btnViewLog.Size = new System.Drawing.Size(75, 26);
        _btnViewLog.TabIndex = 16;
        _btnViewLog.Text = "view log";
        _btnViewLog.UseVisualStyleBackColor = true;
        _btnViewLog.Click += new System.EventHandler(_btnViewLog_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.CancelButton = _btnCancel;
        base.ClientSize = new System.Drawing.Size(716, 524);
        base.Controls.Add(_btnViewLog);
        base.Controls.Add(_tabControl);
        base.Controls.Add(_btnHelp);
        base.Controls.Add(_btnCancel);
        base.Controls.Add(_btnExport);
        base.Controls.Add(_statusStrip);
        base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
        MinimumSize = new System.Drawing.Size(600, 400);
        base.Name = "ExporterForm";
        Text = "[Localize Me]";
        base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ExporterFormClosing);
        base.Load += new System.EventHandler(ExporterFormLoad);
        base.HelpRequested += new System.Windows.Forms.HelpEventHandler(ExporterFormHelpRequested);
        _statusStrip.ResumeLayout(false);
        _statusStrip.PerformLayout();
        _nudAlignmentIntervalTangent.EndInit();
        _nudDefaultElevation.EndInit();
        _nudAlignmentIntervalCurve.EndInit();
        _nudAlignmentIntervalSpiral.EndInit();
        _tabControl.ResumeLayout(false);
        _tabPageGeneral.ResumeLayout(false);
        _groupBoxAlignmentOptions.ResumeLayout(false);
        _groupBoxCorridorOptions.ResumeLayout(false);
        _groupBoxCorridorOptions.PerformLayout();
        _tabPageMaterial.ResumeLayout(false);
        _contextMenuStripMaterials.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Owns the components created with it (both image lists and the rule context menu), which
    /// Dispose releases.
    /// </summary>
    private IContainer components;
    private StatusStrip _statusStrip;
    private ToolStripStatusLabel _statusLabel;
    /// <summary>
    /// Its maximum is set per export from the item count and raised by UpdateProgressStep when
    /// needed.
    /// </summary>
    private ToolStripProgressBar _progressBar;
    private Button _btnExport;
    private Button _btnCancel;
    private Button _btnHelp;
    /// <summary>
    /// Uses _ilCheckIcons as its state images, and the state index on each node decides whether
    /// that node is selected for export.
    /// </summary>
    private CivilTreeView _civilTree;
    private ImageList _ilCheckIcons;
    private ImageList _ilExportIcons;
    private Label _labelLinkCodeFilter;
    /// <summary>
    /// Read fresh by GetCorridorFilteringLinkCode on every call, including once per corridor link
    /// during extraction.
    /// </summary>
    private TextBox _tbLinkCodeFilter;
    private NumericUpDown _nudAlignmentIntervalTangent;
    private Label _labelAlignmentIntervalTangent;
    private Label _labelDefaultElevation;
    private NumericUpDown _nudDefaultElevation;
    private NumericUpDown _nudAlignmentIntervalCurve;
    private NumericUpDown _nudAlignmentIntervalSpiral;
    private Label _labelAlignmentIntervalCurve;
    private Label _labelAlignmentIntervalSpiral;
    private TabControl _tabControl;
    private TabPage _tabPageGeneral;
    private TabPage _tabPageMaterial;
    private GroupBox _groupBoxAlignmentOptions;
    private GroupBox _groupBoxCorridorOptions;
    private Button _btnMoveMaterialRuleDown;
    private Button _btnMoveMaterialRuleUp;
    private Button _btnEditMaterialRule;
    private Button _btnAddMaterialRule;
    private Button _btnLoadMaterialConfig;
    /// <summary>
    /// Single-select detail list whose row order is the rule order and whose row Tags are the
    /// MaterialMask objects.
    /// </summary>
    private ListView _lvMaterials;
    private ColumnHeader _chMaterialsMask;
    private ColumnHeader _chMaterialsId;
    private ColumnHeader _chMaterialsUTile;
    private ColumnHeader _chMaterialsVTile;
    private ColumnHeader _chMaterialsType;
    private ColumnHeader _chMaterialsComment;
    private ContextMenuStrip _contextMenuStripMaterials;
    private ToolStripMenuItem _tsmiMaterialsEditRule;
    private ToolStripMenuItem _tsmiMaterialsAddRule;
    private ToolStripMenuItem _tsmiMaterialsRemoveRule;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripSeparator toolStripMenuItem2;
    private ToolStripMenuItem _tsmiMaterialsCopyRule;
    /// <summary>
    /// Disabled from construction until the first copy fills the buffer.
    /// </summary>
    private ToolStripMenuItem _tsmiMaterialsPasteRule;
    private Button _btnMaterialsNew;
    private Button _btnMaterialsSave;
    private ToolStripMenuItem _tsmiMoveMaterialsRuleUp;
    private ToolStripMenuItem _tsmiMoveMaterialsRuleDown;
    private ToolStripSeparator toolStripMenuItem3;
    private Button _btnViewLog;
    #endregion UI Generated
}
