/*
 * Holds the state that the add-part wizard pages share: the chosen industry type, part type, part
 * family name and ids, the catalog file being edited, the loaded XML document and the
 * content-import flags and paths. Pages read and write these properties directly. The
 * IsImportContent setter is the only one with side effects: switching modes discards XmlDocument,
 * and switching import off also clears PartFamilyName. Errors reach subscribers through
 * PageDataErrorOccurEvent, raised by OnPageDataError.
 */
using System.Linq;

using Autodesk.Aec.Content.XmlUtility.Model;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.Model
{
    public class PageDataErrorArgs
    {
        public PageDataErrorArgs(string errMsg)
        {
            ErrorMsg = errMsg;
        }
        public string ErrorMsg { get; private set; }

    }

    public class PageData
    {
        private bool isImportContent;

        public event PageDataError PageDataErrorOccurEvent;

        /// <summary>
        /// CurrentCatalogFile and CatalogViewModel have private setters, so they are fixed for the
        /// lifetime of this object.
        /// </summary>
        public PageData(string currentCatalogFile, CatalogViewModel catalogViewModel)
        {
            CurrentCatalogFile = currentCatalogFile;
            CatalogViewModel = catalogViewModel;
        }

        /// <summary>
        /// Forwards the given sender and args to PageDataErrorOccurEvent. It does nothing when no
        /// handler is attached.
        /// </summary>
        public void OnPageDataError(object sender, PageDataErrorArgs e)
        {
            if (PageDataErrorOccurEvent != null)
            {
                PageDataErrorOccurEvent(sender, e);
            }
        }

        public string IndustryType
        {
            get;
            set;
        }

        public string PartType
        {
            get;
            set;
        }

        public PartViewModel Part
        {
            get;
            set;
        }

        public string PartFamilyName
        {
            get;
            set;
        }

        public string PartFamilyId
        {
            get;
            set;
        }

        public string PartSizeId
        {
            get;
            set;
        }

        public string CurrentCatalogFile
        {
            get;
            private set;
        }

        public RootDocument XmlDocument
        {
            get;
            set;
        }

        public string ContentFilePath
        {
            get;
            set;
        }

        public bool IsImportContent
        {
            get { return isImportContent; }
            set 
            {
                // Only a real change of mode has side effects. Assigning the current value again
                // keeps XmlDocument and PartFamilyName as they are.
                if(isImportContent != value)
                {
                    // Any document loaded under the previous mode is dropped, so it is not reused
                    // for the new mode.
                    XmlDocument = null;

                    //only reset Partfamilyname if IsImport content changed from
                    //true to false to avoid Contentfile getting corrupted
                    if (!value)
                    {
                        PartFamilyName = null;
                    }
                }
                
                // Assigned whether or not the value changed; for an unchanged value this has no
                // effect.
                isImportContent = value;
            }
        }

        public bool CanImportContent
        {
            get;
            set;
        }

        public bool CanImportWithoutContent
        {
            get;
            set;
        }

        public string ExtractedContentFilesPath
        {
            get;
            set;
        }
        public int ConnectionPointCount
        {
            get;
            set;
        }
        
        public CatalogViewModel CatalogViewModel
        {
            get;
            private set;
        }
    }
}
