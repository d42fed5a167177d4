/*
 * A wizard page where the user picks an industry type, a part type within it, and a part family
 * name, all kept in step with the shared PageData. OnActivate reloads the selections from PageData
 * and drops the cached term lists when another page has changed PageData's values. Term lists come
 * from CatalogMediator, are sorted by display name and cached. The industry list is refetched when
 * the import mode changes. Selection setters write back to PageData and raise change notifications
 * for the dependent lists. Changing the part type or the family name calls
 * FormViewModel.ResetStateFromCurrentPage.
 */
using Autodesk.Aec.Content.CatalogEditor.AddPartWizard.Model;
using Autodesk.Aec.Content.WizardFramework.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.ViewModel
{
    public class PartTypePageViewModel : WizardPageViewModelBase
    {
        private PageData pageData;
        private string selectedPartTypeName;
        private string selectedIndustryTypeName;
        private CaMgdTermCaption selectedIndustryType;
        private CaMgdTermCaption selectedPartType;
        private string partFamilyName;
        /// <summary>
        /// The import mode that availableIndustryTypes was fetched for; null means the list has not
        /// been fetched yet.
        /// </summary>
        private bool? isImportContent;
        private List<CaMgdTermCaption> availableIndustryTypes;
        private List<CaMgdTermCaption> availablePartTypes;

        public PartTypePageViewModel(PageData pageData)
        {
            this.pageData = pageData;
            DisplayName = Properties.Resources.PartTypePageTitle;
            Description = Properties.Resources.PartTypePageDescription;
        }

        public override void OnActivate()
        {
            base.OnActivate();

            // The cached names may be stale if another page changed PageData. A mismatch also
            // clears the matching cached list, so it is fetched again.
            if (!string.Equals(selectedIndustryTypeName, pageData.IndustryType, StringComparison.Ordinal))
            {
                selectedIndustryTypeName = pageData.IndustryType;
                availableIndustryTypes = null;
            }

            if (!string.Equals(selectedPartTypeName, pageData.PartType, StringComparison.Ordinal))
            {
                selectedPartTypeName = pageData.PartType;
                availablePartTypes = null;
            }

            // Re-selects the industry term whose Name matches exactly. If none matches,
            // SelectedIndustryType keeps its old value. A differing match goes through the setter,
            // which clears the part type cache and selection.
            if (selectedIndustryTypeName != null)
            {
                foreach (CaMgdTermCaption term in AvailableIndustryTypes)
                {
                    if (string.Equals(term.Name, selectedIndustryTypeName, StringComparison.Ordinal))
                    {
                        SelectedIndustryType = term;
                        break;
                    }
                }
            }

            List<CaMgdTermCaption> partTypes = AvailablePartTypes;
            // The family name is cleared on every activation and restored only when exactly one
            // part type matches. For example, if two terms share the name, count is 2, nothing is
            // selected and SelectedPartFamilyName stays null.
            partFamilyName = null;
            if (partTypes != null)
            {
                int count = partTypes.Count(obj => string.Equals(obj.Name, selectedPartTypeName));
                if (count == 1)
                {
                    SelectedPartType =
                        partTypes.First(obj => string.Equals(obj.Name, selectedPartTypeName));
                    if (pageData.PartFamilyName != null)
                    {
                        partFamilyName = pageData.PartFamilyName;
                    }
                }
            }
        }

        public List<CaMgdTermCaption> AvailableIndustryTypes
        {
            get
            {
                // Refetches when the list was never fetched, when the import mode has flipped, or
                // when the cache was cleared. Part types depend on the industry list, so that
                // cache is cleared as well.
                if (isImportContent == null || pageData.IsImportContent != isImportContent.Value
                    || availableIndustryTypes == null)
                {
                    isImportContent = pageData.IsImportContent;
                    availableIndustryTypes = pageData.CatalogViewModel.CatalogMediator.GetIndustryTypeTerms(pageData.IsImportContent);
                    availableIndustryTypes.Sort((CaMgdTermCaption term1, CaMgdTermCaption term2) =>
                    {
                        return term1.DisplayName.CompareTo(term2.DisplayName);
                    });
                    availablePartTypes = null;
                }
                return availableIndustryTypes;
            }
        }

        public List<CaMgdTermCaption> AvailablePartTypes
        {
            get
            {
                // No part types are offered until an industry type is chosen.
                if (SelectedIndustryType == null)
                {
                    return null;
                }

                if (availablePartTypes == null)
                {
                    // Uses selectedIndustryTypeName, which the SelectedIndustryType setter keeps
                    // equal to the selected term's Name.
                    availablePartTypes =
                        pageData.CatalogViewModel.CatalogMediator.GetPartTypeTerms(
                        selectedIndustryTypeName, pageData.IsImportContent);
                    availablePartTypes.Sort((CaMgdTermCaption term1, CaMgdTermCaption term2) =>
                    {
                        return term1.DisplayName.CompareTo(term2.DisplayName);
                    });
                }
                return availablePartTypes;
            }
        }

        public List<string> AvailablePartFamilyNames
        {
            get
            {
                // Not cached: each read queries CatalogViewModel with the current industry and
                // part type names.
                if (SelectedPartType == null)
                    return null;
                else
                    return pageData.CatalogViewModel.GetPartFamilyNames(SelectedIndustryType.Name, SelectedPartType.Name);
            }
        }

        public CaMgdTermCaption SelectedIndustryType
        {
            get { return selectedIndustryType; }
            set {
                // A new industry drops the part type cache and selection. selectedPartType is
                // cleared directly rather than through its setter, so ResetStateFromCurrentPage is
                // not called and pageData.PartType keeps its value. The notifications make bound
                // controls re-read every dependent list.
                if (selectedIndustryType != value)
                {
                    pageData.IndustryType = value.Name;
                    selectedIndustryTypeName = value.Name;
                    selectedIndustryType = value;
                    availablePartTypes = null;
                    selectedPartType = null;
                    OnPropertyChanged("SelectedIndustryType");
                    OnPropertyChanged("AvailablePartTypes");
                    OnPropertyChanged("SelectedPartType");
                    OnPropertyChanged("AvailablePartFamilyNames");
                }
            }
        }

        public CaMgdTermCaption SelectedPartType
        {
            get { return selectedPartType; }
            set
            {
                // Later pages' state is reset before the selection changes, but only when
                // switching to a differently named part type. A first selection, where
                // selectedPartTypeName is null, or a null value does not reset.
                if (selectedPartTypeName != null && value != null &&
                    !string.Equals(selectedPartTypeName, value.Name, StringComparison.Ordinal))
                {
                    FormViewModel.ResetStateFromCurrentPage();
                }

                if (selectedPartType != value)
                {
                    // Clearing the selection with null leaves pageData.PartType and
                    // selectedPartTypeName unchanged.
                    if (value != null)
                    {
                        pageData.PartType = value.Name;
                        selectedPartTypeName = value.Name;
                    }
                    selectedPartType = value;
                    OnPropertyChanged("SelectedPartType");
                    OnPropertyChanged("AvailablePartFamilyNames");
                }
            }
        }

        public string SelectedPartFamilyName
        {
            get 
            {
                return partFamilyName;
            }
            set
            {
                // Input is trimmed before comparing: "  Elbow " is stored as "Elbow". A change
                // that only adds or removes surrounding whitespace neither notifies nor resets
                // later pages.
                string temp = value;
                if (value != null)
                {
                    temp = value.Trim();
                }
                if (!string.Equals(partFamilyName, temp, StringComparison.Ordinal))
                {
                    partFamilyName = temp;
                    pageData.PartFamilyName = partFamilyName;
                    OnPropertyChanged("SelectedPartFamilyName");
                    FormViewModel.ResetStateFromCurrentPage();
                }
            }
        }

        public string SelectPartTypeDescription
        {
            get
            {
                // Inserts the catalog file path into the resource's format string.
                return String.Format(
                    Properties.Resources.SelectPartTypeDescription, pageData.CurrentCatalogFile);
            }
        }

        public BitmapImage PartTypeImage
        {
            get
            {
                // When importing, returns a bitmap built from the first PNG in the order
                // Directory.GetFiles lists them. It returns null when not importing or when the
                // folder has no PNG.
                if (pageData.IsImportContent)
                {
                    string[] imageFiles = Directory.GetFiles(pageData.ExtractedContentFilesPath, "*.png");
                    foreach (var imageFilePath in imageFiles)
                    {
                        BinaryReader br = new BinaryReader(
                                    File.Open(imageFilePath, FileMode.Open));
                        var fiThumbnail = new FileInfo(imageFilePath);
                        byte[] bThumbnail = br.ReadBytes((int)fiThumbnail.Length);
                        // The bytes are copied into a MemoryStream, so the file is closed before
                        // the bitmap decodes it.
                        br.Close();
                        BitmapImage img = new BitmapImage();
                        img.BeginInit();
                        img.StreamSource = new MemoryStream(bThumbnail);
                        img.EndInit();
                        return img;
                    }
                }
                return null;
            }
        }

        public override bool ValidatePage()
        {
            // Because the setter trims, a whitespace-only family name becomes empty and fails
            // validation here.
            if (SelectedPartType == null || string.IsNullOrEmpty(this.SelectedPartFamilyName))
            {
                return false;
            }
            return base.ValidatePage();
        }
    }
}
