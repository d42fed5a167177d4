/*
 * Holds one subassembly being edited: a designer workflow, its packet settings, parameter list,
 * and enum, code and preview data, either loaded from an existing .pkt file or created with
 * numbered default names. Init attaches a CollectionChanged handler that mirrors changes to
 * ParameterList into the workflow. Execute flushes the designer text and runs it in a fresh
 * WorkflowHost. When the run completes, the document stores the geometry and error center, calls
 * OnCompleted with State, and then writes output values back to the parameters. Save and SaveAs
 * write each part to its own guid-named file in a new temp folder and bundle them into the .pkt,
 * with _lastSaveSucceeded carrying the outcome back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Activities;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace Autodesk.SubassemblyComposer.WorkflowEditor
{
    using WorkflowEngine;
    using FileAccess;

    public partial class SubassemblyDocument
    {
        /// <summary>
        /// _guid names the xaml, atc, cfg, pvd, emd and cdmd files written on save; it comes from
        /// the packet when one is opened and is regenerated on save when the subassembly name has
        /// changed.
        /// </summary>
        private string _guid;
        /// <summary>
        /// These two hold the name and guid as last loaded or saved, so Save can tell whether
        /// Settings.SAName changed since then.
        /// </summary>
        private string _originalSAName;
        private string _originalGuid;
        /// <summary>
        /// Set only by the private Save, and only after the packet is written; the public Save and
        /// SaveAs return it because IO and access failures are shown in a message box rather than
        /// thrown.
        /// </summary>
        private bool _lastSaveSucceeded;

        /// <summary>
        /// An empty path takes the new-document branch of the other constructor.
        /// </summary>
        public SubassemblyDocument() : this(string.Empty) { }

        public SubassemblyDocument(string pktFile)
        {
            // A path that is null, empty or names no existing file also falls to the new-document
            // branch, which gives default names instead of raising an error.
            if (!string.IsNullOrEmpty(pktFile) && File.Exists(pktFile))
            {
                PktStructure pktInstance = PktFileAccess.OpenPkt(pktFile);

                _guid = pktInstance.Guid;

                //Create Workflow instance with or without Xaml File and bind with Workflow Host
                Workflow = new WorkflowInDesign(pktInstance.XamlFile);

                //Assign FileName property and PktFile is blank pkt file by default
                PktFile = pktFile;

                //Create Settings instance
                Settings = new PacketSettings(Workflow);

                //load data from pkt to settings
                Settings.LoadFromPkt(pktInstance);

                // Resets the static point origin to 0,0 before the document is used.
                Point.SetOrigin(0.0, 0.0);

                RunMode = WorkflowEngine.SubassemblyRunMode.LayoutMode;

                // Each optional part of the packet (enum data, code data, preview data) is loaded
                // when present and otherwise replaced by an empty or default-initialized object.
                if (pktInstance.EnumDataFile != null)
                {
                    var enumData =EnumDataFileAccess.Load(pktInstance.EnumDataFile);
                    EnumDatas = enumData.EnumDatas;
                }
                else
                {
                    EnumDatas = new EnumTypeData();
                }

                if (pktInstance.CodeDataFile != null)
                {
                    var codeData = CodeDataFileAccess.Load(pktInstance.CodeDataFile);
                    CodeItemList = codeData.CodeItems;
                }
                else
                {
                    CodeItemList = new ObservableCollection<CodeItem>();
                }

                if (pktInstance.PreviewDataFile != null)
                {
                    var previewData = PreviewDataFileAccess.Load(pktInstance.PreviewDataFile);
                    SuperelevationPreviewData = previewData.Superelevation;
                    CantPreviewData = previewData.Cant;
                }
                else
                {
                    SuperelevationPreviewData = new PreviewSuperelevationData();
                    SuperelevationPreviewData.InitializeDefaultValues();

                    CantPreviewData = new PreviewCantData();
                    CantPreviewData.InitializeDefaultValues();
                }

                // Record the loaded name and guid so a later Save keeps this guid unless the name
                // is edited.
                _originalSAName = Settings.SAName;
                _originalGuid = _guid;
            }
            else
            {
                // New Workflow, Packet Settings
                Workflow = new WorkflowInDesign(null);

                SuperelevationPreviewData = new PreviewSuperelevationData();
                SuperelevationPreviewData.InitializeDefaultValues();

                CantPreviewData = new PreviewCantData();
                CantPreviewData.InitializeDefaultValues();

                // nextId numbers defaults across all documents in the process: with nextId 1 the
                // category, name and file name get suffix 1 (the file ends in "1.pkt"), then the
                // counter moves to 2. This branch leaves _originalSAName null, so the first Save
                // sees a changed name and generates a guid.
                var categoryName = Resource.Default_SACategoryName + nextId.ToString();
                var saName = Resource.Default_SubassemblyName + nextId.ToString();
                Settings = new PacketSettings(Workflow, saName, categoryName);
                Point.SetOrigin(0.0, 0.0);

                RunMode = WorkflowEngine.SubassemblyRunMode.LayoutMode;
                EnumDatas = new EnumTypeData();

                PktFile = Resource.Default_PKT_Filename + nextId + ".pkt";
                nextId++;
            }

            // Both file branches end here so that ParameterList exists with its handler attached.
            Init();
        }

        private void Init()
        {
            //Assign an ObservableCollection instance for Parameter List
            ParameterList = new ObservableCollection<IParameter>();
            // The handler is attached to this collection only; assigning a different collection to
            // ParameterList later does not carry the subscription over.
            ParameterList.CollectionChanged += new NotifyCollectionChangedEventHandler(ParameterDatas_CollectionChanged);
        }

        /// <summary>
        /// Builds only Workflow and Settings from a xaml path; Init is not called, so
        /// ParameterList, the preview, enum and code data stay unset and RunMode keeps its default.
        /// </summary>
        public SubassemblyDocument(string xamlFile, bool internalUse)
        {
            //Create Workflow instance with or without Xaml File and bind with Workflow Host
            Workflow = new WorkflowInDesign(xamlFile);

            //Create Settings instance
            Settings = new PacketSettings(Workflow);
        }

        /// <summary>
        /// Clears the settings before closing the workflow they were built from.
        /// </summary>
        public void Close()
        {
            Settings.Clear();
            Workflow.Close();
        }

        /// <summary>
        /// Holds the opened path or a default bare file name; Save checks whether it exists on disk
        /// to choose between saving in place and going through SaveAs.
        /// </summary>
        public string PktFile { get; private set; }

        private SubassemblyRunMode _runMode;

        public event EventHandler<EventArgs> RunModeChanged;

        public SubassemblyRunMode RunMode
        {
            get { return _runMode; }
            set
            {
                // RunModeChanged fires only when the value actually differs, so setting the same
                // mode twice raises one event at most.
                if (_runMode != value)
                {
                    _runMode = value;
                    if (RunModeChanged != null)
                    {
                        RunModeChanged(this, new EventArgs());
                    }
                }
            }
        }

        public WorkflowInDesign Workflow { get; private set; }
        public PacketSettings Settings { get; private set; }
        public Geometry Geometries { get; private set; }
        public SubassemblyErrorCenter ErrorInfoCenter { get; private set; }

        public ObservableCollection<IParameter> ParameterList { get; set; }

        /// <summary>
        /// Translates collection edits into workflow calls. Add inserts at the item's list position
        /// offset by WorkflowHost's static input parameter count, so user parameters follow the
        /// fixed inputs: with 3 static inputs, an item at list index 2 goes to workflow index 5,
        /// while -1 is passed unchanged. Remove identifies the parameter by name, direction and
        /// runtime type. Replace and Reset are not mirrored.
        /// </summary>
        private void ParameterDatas_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (IParameter newItem in e.NewItems)
                    {
                        if (Workflow != null)
                        {
                            var insetIndex = ParameterList.IndexOf(newItem);
                            if (insetIndex != -1)
                            {
                                insetIndex += Autodesk.SubassemblyComposer.WorkflowEngine.WorkflowHost.GetStaticInputParametersCount();
                            }
                            Workflow.AddParameter(newItem, insetIndex);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (IParameter oldItem in e.OldItems)
                    {
                        if (Workflow != null)
                        {
                            Workflow.RemoveParameter(oldItem.Name, oldItem.Direction, oldItem.GetType());
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    if (Workflow != null)
                    {
                        // A move is passed as the moved item plus its new neighbour on the side it
                        // came from: moving from 1 to 4 gives step 1 and the item now at index 3;
                        // moving from 4 to 1 gives step -1 and the item now at index 2.
                        IParameter movedItem = ParameterList[e.NewStartingIndex];
                        int step = e.NewStartingIndex > e.OldStartingIndex ? 1 : -1;
                        int replacedIndex = e.NewStartingIndex - step;
                        IParameter replacedItem = ParameterList[replacedIndex];
                        Workflow.MoveParameter(movedItem, replacedItem);
                    }
                    break;
                default:
                    break;
            }
        }

        public PreviewSuperelevationData SuperelevationPreviewData { get; private set; }
        public PreviewCantData CantPreviewData { get; private set; }
        public EnumTypeData EnumDatas { get; private set; }
        public ObservableCollection<CodeItem> CodeItemList { get; private set; }

        public void Execute()
        {
            // Flushing under invariant culture when the workflow is dirty or its text is blank
            // makes the host run the current design rather than stale or empty text.
            if (this.Workflow.IsDirty || string.IsNullOrWhiteSpace(Workflow.WorkflowDesigner.Text))
            {
                using (new InvariantCulture())
                {
                    Workflow.WorkflowDesigner.Flush();
                }
            }

            // A fresh host is built for each run with a new mark point manager, new preview
            // baseline and cant information, and the document's current RunMode.
            var workflowHost = new WorkflowHost(Workflow.WorkflowDesigner.Text, false);
            workflowHost.SubassemblyGeometry.MarkPointManager = new SACMarkPointManager();
            workflowHost.RunMode = RunMode;
            workflowHost.BaseLineInfo = new PreviewBaselineInformation();
            workflowHost.CantInfo = new PreviewCantInformation();
            try
            {
                // On a Failed status the host's error center is kept here; on completion
                // workflowApp_Completed sets it from the outputs instead. Any exception is shown
                // in a message box and not rethrown.
                if ( workflowHost.Execute(this.workflowApp_Completed) == ExecutedStatus.Failed )
                {
                    ErrorInfoCenter = workflowHost.ErrorInfoCenter;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private void UpdateOutputParameterValueToUI( IDictionary<string, object> output )
        {
            // Only parameters with a non-null output under the same name are updated; each value
            // round-trips through its string form, parsed by the parameter and reformatted into
            // ParamValue for display.
            foreach (var item in ParameterList)
            {
                if (output.ContainsKey(item.Name) && output[item.Name]!=null)
                {
                    var newValue = output[item.Name].ToString();
                    item.ParseValue(newValue);
                    item.ParamValue = item.FormatDisplayValue();
                }
            }
        }

        /// <summary>
        /// Reads the Geometry and SubassemblyErrorCenter outputs by key, so both must be present.
        /// </summary>
        private void workflowApp_Completed(WorkflowApplicationCompletedEventArgs e)
        {
            IDictionary<string, object> output = e.Outputs;
            this.Geometries = output["Geometry"] as Geometry;
            this.ErrorInfoCenter = output["SubassemblyErrorCenter"] as SubassemblyErrorCenter;

            // Every API error collected during the run is appended as an error-level entry, then
            // the collection is cleared so the next run starts empty.
            foreach (var error in ApiErrorCollection.GetAllErrors())
            {
                ErrorInfoCenter.mErrorInfoList.Add( new SubassemblyErrorInfo(ErrorLevel.Error, Resource.ErrorHandling_APIError, error, true) );
            }
            ApiErrorCollection.Clear();


            // OnCompleted must be set before a run completes, and it runs before the output values
            // reach the parameters.
            OnCompleted(State);
            UpdateOutputParameterValueToUI(output);
        }

        /// <summary>
        /// Callback invoked with State when a run completes; State is only passed through.
        /// </summary>
        public Action<object> OnCompleted { get; set; }
        public object State { get; set; }

        public bool Save()
        {
            // An existing PktFile is overwritten in place; otherwise the SaveAs dialog opens with
            // PktFile as the suggested name, and versionAppended is discarded.
            if (File.Exists(PktFile))
            {
                this.Save(PktFile);
                return _lastSaveSucceeded;
            }
            else
            {
                bool versionAppended;
                return this.SaveAs(PktFile, out versionAppended);
            }
        }

        /// <summary>
        /// Shows the shared static CustomSaveFileDialog.customDialog, seeded with fileName and the
        /// current version.
        /// </summary>
        public bool SaveAs(string fileName, out bool versionAppended)
        {

            CustomSaveFileDialog.customDialog = new CustomSaveFileDialog(Settings.SAVersion.ToString());
            CustomSaveFileDialog.customDialog.Dlg.Filter = "Subassembly files(*.pkt)|*.pkt";
            CustomSaveFileDialog.customDialog.Dlg.OverwritePrompt = true;
            CustomSaveFileDialog.customDialog.Dlg.FileName = fileName;
            if (CustomSaveFileDialog.customDialog.Dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                versionAppended = CustomSaveFileDialog.customDialog.VersionAppended;
                var previousPktFile = this.PktFile;
                // PktFile is switched to the chosen name before saving so the save uses it, and it
                // is restored if the save fails; Cancel returns false with versionAppended false.
                this.PktFile = CustomSaveFileDialog.customDialog.Dlg.FileName;
                this.Save(PktFile);
                if (!_lastSaveSucceeded)
                {
                    this.PktFile = previousPktFile;
                }
                return _lastSaveSucceeded;
            }

            versionAppended = false;
            return false;
        }

        /// <summary>
        /// Save in PKT file format
        /// </summary>
        /// <param name="outputPktFile_FullPath">filename of the PKT file</param>
        private void Save(string outputPktFile_FullPath)
        {
            // Reset first so that every path through an exception leaves it false.
            _lastSaveSucceeded = false;
            try
            {
                // A renamed subassembly gets a new guid, which becomes the baseline for later
                // saves; an unchanged name reuses the baseline guid.
                if (Settings.SAName != _originalSAName)
                {
                    this._guid = PktFileAccess.GenerateGuid();
                    _originalSAName = Settings.SAName;
                    _originalGuid = _guid;
                }
                else
                {
                    _guid = _originalGuid;
                }

                // Each save writes into a new folder, so parts from earlier saves are not reused.
                // The xaml is written before the atc because CreateAtcFile reloads it to read the
                // input parameters.
                string tempFolder = CreateTempFolder(outputPktFile_FullPath);

                // Create Xaml file
                string xamlFileFullPath = CreateXamlFile(tempFolder);

                // Create Atc file
                string atcFileFullPath = CreateAtcFile(tempFolder, xamlFileFullPath);

                // Create Cfg file
                string cfgFile_FullPath = CreateCfgFile(tempFolder);

                // Create Pvd file
                string pvdFile_FullPath = CreatePvdFile(tempFolder);

                // Create Emd file
                string emdFile_FullPath = CreateEmdFile(tempFolder);

                // Create Cdmd file
                string cdmdFile_FullPath = CreateCdmdFile(tempFolder);

                // Assemble the files in Pkt with given name
                CreatePktFile(outputPktFile_FullPath, xamlFileFullPath, atcFileFullPath, cfgFile_FullPath, pvdFile_FullPath, emdFile_FullPath, cdmdFile_FullPath);
                // Reached only after the packet has been written.
                Settings.IsSaved = true;
                _lastSaveSucceeded = true;
            }
            catch (FileNotFoundException e)
            {
                // A missing file is rethrown with the original as inner exception, making it the
                // one failure that escapes this method; IO and access errors are shown to the user
                // instead.
                throw new FileNotFoundException("Export to PKT file:", e);
            }
            catch (IOException ioException)
            {
                MessageBox.Show(ioException.Message, Resource.MessageBox_Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (UnauthorizedAccessException unauthorizedAccessException)
            {
                MessageBox.Show(unauthorizedAccessException.Message, Resource.MessageBox_Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Gathers the temp part files, plus the image and help files named in Settings, into one
        /// PktStructure for PktFileAccess to bundle at the output path.
        /// </summary>
        void CreatePktFile(String output_PktFile_FullPath, String xamlFileFullPath, String atcFileFullPath, String cfgFile_FullPath, String pvdFile_FullPath, String emdFile_FullPath, String cdmdFile_FullPath)
        {
            PktStructure pktStructure = new PktStructure();

            pktStructure.AtcFile = atcFileFullPath;
            pktStructure.CfgFile = cfgFile_FullPath;
            pktStructure.PreviewDataFile = pvdFile_FullPath;
            pktStructure.EnumDataFile = emdFile_FullPath;
            pktStructure.CodeDataFile = cdmdFile_FullPath;
            pktStructure.XamlFile = xamlFileFullPath;
            pktStructure.ImageFile = Settings.SAImage;
            pktStructure.HelpFile = Settings.SAHelpFile;

            PktFileAccess.CreatePktFile(pktStructure, output_PktFile_FullPath);
        }

        static string CreateTempFolder(String pktFileFullPath)
        {
            // The folder sits under the working folder and is named after the packet plus a fresh
            // guid, so Road.pkt gives Road.<guid>; missing parent directories are created too.
            string pktFileName = Path.GetFileNameWithoutExtension(pktFileFullPath);
            var tempFolder = Path.Combine(PktFileAccess.WorkingFolder, pktFileName + "." + PktFileAccess.GenerateGuid());
            Directory.CreateDirectory(tempFolder);
            return tempFolder;
        }

        /// <summary>
        /// Loads the just-written xaml in a WorkflowHost and turns each input parameter into a
        /// ParamItem, with its unit, type, display data and value string, for the atc file.
        /// </summary>
        ParamCollection ExtractInputParameters(string xamlFileFullPath)
        {
            var parameters = new ParamCollection(Settings.SAName);
            var workflowHost = new WorkflowHost(xamlFileFullPath, true);

            foreach (var item in workflowHost.InputParameters.Values)
            {
                object parameterValue = item.Value;

                string unit = GetTypeInfoInCivil(parameterValue);

                // Infinite typed values are clamped to ±9999999999.0 before formatting, so the
                // stored value string is a finite number.
                if (parameterValue is ITypeInfo)   //if this is a inputparameter too, need process +or- infinity
                {
                    double inputParameterValue = (double)(parameterValue as BaseTypeInfo);
                    if (Double.IsPositiveInfinity(inputParameterValue))
                    {
                        parameterValue = 9999999999.0;
                    }
                    else
                    {
                        if (Double.IsNegativeInfinity(inputParameterValue))
                        {
                            parameterValue = -9999999999.0;
                        }
                    }
                }
                // The value string is produced inside an InvariantCulture scope, as Execute does
                // when flushing the designer.
                using (new InvariantCulture())
                {

                    parameters.Add(new ParamItem(item.Name,
                                                 item.Datatype,
                                                 unit,
                                                 item.DisplayTypeName,
                                                 item.DisplayName,
                                                 item.Description,
                                                 parameterValue.ToString()));
                }
            }

            return parameters;
        }

        /// <summary>
        /// Writes the category and subassembly settings, the extracted parameters and the xaml's
        /// bare file name into &lt;guid&gt;.atc.
        /// </summary>
        string CreateAtcFile(string outputFolder, string xamlFileFullPath)
        {
            var parameters = ExtractInputParameters(xamlFileFullPath);
            var atcFileName = _guid + ".atc";
            var atcPathName = Path.Combine(outputFolder, atcFileName);
            AtcFileAccess.CreateAtcFile(atcPathName, Settings.CategoryName, Settings.CategoryDescription, Settings.CategoryImage,
                                            Settings.SAName, Settings.SADescription, Settings.SAVersion.ToString(),
                                            Settings.SAImage, Settings.SAHelpFile, parameters, Path.GetFileName(xamlFileFullPath));
            return atcPathName;
        }

        string CreateXamlFile(string outputFolder)
        {
            var xamlFileName = _guid + ".xaml";
            var xamlFileFullPath = Path.Combine(outputFolder, xamlFileName);
            this.Workflow.Save(xamlFileFullPath);
            return xamlFileFullPath;
        }

        /// <summary>
        /// Records the creating product name, the workflow engine's latest version and this
        /// assembly's version.
        /// </summary>
        string CreateCfgFile(string outputFolder)
        {
            var outputFileName = _guid + ".cfg";
            var outputFilePath = Path.Combine(outputFolder, outputFileName);
            var cfg = new Configuration();
            cfg.CreatedWith.ProductName = "Autodesk Subassembly Composer";
            cfg.CreatedWith.Version = WorkflowEngine.Version.LatestVersion.ToString();
            cfg.CreatedWith.VersionNumber = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            CfgFileAccess.SaveConfiguration(outputFilePath, cfg);
            return outputFilePath;
        }

        string CreateEmdFile(string outputFolder)
        {
            var outputFileName = _guid + ".emd";
            var outputFilePath = Path.Combine(outputFolder, outputFileName);

            var enumData = new EnumData();
            enumData.EnumDatas = EnumDatas;

            EnumDataFileAccess.Save(outputFilePath, enumData);
            return outputFilePath;
        }

        string CreateCdmdFile(string outputFolder)
        {
            var outputFileName = _guid + ".cdmd";
            var outputFilePath = Path.Combine(outputFolder, outputFileName);

            var codeData = new CodeData();
            // Code items come from CodeManager for all code types, not from CodeItemList.
            codeData.CodeItems = CodeManager.GetCodes(CodeType.All);

            CodeDataFileAccess.Save(outputFilePath, codeData);
            return outputFilePath;
        }

        string CreatePvdFile(string outputFolder)
        {
            var outputFileName = _guid + ".pvd";
            var outputFilePath = Path.Combine(outputFolder, outputFileName);

            var pvdData = new PreviewData();
            pvdData.Superelevation = SuperelevationPreviewData;
            pvdData.Cant = CantPreviewData;

            PreviewDataFileAccess.Save(outputFilePath, pvdData);
            return outputFilePath;
        }

        /// <summary>
        /// Shared by all documents in the process; only the new-document branch reads and
        /// increments it.
        /// </summary>
        static int nextId = 1;
    }
}
