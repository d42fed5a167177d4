/*
 * First page of the add-part wizard. It lets the user choose between importing a content package
 * and adding a part without content, as far as the two capability flags taken from PageData allow.
 * Choosing a package through BrowseCommand records its path on PageData and extracts it to a fresh
 * temp folder, and sets isInvalidContent when the package layout is rejected. OnMoveNext then
 * reads the extracted XML and refuses invalid packages, existing or blank part size IDs and unit
 * mismatches. Only after those checks does it copy the first part's connection point count, types
 * and family name onto PageData, the state shared with the other wizard pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Autodesk.Aec.Content.CatalogEditor.AddPartWizard.Model;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.WizardFramework.Command;
using Autodesk.Aec.Content.WizardFramework.ViewModel;
using Microsoft.Win32;
using Autodesk.Aec.Content.XmlUtility;
using Autodesk.Aec.Content.XmlUtility.Model;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.ViewModel
{
    /// <summary>
    /// Add new part wizard page.
    /// </summary>
    public class GeneralPageViewModel : WizardPageViewModelBase
    {
        #region Fields

        /// <summary>
        /// Page data.
        /// </summary>
        private PageData pageData;

        /// <summary>
        /// Content package file path.
        /// </summary>
        private string contentFilePath;

        /// <summary>
        /// Was the selected content package invalid?
        /// </summary>
        private bool isInvalidContent = false;

        /// <summary>
        /// The browse command.
        /// </summary>
        private ICommand browseCommand;

        /// <summary>
        /// The catalog file name.
        /// </summary>
        private string catalogFileName;

        /// <summary>
        /// Is import content.
        /// </summary>
        private bool isImportContent;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralPageViewModel"/> class.
        /// </summary>
        /// <param name="pageData">The page data.</param>
        public GeneralPageViewModel(PageData pageData)
        {
            this.pageData = pageData;

            DisplayName = Resources.GeneralPageTitle;
            CatalogFileName = this.pageData.CurrentCatalogFile;
            Description = Resources.GeneralPageDescription;
            CanImportContent = this.pageData.CanImportContent;
            CanImportWithoutContent = this.pageData.CanImportWithoutContent;

            // The starting choice comes from PageData and is then forced by the two capability
            // flags; when neither kind of import is allowed, the second check wins and content
            // import is chosen.
            isImportContent = this.pageData.IsImportContent;

            if (!CanImportContent)
            {
                isImportContent = false;
                this.pageData.IsImportContent = false;
            }

            if (!CanImportWithoutContent)
            {
                isImportContent = true;
                this.pageData.IsImportContent = true;
                // With content import as the only option, no direct-import text is shown.
                DetailMsgDirectImport = string.Empty;
            }
            else
            {
                // The text starts with a title and gains one formatted entry per industry type and
                // part type pair, e.g. two industries with three part types each append six
                // entries.
                DetailMsgDirectImport = Resources.MsgDirectImportDescriptionTitle;
                var catalogMediator = this.pageData.CatalogViewModel.CatalogMediator;

                foreach (var industryType in catalogMediator.GetIndustryTypeTerms(false))
                {
                    foreach (var partTypeItem in catalogMediator.GetPartTypeTerms(industryType.Name, false))
                    {
                        DetailMsgDirectImport += string.Format(Resources.MsgDirectImportDescriptionContentFormat, industryType.DisplayName, partTypeItem.DisplayName);
                    }
                }
            }
        }
        #endregion

        #region Properties

        ///<summary>
        ///Gets or sets catalog file name.
        ///</summary>
        public string CatalogFileName
        {
            get
            {
                return catalogFileName;
            }

            set
            {
                // Compared ignoring case, so a value that differs only in letter case is neither
                // stored nor announced.
                if (!String.Equals(catalogFileName, value, StringComparison.OrdinalIgnoreCase))
                {
                    catalogFileName = value;
                    OnPropertyChanged("CatalogFileName");
                }
            }
        }

        ///<summary>
        ///Gets or sets content file path.
        ///</summary>
        public string ContentFilePath
        {
            get
            {
                return contentFilePath;
            }

            set
            {
                if (!String.Equals(contentFilePath, value, StringComparison.OrdinalIgnoreCase))
                {
                    contentFilePath = value;
                    // Mirrored onto PageData for the other pages, and ResetStateFromCurrentPage
                    // runs only when the path really changes, as decided by the case-insensitive
                    // check above.
                    pageData.ContentFilePath = value;
                    OnPropertyChanged("ContentFilePath");
                    FormViewModel.ResetStateFromCurrentPage();
                }
            }
        }

        /// <summary>
        /// Gets or sets the browse command.
        /// </summary>
        public ICommand BrowseCommand
        {
            get
            {
                // The command is created on first read and reused afterwards.
                if (browseCommand == null)
                {
                    browseCommand = new RelayCommand(() =>
                    {
                        var dialog = new OpenFileDialog();
                        dialog.Filter = Resources.ContentFileFilter;
                        dialog.Multiselect = false;
                        // The dialog opens in the folder remembered from the last chosen package,
                        // and a confirmed choice updates that folder.
                        dialog.InitialDirectory = pageData.CatalogViewModel.RecentFilesViewModel.OpenContentInitialDirectory;
                        // ShowDialog returns a nullable bool; cancel or close gives false or null,
                        // and both count as no choice.
                        if (dialog.ShowDialog().GetValueOrDefault())
                        {
                            pageData.CatalogViewModel.RecentFilesViewModel.OpenContentInitialDirectory = Path.GetDirectoryName(dialog.FileName);
                            // The path is set before extraction because ExtractContentPackage
                            // reads ContentFilePath.
                            ContentFilePath = dialog.FileName;
                            ExtractContentPackage();
                        }
                    });
                }

                return browseCommand;
            }
        }

        ///<summary>
        ///Gets or sets indicator whether import content.
        ///</summary>
        public bool IsImportContent
        {
            get
            {
                return isImportContent;
            }

            set
            {
                // Only a real change updates PageData and resets the wizard state from this page.
                if (value != isImportContent)
                {
                    isImportContent = value;
                    pageData.IsImportContent = value;
                    OnPropertyChanged("IsImportContent");
                    FormViewModel.ResetStateFromCurrentPage();
                }
            }
        }

        ///<summary>
        ///Gets or sets indicator whether import without content.
        ///</summary>
        public bool IsImportWithoutContent
        {
            get
            {
                // Always the inverse of isImportContent, so the two flags never agree.
                return !isImportContent;
            }

            set
            {
                // value equals isImportContent exactly when the requested state differs from the
                // current one, e.g. importing content (true) and setting this to true; then import
                // is turned off and any chosen package path is cleared.
                if (value == isImportContent)
                {
                    IsImportContent = !value;
                    this.ContentFilePath = null;
                    pageData.ContentFilePath = null;
                }
            }
        }

        ///<summary>
        ///Gets or sets canImportContent.
        ///</summary>
        public bool CanImportContent
        {
            get;
            set;
        }

        ///<summary>
        ///Gets canImportWithoutContent.
        ///</summary>
        public bool CanImportWithoutContent
        {
            get;
            private set;
        }

        /// <summary>
        /// Description in Direct Import page
        /// </summary>
        public string DetailMsgDirectImport
        {
            get;
            private set;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Determines whether this instance can move next.
        /// </summary>
        /// <returns> True if can move next. </returns>
        public override bool OnMoveNext()
        {
            // Checks run only for content import; direct import goes straight to the base check.
            if (IsImportContent)
            {
                // Validate the content.
                if (isInvalidContent)
                {
                    // isInvalidContent holds the verdict of the last ExtractContentPackage run.
                    pageData.OnPageDataError(this, new PageDataErrorArgs(Resources.MsgInvalidContentPackage));
                    return false;
                }

                RootDocument rootDocument = null;
                // ExtractContentPackage accepts a package only when the folder holds exactly one
                // XML file, so First picks that file.
                string xmlFilePath = Directory.GetFiles(pageData.ExtractedContentFilesPath, "*.xml").First();
                rootDocument = XmlUtility<RootDocument>.Deserialize(xmlFilePath);

                // Part already exists.
                if (null != rootDocument)
                {
                    if (null != rootDocument.Parts)
                    {
                        // Only the first part is checked: a blank part size ID, or one the catalog
                        // already holds, stops the wizard.
                        string partSizeID = rootDocument.Parts[0].PartSizeID;
                        if (string.IsNullOrEmpty(partSizeID) || pageData.CatalogViewModel.ValidatePIDExists(partSizeID))
                        {
                            pageData.OnPageDataError(this, new PageDataErrorArgs(Resources.MsgPartAlreadyExists));
                            return false;
                        }
                    }

                    // Validate the Content unitType matches the current Catalog
                    if (!this.ValidateContentUnitType(rootDocument))
                    {
                        pageData.OnPageDataError(this, new PageDataErrorArgs(Resources.MsgUnitTypeMismatch));
                        return false;
                    }

                    // The first part's details reach PageData only after every check has passed,
                    // so a rejected package leaves these PageData fields as they were.
                    UpdateConnectionPointCount(rootDocument);
                    UpdatePartInformation(rootDocument);
                }
            }

            return base.OnMoveNext();
        }

        /// <summary>
        /// Updates connection point count.
        /// </summary>
        /// <param name="rootDocument">The root document of content xml file.</param>
        private void UpdateConnectionPointCount(RootDocument rootDocument)
        {
            // The break ends the loop after the first part, so ConnectionPointCount equals that
            // part's number of connection points.
            if (null != rootDocument)
            {
                if (null != rootDocument.Parts)
                {
                    foreach (Part xmlPart in rootDocument.Parts)
                    {
                        pageData.ConnectionPointCount = xmlPart.ConnectionPoints.Count;
                        //check multi part xml
						break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the first part's type, industry and family name onto PageData; type and industry
        /// are cleared first, so a blank value in the XML leaves them null instead of keeping an
        /// earlier package's values.
        /// </summary>
        private void UpdatePartInformation(RootDocument rootDocument)
        {
            if (null != rootDocument)
            {
                if (null != rootDocument.Parts)
                {
                    foreach (Part xmlPart in rootDocument.Parts)
                    {
                        // Part. Part type and industry type
                        pageData.PartType = null;
                        pageData.IndustryType = null;
                        if (!string.IsNullOrEmpty(xmlPart.PartType))
                        {
                            pageData.PartType = xmlPart.PartType;
                        }

                        if (!string.IsNullOrEmpty(xmlPart.Industry))
                        {
                            pageData.IndustryType = xmlPart.Industry;
                        }

                        // Part family name
                        if ((null != xmlPart.ModelProperties) && (xmlPart.ModelProperties.Count > 0))
                        {
                            // Without a part family name entry the name is left for the part type page to pick.
                            var partFamilyNameProperty = xmlPart.ModelProperties.FirstOrDefault(obj => string.Equals(obj.Name, ConstStringDefinition.PARTFAMILYNAME_COL, StringComparison.Ordinal));
                            string partFamilyNameKeyValue = partFamilyNameProperty?.Value;
                            if (!string.IsNullOrEmpty(partFamilyNameKeyValue))
                            {
                                pageData.PartFamilyName = partFamilyNameKeyValue;
                            }
                        }
                        
                        //check multi part xml
						break;
                    }
                }
            }
        }


        /// <summary>
        /// Returns true only when the unit type fits the catalog's unit system: "in" for
        /// architectural, "mm" for metric, compared ignoring case, and any non-empty value for a
        /// unitless catalog. A missing Parts list, no parts, an empty unit type or any other unit
        /// system gives false; e.g. "MM" in a metric catalog passes, "in" in a metric catalog
        /// fails.
        /// </summary>
        private bool ValidateContentUnitType(RootDocument rootDocument)
        {
            bool result = false;

            if (null != rootDocument)
            {
                if (null != rootDocument.Parts)
                {
                    foreach (Part xmlPart in rootDocument.Parts)
                    {
                        // Each pass reads Parts[0], so the outcome rests on the first part alone.
                        string contentUnitType = rootDocument.Parts[0].UnitType;

                        if (!String.IsNullOrEmpty(contentUnitType))
                        {
                            switch (pageData.CatalogViewModel.CatalogMediator.UnitSystem)
                            {
                                case CaMgdUnitSystem.kArchitectural:
                                    if (String.Equals(contentUnitType, "in", StringComparison.OrdinalIgnoreCase))
                                    {
                                        result = true;
                                    }
                                    break;
                                case CaMgdUnitSystem.kMetric:
                                    if (String.Equals(contentUnitType, "mm", StringComparison.OrdinalIgnoreCase))
                                    {
                                        result = true;
                                    }
                                    break;
                                case CaMgdUnitSystem.kUnitLess:
                                    result = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks the chosen package by unpacking it; it only sets isInvalidContent, which
        /// OnMoveNext reports later, and raises no error itself.
        /// </summary>
        private void ExtractContentPackage()
        {
            // Cleared first so that a package rejected earlier does not block a new one.
            this.isInvalidContent = false;

            // Create a temp folder under the temp path.
            string extractedContentFilesFolderPath = Path.Combine(Path.GetTempPath(), ConstStringDefinition.APPLICATION_NAME);
            
            // Create a unique folder in the temp folder to avoid duplicate folder, especially when user add the same content package one after another.
            pageData.ExtractedContentFilesPath = Path.Combine(extractedContentFilesFolderPath, Guid.NewGuid().ToString());
            // Each extraction gets a new GUID-named folder under the application's temp folder,
            // and its path is stored on PageData, where the model properties page reads it.
            Directory.CreateDirectory(pageData.ExtractedContentFilesPath);
            if (!EditorHelper.Extract(ContentFilePath, pageData.ExtractedContentFilesPath))
            {
                this.isInvalidContent = true;
            }
            else
            {
                // Guard file names.
                string[] xmlFiles = Directory.GetFiles(pageData.ExtractedContentFilesPath, "*.xml");

                // Only support one XML file now
                if (1 != xmlFiles.Length)
                {
                    // Zero XML files and several XML files both reject the package.
                    this.isInvalidContent = true;
                }
                else
                {
                    string xmlFilePath = xmlFiles.First();
                    if (string.IsNullOrEmpty(xmlFilePath))
                    {
                        this.isInvalidContent = true;
                    }

                    string xmlFileName = Path.GetFileNameWithoutExtension(xmlFilePath);
                    // The thumbnail and drawing are looked up under the XML file's base name, e.g.
                    // Elbow.xml pairs with Elbow.PNG and Elbow.DWG.
                    string thumbnailFilePath = string.Format(@"{0}\{1}.PNG", pageData.ExtractedContentFilesPath, xmlFileName);
                    string drawingFilePath = string.Format(@"{0}\{1}.DWG", pageData.ExtractedContentFilesPath, xmlFileName);

                    // Both should exist or be missing.
                    if (File.Exists(thumbnailFilePath) ^ File.Exists(drawingFilePath))
                    {
                        // E.g. a PNG without its DWG gives true XOR false, so the package is
                        // rejected.
                        this.isInvalidContent = true;
                    }
                }
            }
        }

        /// <summary>
        /// During content import, an empty package path fails validation before the base check
        /// runs; direct import goes straight to the base check.
        /// </summary>
        public override bool ValidatePage()
        {
            // Provide feedback to the user.
            if (isImportContent)
            {
                if (string.IsNullOrEmpty(ContentFilePath))
                {
                    return false;
                }
            }

            return base.ValidatePage();
        }
        #endregion
    }
}
