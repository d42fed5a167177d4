/*
 * Imports part content packages in the background. ImportFiles walks a chosen folder for *.CONTENT
 * packages and unpacks each one to a temporary folder. It checks the package's single XML
 * definition and its optional PNG/DWG pair, and builds a PartViewModel whose part and
 * connection-point properties pass column validation. Each finished part is handed to the
 * CatalogViewModel on the dialog window's dispatcher, and every package that fails any step is
 * added to InvalidContentFiles. Setting IsComplete to true raises CloseEvent, which the dialog
 * uses to report failures and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;

using Autodesk.Aec.Content.WizardFramework.Command;
using Autodesk.Aec.Content.WizardFramework.ViewModel;

using Autodesk.Aec.Content.XmlUtility;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.BatchImport
{
    public class BatchImportDialogViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// This is the root folder that is searched, subfolders included, and the setter stores it
        /// trimmed.
        /// </summary>
        private string contentPackageFolder;

        private ICommand importCommand;
        private ICommand browseCommand;

        /// <summary>
        /// Only ImportFiles sets this field. Setting it to true is what triggers the dialog to
        /// close.
        /// </summary>
        private bool isComplete = false;
        /// <summary>
        /// Holds the full paths of rejected packages. ImportFiles appends to it on the worker
        /// thread, and the dialog reads it after completion.
        /// </summary>
        private List<string> invalidContentFiles = new List<string>();

        /// <summary>
        /// Starts as true and is set to false by Import once work is queued. The dialog refuses to
        /// close while this is false and IsComplete is not yet set.
        /// </summary>
        private bool enableControls = true;

        /// <summary>
        /// This catalog is used for the duplicate-PID check, part creation, column definitions, the
        /// temp path and adding the finished parts.
        /// </summary>
        private CatalogViewModel catalogViewModel;
        #endregion

        #region Construction

        public BatchImportDialogViewModel(CatalogViewModel catalogViewModel)
        {
            this.catalogViewModel = catalogViewModel;
        }
        #endregion

        #region Properties

        public string ContentPackageFolder
        {
            get
            {
                return this.contentPackageFolder;
            }

            set
            {
                // The comparison ignores case and uses the untrimmed value. For example, "C:\Pkg"
                // replacing "c:\pkg" is ignored, while " C:\Pkg" is stored as "C:\Pkg" and
                // announced.
                if (!String.Equals(this.contentPackageFolder, value, StringComparison.OrdinalIgnoreCase))
                {
                    this.contentPackageFolder = value.Trim();
                    OnPropertyChanged("ContentPackageFolder");
                }
            }
        }

        public ICommand ImportCommand
        {
            get
            {
                if(importCommand == null)
                {
                    // The command parameter reaches ImportFiles as its Window. If it is null,
                    // ImportFiles marks the import complete at once without reading any package.
                    importCommand = new RelayCommand<Window>((window) =>
                    {
                        Import(window);
                    });
                }

                return importCommand;
            }
        }
        private void Import(Window window)
        {
            // Does nothing unless the folder is non-empty and exists. In that case the controls
            // stay enabled.
            if (!String.IsNullOrEmpty(contentPackageFolder) && Directory.Exists(contentPackageFolder))
            {
                // The package loop runs on a thread-pool thread so the window stays responsive.
                // The lambda captures the window, whose dispatcher is later used to add parts.
                ThreadPool.QueueUserWorkItem(n => { ImportFiles(window); });
                this.EnableControls = false;
            }
        }
        public ICommand BrowseCommand
        {
            get
            {
                if (browseCommand == null)
                {
                    // Uses the Windows Forms folder picker. Cancelling it leaves
                    // ContentPackageFolder unchanged.
                    browseCommand = new RelayCommand(() =>
                    {
                        System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();

                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            this.ContentPackageFolder = dialog.SelectedPath;
                        }
                    });
                }
                return browseCommand;
            }
        }
        public bool IsComplete
        {
            get
            {
                return isComplete;
            }
            set
            {
                // The field is set before CloseEvent is raised, so handlers, including
                // Window_Closing in the dialog, already see IsComplete as true.
                isComplete = value;
                OnPropertyChanged("IsComplete");
                // Any exception thrown by a CloseEvent handler is caught and discarded here, so
                // the caller continues normally.
                try
                {
                    if (value)
                    {
                        if (this.CloseEvent != null)
                        {
                            // Raised on the thread that set the property. At the end of
                            // ImportFiles, that is the worker thread.
                            this.CloseEvent(this, EventArgs.Empty);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Returns the live list rather than a copy.
        /// </summary>
        public List<string> InvalidContentFiles
        {
            get
            {
                return invalidContentFiles;
            }
        }

        public bool EnableControls
        {
            get
            {
                return enableControls;
            }
            set
            {
                if (enableControls != value)
                {
                    enableControls = value;
                    OnPropertyChanged("EnableControls");
                }
            }
        }

        #endregion

        #region Event

        public event EventHandler CloseEvent;

        #endregion

        #region Methods
        /// <summary>
        /// The parameter is typed as object and cast to Window. Any other value, or null, ends the
        /// import immediately.
        /// </summary>
        private void ImportFiles(object threadData)
        {
            Window window = threadData as Window;
            if (window == null)
            {
                this.IsComplete = true;
                return;
            }

            // Searches the folder and all its subfolders for files matching the pattern.
            string[] contentFiles = Directory.GetFiles(contentPackageFolder, "*.CONTENT", SearchOption.AllDirectories);
            foreach(var file in contentFiles)
            {
                // Each package is unpacked into a temp folder named after its file name. Packages
                // with the same name in different subfolders therefore reuse one folder, one after
                // the other.
                string tempDir = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(file));
                bool success = EditorHelper.Extract(file, tempDir);

                if(success == false)
                {
                    invalidContentFiles.Add(file);
                    continue;
                }

                // The package must hold exactly one XML file; zero or several reject it. That
                // file's name without extension becomes the part family ID and the base name for
                // the image and drawing.
                string[] definFiles = Directory.GetFiles(tempDir, "*.xml");
                if(definFiles.Length != 1)
                {
                    invalidContentFiles.Add(file);
                    continue;
                }

                string definFile = definFiles[0];

                string partFamilyID = Path.GetFileNameWithoutExtension(definFile);
                string imageFile = string.Format("{0}\\{1}.PNG", tempDir, partFamilyID);
                string drawingFile = string.Format("{0}\\{1}.DWG", tempDir, partFamilyID);
                // The image and drawing must both be present or both absent. For example, a PNG
                // without a DWG is rejected, while a package with neither passes this check.
                if ((File.Exists(imageFile)) ^ (File.Exists(drawingFile)))
                {
                    invalidContentFiles.Add(file);
                    continue;
                }

                //deserialize to get part information
                XmlUtility.Model.RootDocument rootDocument = null;
                if (!string.IsNullOrEmpty(definFile))
                {
                    rootDocument = XmlUtility.XmlUtility<XmlUtility.Model.RootDocument>.Deserialize(definFile);
                }
                // A definition that fails to deserialize, or that has no parts, rejects the
                // package. Its temp folder is deleted before moving on.
                if (rootDocument == null || rootDocument.Parts.Count <= 0)
                {
                    invalidContentFiles.Add(file);
                    Directory.Delete(tempDir, true);
                    continue;
                }
                bool bSuccess = true;
                //validate part xml data
                XmlUtility.Model.Part partSize = rootDocument.Parts[0];

                //deal with part model properties
                Dictionary<string, string> partModelProperties = new Dictionary<string, string>();
                // Only the first part's model properties are read. If a property name repeats, the
                // later value overwrites the earlier one.
                if (partSize.ModelProperties != null)
                {
                    foreach (XmlUtility.Model.Property p in partSize.ModelProperties)
                    {
                        partModelProperties[p.Name] = p.Value;
                    }
                }
                //validate application properties
                string partSizeID = partSize.PartSizeID;
                // Part size ID, industry and part type are all required. A true result from
                // ValidatePIDExists for this ID also rejects the package.
                if (string.IsNullOrEmpty(partSizeID) || string.IsNullOrEmpty(partSize.Industry) || string.IsNullOrEmpty(partSize.PartType) 
                    || catalogViewModel.ValidatePIDExists(partSizeID))
                {
                    invalidContentFiles.Add(file);
                    continue;
                }

                //validate part data
                string industryType = partSize.Industry.ToUpper();
                // The industry is upper-cased and the part type lower-cased before they key the
                // catalog lookups below. For example, "ab" becomes "AB" and "Cd" becomes "cd".
                string partType = partSize.PartType.ToLower();

                // The part is created with the first part's connection point count.
                // InitializeConnectionPointData later fills ConnectionPoints by index and relies
                // on this count.
                CaMgdPart partData = this.catalogViewModel.CatalogMediator.CreateNewPart(industryType, partType, partSize.ConnectionPoints.Count);
                if (partData == null)
                {
                    invalidContentFiles.Add(file);
                    continue;
                }

                PartViewModel newPart = new PartViewModel(partData, this.catalogViewModel.CatalogMediator)
                {
                    Status = EditStatus.Insert,
                    IsDisablePropertyChanged = true,
                    IsShowValidateDialog = false
                };

                //Validate part properties
                PartRowDefinition definition = this.catalogViewModel.CatalogMediator.GetPartRowDefinition(industryType, partType);
                // If no row definition exists for this industry and part type, the package is
                // rejected.
                if(definition == null)
                {
                    invalidContentFiles.Add(file);
                    continue;
                }

                // Four columns are filled straight from the package without calling
                // column.Validate. Every other column needs a matching model property that passes
                // validation, and the first failure ends the loop.
                foreach(PartColumnDefinitionViewModel column in definition.Columns)
                {
                    if(string.Equals(column.Name, CaMgdSchemaConstants.ConnectionPointCount, StringComparison.OrdinalIgnoreCase))
                    {
                        // The count is written in "G" format under the current culture.
                        newPart.Properties[column.Name] = partSize.ConnectionPoints.Count.ToString("G", CultureInfo.CurrentCulture);
                        continue;
                    }
                    else if(string.Equals(column.Name, CaMgdSchemaConstants.PId, StringComparison.OrdinalIgnoreCase))
                    {
                        newPart.Properties[column.Name] = partSize.PartSizeID;
                        continue;
                    }
                    else if (string.Equals(column.Name, CaMgdSchemaConstants.IdType, StringComparison.OrdinalIgnoreCase) && partModelProperties.ContainsKey(column.Name))
                    {
                        bool foundRefData = false;

                        // An empty IdType value is replaced with the catalog's default part type
                        // for this industry and part type.
                        if (string.IsNullOrEmpty(partModelProperties[column.Name]))
                        {
                            partModelProperties[column.Name] = catalogViewModel.CatalogMediator.GetDefaultPartType(industryType, partType);
                        }

                        // The value is matched case-sensitively against each option's
                        // ReferenceData, and the matching option's ID is stored. If nothing
                        // matches, the package fails.
                        foreach (PropertyReferenceData referenceData in column.SelectOptions)
                        {
                            if (string.Equals(referenceData.ReferenceData, partModelProperties[column.Name], StringComparison.Ordinal))
                            {
                                newPart.Properties[column.Name] = referenceData.ID;
                                foundRefData = true;
                                break;
                            }
                        }

                        if(!foundRefData)
                        {
                            bSuccess = false;
                            break;
                        }

                        continue;
                    }
                    else if(string.Equals(column.Name, CaMgdSchemaConstants.PartFamilyId, StringComparison.OrdinalIgnoreCase))
                    {
                        newPart.Properties[column.Name] = Path.GetFileNameWithoutExtension(definFile);
                        continue;
                    }

                    // The remaining branches index partModelProperties by column name, so a column
                    // missing from the package rejects that package.
                    if(!partModelProperties.ContainsKey(column.Name))
                    {
                        bSuccess = false;
                        break;
                    }
                    // For a list column, the package value is matched case-sensitively to an
                    // option, and that option's ID is what gets validated. An unmatched value is
                    // first validated as null and, if that fails, as "1".
                    if(column.DataType == UIDataType.DATA_LIST)
                    {
                        bool foundRefData = false;
                        foreach(PropertyReferenceData referenceData in column.SelectOptions)
                        {
                            if(string.Equals(referenceData.ReferenceData, partModelProperties[column.Name], StringComparison.Ordinal))
                            {
                                bSuccess = column.Validate(referenceData.ID);
                                foundRefData = true;
                                break;
                            }
                        }
                        if(!foundRefData)
                        {
                            bSuccess = column.Validate(null);
                            if(!bSuccess)
                                bSuccess = column.Validate("1");
                        }
                    }
                    else
                    {
                        // An empty value goes to the column's own validation unchanged, and the
                        // column decides whether empty is allowed.
                        if(string.IsNullOrEmpty(partModelProperties[column.Name]))
                        {
                            bSuccess = column.Validate(partModelProperties[column.Name]);
                        }
                        else
                        {
                            switch(column.DataType)
                            {
                                case UIDataType.DATA_DOUBLE:
                                    double parseD = 0.0;
                                    try
                                    {
                                        // Package numbers are read in invariant culture, then
                                        // reformatted in the current culture for validation. For
                                        // example, "2.5" becomes "2,5" under a culture that uses a
                                        // decimal comma.
                                        parseD = double.Parse(partModelProperties[column.Name], CultureInfo.InvariantCulture.NumberFormat);
                                        bSuccess = column.Validate(parseD.ToString("G", CultureInfo.CurrentCulture));
                                    }
                                    catch (Exception)
                                    {
                                        // Any parse error rejects the package. The break leaves
                                        // the switch, not the column loop.
                                        bSuccess = false;
                                        break;
                                    }
                                    break;
                                case UIDataType.DATA_INT:
                                    int parseInt = 0;
                                    try
                                    {
                                        // A value such as "3.0", or one outside the Int32 range,
                                        // throws here and rejects the package.
                                        parseInt = Int32.Parse(partModelProperties[column.Name], CultureInfo.InvariantCulture.NumberFormat);
                                        bSuccess = column.Validate(parseInt.ToString("G", CultureInfo.CurrentCulture));
                                    }
                                    catch (Exception)
                                    {
                                        bSuccess = false;
                                        break;
                                    }
                                    break;
                                default:
                                    bSuccess = column.Validate(partModelProperties[column.Name]);
                                    break;
                            }
                        }
                    }
                    // Stores the column's ValidatedValue, which may differ from the text that was
                    // passed in.
                    if (bSuccess)
                        newPart.Properties[column.Name] = column.ValidatedValue;
                    if(!bSuccess)
                    {
                        break;
                    }
                }

                // Connection points are only read after every part column has passed.
                if(bSuccess)
                {
                    bSuccess = InitializeConnectionPointData(newPart, rootDocument, industryType, partType);       
                }

                if(bSuccess)
                {
                    // The image and drawing are copied into the IMG and DWG folders under the
                    // catalog's temp path, and both folders are created if they are missing.
                    string tempPath = this.catalogViewModel.GetCatalogTempPath();
                    string imageFolder = string.Format("{0}\\{1}", tempPath, ConstStringDefinition.FOLDER_NAME_IMG); ;
                    string drawingFolder = string.Format("{0}\\{1}", tempPath, ConstStringDefinition.FOLDER_NAME_DWG);

                    if (!Directory.Exists(imageFolder))
                    {
                        Directory.CreateDirectory(imageFolder);
                    }
                    if (!Directory.Exists(drawingFolder))
                    {
                        Directory.CreateDirectory(drawingFolder); 
                    }

                    string newImageFile = string.Format("{0}\\{1}.PNG", imageFolder, partFamilyID);
                    // The copy runs only when the catalog folder has no file of that name yet, so
                    // an existing file is kept.
                    if (!File.Exists(newImageFile) && File.Exists(imageFile))
                    {
                        File.Copy(imageFile, newImageFile, true);
                    }
                    // ImagePath is set whenever the target file exists, including a file that was
                    // already there before this import.
                    if(File.Exists(newImageFile))
                    {
                        newPart.ImagePath = newImageFile;
                    }

                    // The drawing is copied alongside the image, but no property of the new part
                    // is set to it here.
                    string newDrawingFile = string.Format("{0}\\{1}.DWG", drawingFolder, partFamilyID);
                    if (!File.Exists(newDrawingFile) && File.Exists(drawingFile))
                    {
                        File.Copy(drawingFile, newDrawingFile, true);
                    }

                    // The catalog is changed on the window's UI thread because this loop runs on a
                    // pool thread. Invoke waits, so parts are added in package order.
                    window.Dispatcher.Invoke(() =>
                    {
                        this.catalogViewModel.BatchImportPart(newPart);
                        this.catalogViewModel.IsDirty = true;
                    });
                }
                else
                {
                    // The failed part has already been created, but it is never passed to the
                    // catalog.
                    invalidContentFiles.Add(file);
                }

                Directory.Delete(tempDir, true);
            }

            // Reached after the last package. This raises CloseEvent from the worker thread.
            this.IsComplete = true;
        }

        /// <summary>
        /// Fills each connection point of the new part from the definition's first part, validating
        /// through the industry's connection-point columns. Returns false at the first value that
        /// fails validation.
        /// </summary>
        private bool InitializeConnectionPointData(PartViewModel partViewModel, XmlUtility.Model.RootDocument rootDocument, string industryType, string partType)
        {
            PartRowDefinition connectionPointDefinition = this.catalogViewModel.CatalogMediator.GetConnectionPointRowDefinition(industryType);
            bool bSuccess = true;
            foreach (var partSize in rootDocument.Parts)
            {
                // i walks partViewModel.ConnectionPoints in the same order as the connection
                // points in the XML.
                int i = 0;
                foreach (XmlUtility.Model.ConnectionPoint cp in partSize.ConnectionPoints)
                {
                    //Validate connection point properties
                    List<string> addedItems = new List<string>();
                    foreach (XmlUtility.Model.Property p in cp.Properties)
                    {
                        // The property name is matched case-insensitively, and the value is stored
                        // under the column's own spelling.
                        PartColumnDefinitionViewModel column = connectionPointDefinition.Columns.Find((obj) => { return string.Equals(obj.Name, p.Name, StringComparison.OrdinalIgnoreCase); });
                        if (column != null)
                        {
                            // Records the columns filled from the package, so the default pass
                            // below skips them.
                            addedItems.Add(column.Name);
                            if(column.DataType == UIDataType.DATA_LIST)
                            {
                                bool foundRefData = false;
                                foreach (PropertyReferenceData referenceData in column.SelectOptions)
                                {
                                    if (string.Equals(referenceData.ReferenceData, p.Value, StringComparison.Ordinal))
                                    {
                                        bSuccess = column.Validate(referenceData.ID);
                                        foundRefData = true;
                                        break;
                                    }
                                }
                                // This uses the same list fallback as the part columns: null
                                // first, then "1".
                                if(!foundRefData)
                                {
                                    bSuccess = column.Validate(null);
                                    if (!bSuccess)
                                        bSuccess = column.Validate("1");
                                }
                            }
                            else
                            {
                                if(string.IsNullOrEmpty(p.Value))
                                {
                                    bSuccess = column.Validate(p.Value);
                                }
                                else
                                {
                                    switch(column.DataType)
                                    {
                                        case UIDataType.DATA_DOUBLE:
                                            double parseD = 0.0;
                                            try
                                            {
                                                parseD = double.Parse(p.Value, CultureInfo.InvariantCulture.NumberFormat);
                                                bSuccess = column.Validate(parseD.ToString("G", CultureInfo.CurrentCulture));
                                            }
                                            catch (Exception)
                                            {
                                                bSuccess = false;
                                                break;
                                            }
                                            break;
                                        case UIDataType.DATA_INT:
                                            int parseInt = 0;
                                            try
                                            {
                                                parseInt = Int32.Parse(p.Value, CultureInfo.InvariantCulture.NumberFormat);
                                                bSuccess = column.Validate(parseInt.ToString("G", CultureInfo.CurrentCulture));
                                            }
                                            catch (Exception)
                                            {
                                                bSuccess = false;
                                                break;
                                            }
                                            break;
                                        default:
                                            bSuccess = column.Validate(p.Value);
                                            break;
                                    }
                                }
                            }

                            // On failure, the method returns false at once. Properties already
                            // written to this and earlier connection points stay set.
                            if(bSuccess)
                            {
                                partViewModel.ConnectionPoints[i].Properties[column.Name] = column.ValidatedValue;
                            }
                            else
                                return false;
                        }
                        else
                        {
                            // Properties with no matching column are ignored, except Description,
                            // which is copied without validation.
                            if(string.Equals(p.Name, "Description", StringComparison.OrdinalIgnoreCase))
                            {
                                partViewModel.ConnectionPoints[i].Properties["Description"] = p.Value;
                            }
                        }
                    }

                    // Location, direction, name and PId are always written from the XML. They
                    // overwrite any column of the same name that was filled from a property above.
                    addedItems.Add(CaMgdSchemaConstants.PositionX);
                    partViewModel.ConnectionPoints[i].Properties[CaMgdSchemaConstants.PositionX] = cp.Location.X.ToString("G", CultureInfo.CurrentCulture);
                    addedItems.Add(CaMgdSchemaConstants.PositionY);
                    partViewModel.ConnectionPoints[i].Properties[CaMgdSchemaConstants.PositionY] = cp.Location.Y.ToString("G", CultureInfo.CurrentCulture);
                    addedItems.Add(CaMgdSchemaConstants.PositionZ);
                    partViewModel.ConnectionPoints[i].Properties[CaMgdSchemaConstants.PositionZ] = cp.Location.Z.ToString("G", CultureInfo.CurrentCulture);

                    addedItems.Add(CaMgdSchemaConstants.DirectionX);
                    partViewModel.ConnectionPoints[i].Properties[CaMgdSchemaConstants.DirectionX] = cp.Direction.X.ToString("G", CultureInfo.CurrentCulture);
                    addedItems.Add(CaMgdSchemaConstants.DirectionY);
                    partViewModel.ConnectionPoints[i].Properties[CaMgdSchemaConstants.DirectionY] = cp.Direction.Y.ToString("G", CultureInfo.CurrentCulture);
                    addedItems.Add(CaMgdSchemaConstants.DirectionZ);
                    partViewModel.ConnectionPoints[i].Properties[CaMgdSchemaConstants.DirectionZ] = cp.Direction.Z.ToString("G", CultureInfo.CurrentCulture);

                    addedItems.Add(CaMgdSchemaConstants.Name);
                    partViewModel.ConnectionPoints[i].Properties[CaMgdSchemaConstants.Name] = cp.Name;

                    addedItems.Add(CaMgdSchemaConstants.PId);
                    partViewModel.ConnectionPoints[i].Properties[CaMgdSchemaConstants.PId] = partSize.PartSizeID;

                    // Every column not yet filled gets its definition's default value, validated
                    // the same way.
                    foreach (PartColumnDefinitionViewModel column in connectionPointDefinition.Columns)
                    {
                        // bfound stays true when the column's name is not in addedItems, using an
                        // exact, case-sensitive comparison.
                        bool bfound = true;
                        foreach(string s in addedItems)
                        {
                            if(string.Equals(s, column.Name, StringComparison.Ordinal))
                            {
                                bfound = false;
                                break;
                            }
                        }

                        if(bfound)
                        {
                            // The default value is converted to text according to its attribute
                            // type before it is validated.
                            bSuccess = column.Validate(EditorHelper.CaMgdContentValueToString(column.CaMgdPartAttributeDefinition.DefaultValue,
                                        column.CaMgdPartAttributeDefinition.AttributeType));
                            if (bSuccess)
                            {
                                partViewModel.ConnectionPoints[i].Properties[column.Name] = column.ValidatedValue;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    i++;
                }
                // The loop leaves after the first part, so the number of points written matches
                // the count given to CreateNewPart.
                break;
            }
            // Reached only when every connection point and every default value passed validation.
            return true;
        }
        #endregion
    }
}
