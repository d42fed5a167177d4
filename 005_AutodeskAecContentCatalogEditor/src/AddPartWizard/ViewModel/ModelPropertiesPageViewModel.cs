/*
 * Model properties step of the part wizard. It builds and shows the new part's catalog properties
 * and connection points, filled from the content XML when a package is imported and from a
 * generated blank part otherwise. The part is built lazily on the first read of Part, through
 * InitializeData, which picks the XML source and then runs InitializeConnectionPointData and
 * InitializePartData to map XML values onto catalog columns. OnActivate drops the cached part
 * whenever the industry type, part type or family name on PageData changes, so the next read
 * rebuilds it. InitializePartData also records the required columns, and OnMoveNext refuses to
 * continue while any of them is empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.Aec.Content.CatalogEditor.AddPartWizard.Model;
using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.WizardFramework.ViewModel;
using Autodesk.Aec.Content.XmlUtility;
using Autodesk.Aec.Content.XmlUtility.Model;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.ViewModel
{
    /// <summary>
    /// Add New Part Wizard model properties page.
    /// </summary>
    public class ModelPropertiesPageViewModel : WizardPageViewModelBase
    {
        #region Fields

        /// <summary>
        /// Industry type.
        /// </summary>
        private string industryType;

        /// <summary>
        /// Part type.
        /// </summary>
        private string partType;

        /// <summary>
        /// Part family name
        /// </summary>
        private string partFamilyName;

        /// <summary>
        /// The new part whose properties will be displayed.
        /// </summary>
        private PartViewModel newPart;

        /// <summary>
        /// Required properties.
        /// </summary>
        private Dictionary<string, string> requiredProperties = new Dictionary<string, string>();

        /// <summary>
        /// Invisible columns.
        /// </summary>
        private readonly HashSet<string> invisibleColumns = new HashSet<string>() 
        { 
            CaMgdSchemaConstants.PId,
            CaMgdSchemaConstants.PartFamilyId
        };

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ModelPropertiesPageViewModel"/> class.
        /// </summary>
        /// <param name="pageData">The page data.</param>
        public ModelPropertiesPageViewModel(PageData pageData)
        {
            DisplayName = Resources.ModelPropertiesPageTitle;
            PageData = pageData;
        }

        #endregion

        #region Properties

        ///<summary>
        ///Gets or sets page data.
        ///</summary>
        public PageData PageData
        {
            get;
            set;
        }

        /// <summary>
        /// Gets content file name.
        /// </summary>
        public string ContentFileName
        {
            get
            {
                // Shows the package name without folder or extension, e.g. a package named
                // Elbow.zip shows as Elbow.
                return Path.GetFileNameWithoutExtension(this.PageData.ContentFilePath);
            }
        }

        /// <summary>
        /// Gets content file name visibility.
        /// </summary>
        public bool IsShowContentFileName
        {
            get
            {
                return PageData.IsImportContent;
            }
        }

        /// <summary>
        /// Gets or sets part.
        /// </summary>
        public PartViewModel Part
        {
            get
            {
                // The part is built on the first read and again after each reset through the
                // setter.
                if (null == newPart)
                {
                    InitializeData();
                }

                return newPart;
            }

            set
            {
                // The value passed in is ignored: setting Part only drops the cached part and
                // raises the change notice, so the next read of Part rebuilds it.
                newPart = null;
                OnPropertyChanged("Part");
            }
        }

        #endregion

        /// <summary>
        /// Called when [activate]
        /// </summary>
        public override void OnActivate()
        {
            base.OnActivate();

            if (PageData.IsImportContent)
            {
                Description = Resources.ContentModelPropertiesPageDescription;
            }
            else
            {
                Description = Resources.NonContentModelPropertiesPageDescription;
            }

            // The snapshot fields record what the current part was built for; the comparisons
            // ignore case, so e.g. a part type that changes only in letter case does not rebuild
            // the part.
            if (!string.Equals(industryType, PageData.IndustryType, StringComparison.OrdinalIgnoreCase)
                || !string.Equals(partType, PageData.PartType, StringComparison.OrdinalIgnoreCase)
                || !string.Equals(partFamilyName, PageData.PartFamilyName, StringComparison.OrdinalIgnoreCase))
            {
                industryType = PageData.IndustryType;
                partType = PageData.PartType;
                partFamilyName = PageData.PartFamilyName;
                // The snapshots are updated before the part is cleared because the rebuild maps
                // connection point and part columns using industryType and partType.
                Part = null;
            }
        }

        /// <summary>
        /// Determines whether this instance can move next.
        /// </summary>
        /// <returns> True if can move next. </returns>
        public override bool OnMoveNext()
        {
            StringBuilder errorString = new StringBuilder();

            // requiredProperties maps column name to display name and is filled by the last
            // InitializePartData run; each empty required value adds its quoted display name on
            // its own line, e.g. two empty columns give two lines in the message.
            foreach (KeyValuePair<string, string> pair in requiredProperties)
            {
                if (string.IsNullOrEmpty(newPart.Properties[pair.Key]))
                {
                    errorString.AppendFormat("\"{0}\"\n", pair.Value);
                }
            }

            if (errorString.Length > 0)
            {
                string message = string.Format(Resources.MsgColumnValueRequired, errorString.ToString());
                PageData.OnPageDataError(this, new PageDataErrorArgs(message));
                return false;
            }

            return base.OnMoveNext();
        }

        #region Helpers

        /// <summary>
        /// Initializes the data.
        /// </summary>
        private void InitializeData()
        {
            // connectionPointCount sets how many connection points the new part view model gets,
            // and rootDocument, when set, supplies the values mapped onto them.
            int connectionPointCount = 0;
            RootDocument rootDocument = null;

            // A document already cached on PageData is reused, together with the count PageData
            // holds, rather than read again.
            if (null != PageData.XmlDocument)
            {
                rootDocument = PageData.XmlDocument;
                connectionPointCount = PageData.ConnectionPointCount;
            }
            else
            {
                if (PageData.IsImportContent)
                {
                    if (!string.IsNullOrEmpty(PageData.ExtractedContentFilesPath))
                    {
                        // The general page accepts an extracted folder only when it holds exactly
                        // one XML file, which First picks here.
                        string xmlFilePath = Directory.GetFiles(PageData.ExtractedContentFilesPath, "*.xml").First();
                        rootDocument = XmlUtility<RootDocument>.Deserialize(xmlFilePath);
                        PageData.XmlDocument = rootDocument;

                        // The part family ID is the XML file's base name and the part size ID
                        // comes from the first part; the connection point count was stored by the
                        // general page when it moved on.
                        PageData.PartFamilyId = Path.GetFileNameWithoutExtension(xmlFilePath);
                        PageData.PartSizeId = rootDocument.Parts[0].PartSizeID;
                        connectionPointCount = PageData.ConnectionPointCount;
                    }
                }
                else
                {
                    // Get connection point count from design central catalog standardport term.
                    connectionPointCount = PageData.CatalogViewModel.CatalogMediator.GetStardardPortCount(PageData.IndustryType, PageData.PartType);

                    // Default is 1.
                    if (connectionPointCount < 1)
                    {
                        // A count below one, e.g. zero from a type with no standard ports, becomes
                        // one, so the blank part always has at least one connection point.
                        connectionPointCount = 1;
                    }

                    // Generate new part family id.
                    string partFamilyId = Guid.NewGuid().ToString();

                    // Generate new pid.
                    string pId = Guid.NewGuid().ToString();

                    // The blank document holds one part with the generated part size ID and
                    // connectionPointCount points at the origin with zero direction, named S1, S2
                    // and so on; e.g. a count of 3 gives S1, S2, S3.
                    rootDocument = new RootDocument();
                    Part xmlPart = new Part();
                    for (int i = 0; i < connectionPointCount; i++)
                    {
                        // Get standard connection point.
                        ConnectionPoint xmlConnectionPoint = new ConnectionPoint(new Point3d(0, 0, 0), new Vector3d(0, 0, 0));
                        xmlConnectionPoint.Name = string.Format("S{0}", i + 1);
                        xmlPart.ConnectionPoints.Add(xmlConnectionPoint);
                    }

                    xmlPart.PartSizeID = pId;
                    rootDocument.Parts.Add(xmlPart);
                    // Both IDs and the count go to PageData, where InitializePartData reads them
                    // later; unlike an imported document, this generated one is not cached on
                    // PageData.XmlDocument.
                    PageData.PartFamilyId = partFamilyId;
                    PageData.PartSizeId = pId;
                    PageData.ConnectionPointCount = connectionPointCount;
                }
            }

            // The view model is created from the catalog's new part with the chosen number of
            // connection points, in insert state and editable, and is shared through
            // PageData.Part.
            if (null == newPart)
            {
                newPart = new PartViewModel(PageData.CatalogViewModel.CatalogMediator.CreateNewPart(PageData.IndustryType, PageData.PartType, connectionPointCount), PageData.CatalogViewModel.CatalogMediator)
                {
                    Status = EditStatus.Insert,
                    IsReadOnly = false,
                    IsDisablePropertyChanged = true
                };
                PageData.Part = newPart;
                OnPropertyChanged("Part");
            }

            if (PageData.IsImportContent)
            {
                // The image path stays unset if the package holds no PNG, because the general page
                // accepts a package with neither a thumbnail nor a drawing.
                newPart.ImagePath = Directory.GetFiles(PageData.ExtractedContentFilesPath, "*.png").FirstOrDefault();
            }

            // xmlPart2 stays null when there is no document, e.g. content import with no extracted
            // folder; InitializePartData then fills only the values taken from PageData and the
            // part type fallback.
            Part xmlPart2 = null;

            if (null != rootDocument)
            {
                // Connection points are mapped before the part properties, and both use only the
                // document's first part.
                InitializeConnectionPointData(newPart, rootDocument);
                xmlPart2 = rootDocument.Parts[0];
            }

            InitializePartData(newPart, xmlPart2);
        }

        /// <summary>
        /// Initializes the connection point data.
        /// </summary>
        /// <param name="partViewModel">The part view model.</param>
        /// <param name="rootDocument">The root document of content xml file.</param>
        private void InitializeConnectionPointData(PartViewModel partViewModel, RootDocument rootDocument)
        {
            // The connection point columns are looked up for the industryType snapshot set in
            // OnActivate.
            PartRowDefinition rowDefinition = PageData.CatalogViewModel.CatalogMediator.GetConnectionPointRowDefinition(industryType);

            // Only the first part is read; the break after its points ends this loop.
            foreach (Part xmlPart in rootDocument.Parts)
            {
                // index walks the view model's connection points in XML order, so the n-th XML
                // point fills the n-th point of a part created with the same count.
                int index = 0;

                foreach (ConnectionPoint xmlConnectionPoint in xmlPart.ConnectionPoints)
                {
                    List<string> definedColumns = new List<string>();

                    definedColumns.Add(CaMgdSchemaConstants.PositionX);
                    // Positions and directions are written as text in the current culture with
                    // format G, e.g. 12.5 shows as 12,5 in a culture that uses a comma as decimal
                    // separator.
                    partViewModel.ConnectionPoints[index].Properties[CaMgdSchemaConstants.PositionX] = xmlConnectionPoint.Location.X.ToString("G", CultureInfo.CurrentCulture);

                    definedColumns.Add(CaMgdSchemaConstants.PositionY);
                    partViewModel.ConnectionPoints[index].Properties[CaMgdSchemaConstants.PositionY] = xmlConnectionPoint.Location.Y.ToString("G", CultureInfo.CurrentCulture);

                    definedColumns.Add(CaMgdSchemaConstants.PositionZ);
                    partViewModel.ConnectionPoints[index].Properties[CaMgdSchemaConstants.PositionZ] = xmlConnectionPoint.Location.Z.ToString("G", CultureInfo.CurrentCulture);

                    definedColumns.Add(CaMgdSchemaConstants.DirectionX);
                    partViewModel.ConnectionPoints[index].Properties[CaMgdSchemaConstants.DirectionX] = xmlConnectionPoint.Direction.X.ToString("G", CultureInfo.CurrentCulture);

                    definedColumns.Add(CaMgdSchemaConstants.DirectionY);
                    partViewModel.ConnectionPoints[index].Properties[CaMgdSchemaConstants.DirectionY] = xmlConnectionPoint.Direction.Y.ToString("G", CultureInfo.CurrentCulture);

                    definedColumns.Add(CaMgdSchemaConstants.DirectionZ);
                    partViewModel.ConnectionPoints[index].Properties[CaMgdSchemaConstants.DirectionZ] = xmlConnectionPoint.Direction.Z.ToString("G", CultureInfo.CurrentCulture);

                    definedColumns.Add(CaMgdSchemaConstants.Name);
                    partViewModel.ConnectionPoints[index].Properties[CaMgdSchemaConstants.Name] = xmlConnectionPoint.Name;

                    definedColumns.Add(CaMgdSchemaConstants.PId);
                    // Every connection point carries the part's size ID under the PId column.
                    partViewModel.ConnectionPoints[index].Properties[CaMgdSchemaConstants.PId] = xmlPart.PartSizeID;

                    foreach (Property xmlProperty in xmlConnectionPoint.Properties)
                    {
                        // Find the relative column
                        PartColumnDefinitionViewModel columnDefinition = rowDefinition.Columns.Find(obj => string.Equals(obj.Name, xmlProperty.Name, StringComparison.OrdinalIgnoreCase));
                        // XML property names are matched to column names ignoring case; a property
                        // with no matching column is dropped, except Description during content
                        // import.
                        if (null != columnDefinition)
                        {
                            definedColumns.Add(columnDefinition.DefID);
                            switch (columnDefinition.DataType)
                            {
                                case UIDataType.DATA_DOUBLE:
                                    double value = 0;
                                    try
                                    {
                                        // XML numbers are read with invariant culture and shown in
                                        // the current culture; a value that fails to parse becomes
                                        // 0, e.g. abc shows as 0.
                                        value = double.Parse(xmlProperty.Value, CultureInfo.InvariantCulture.NumberFormat);
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    partViewModel.ConnectionPoints[index].Properties[columnDefinition.Name] = value.ToString("G", CultureInfo.CurrentCulture);
                                    break;
                                case UIDataType.DATA_INT:
                                    int value2 = 0;
                                    try
                                    {
                                        // Integers follow the same rule: a value that fails to
                                        // parse, e.g. 2.5, shows as 0.
                                        value2 = int.Parse(xmlProperty.Value, CultureInfo.InvariantCulture.NumberFormat);
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    partViewModel.ConnectionPoints[index].Properties[columnDefinition.Name] = value2.ToString("G", CultureInfo.CurrentCulture);
                                    break;
                                case UIDataType.DATA_LIST:
                                    // A list value is stored as the ID of the option whose
                                    // reference text matches it exactly, case included; with no
                                    // match the column keeps its previous value.
                                    foreach (PropertyReferenceData referenceData in columnDefinition.SelectOptions)
                                    {
                                        if (string.Equals(referenceData.ReferenceData, xmlProperty.Value, StringComparison.Ordinal))
                                        {
                                            partViewModel.ConnectionPoints[index].Properties[columnDefinition.Name] = referenceData.ID;
                                            break;
                                        }
                                    }

                                    break;
                                default:
                                    // Any other data type is copied as plain text.
                                    partViewModel.ConnectionPoints[index].Properties[columnDefinition.Name] = xmlProperty.Value;
                                    break;
                            }
                        }
                        else
                        {
                            if (string.Equals(xmlProperty.Name, "Description", StringComparison.OrdinalIgnoreCase) && PageData.IsImportContent)
                            {
                                partViewModel.ConnectionPoints[index].Properties["Description"] = xmlProperty.Value;
                            }
                        }
                    }

                    index++;
                }

                //check multi part xml
                break;
            }
        }

        /// <summary>
        /// Initializes the part data.
        /// </summary>
        /// <param name="partViewModel">The part view model.</param>
        /// <param name="xmlPart">The xml part.</param>
        private void InitializePartData(PartViewModel partViewModel, Part xmlPart = null)
        {
            // Part columns are fetched for the industryType and partType snapshots, and each
            // column is filled from PageData, from the XML, or keeps the value the new part was
            // created with.
            PartRowDefinition rowDefinitions = PageData.CatalogViewModel.CatalogMediator.GetPartRowDefinition(industryType, partType);

            // Part properties in xml file.
            Dictionary<string, string> xmlModelProperties = new Dictionary<string, string>();
            if (null != xmlPart)
            {
                // If a property name repeats in the XML, the last value wins.
                foreach (Property xmlProperty in xmlPart.ModelProperties)
                {
                    xmlModelProperties[xmlProperty.Name] = xmlProperty.Value;
                }
            }

            // The required list is rebuilt on every call, so columns of an earlier part type do
            // not linger.
            requiredProperties.Clear();
            foreach (PartColumnDefinitionViewModel columnDefinition in rowDefinitions.Columns)
            {
                // The type ID column takes the option matching the XML value and falls back to the
                // option whose reference text equals partType; if neither matches, the column
                // keeps its value.
                if (string.Equals(columnDefinition.Name, CaMgdSchemaConstants.IdType))
                {
                    bool isSet = false;

                    // Part type id property.
                    if (xmlModelProperties.ContainsKey(columnDefinition.Name) && !string.IsNullOrEmpty(xmlModelProperties[columnDefinition.Name]))
                    {
                        foreach (PropertyReferenceData referenceData in columnDefinition.SelectOptions)
                        {
                            if (string.Equals(referenceData.ReferenceData, xmlModelProperties[columnDefinition.Name], StringComparison.Ordinal))
                            {
                                partViewModel.Properties[columnDefinition.Name] = referenceData.ID;
                                isSet = true;
                                break;
                            }
                        }
                    }

                    if (!isSet)
                    {
                        foreach (PropertyReferenceData referenceData in columnDefinition.SelectOptions)
                        {
                            if (string.Equals(referenceData.ReferenceData, partType, StringComparison.Ordinal))
                            {
                                partViewModel.Properties[columnDefinition.Name] = referenceData.ID;
                                break;
                            }
                        }
                    }
                }
                else if (string.Equals(columnDefinition.Name, CaMgdSchemaConstants.ConnectionPointCount))
                {
                    // The connection point count, family ID, family name and size ID always come
                    // from PageData, overriding anything in the XML.
                    partViewModel.Properties[columnDefinition.Name] = PageData.ConnectionPointCount.ToString();
                }
                else if (string.Equals(columnDefinition.Name, CaMgdSchemaConstants.PartFamilyId))
                {
                    partViewModel.Properties[columnDefinition.Name] = PageData.PartFamilyId;
                }
                else if (string.Equals(columnDefinition.Name, CaMgdSchemaConstants.PartFamilyName))
                {
                    partViewModel.Properties[columnDefinition.Name] = PageData.PartFamilyName;
                }
                else if (string.Equals(columnDefinition.Name, CaMgdSchemaConstants.PId))
                {
                    partViewModel.Properties[columnDefinition.Name] = PageData.PartSizeId;
                }
                else
                {
                    // Other columns are set only when the XML has a non-empty value for them;
                    // otherwise they keep the value the new part was created with.
                    if (xmlModelProperties.ContainsKey(columnDefinition.Name) && !string.IsNullOrEmpty(xmlModelProperties[columnDefinition.Name]))
                    {
                        switch (columnDefinition.DataType)
                        {
                            case UIDataType.DATA_LIST:
                                foreach (PropertyReferenceData referenceData in columnDefinition.SelectOptions)
                                {
                                    if (string.Equals(referenceData.ReferenceData, xmlModelProperties[columnDefinition.Name], StringComparison.Ordinal))
                                    {
                                        partViewModel.Properties[columnDefinition.Name] = referenceData.ID;
                                        break;
                                    }
                                }

                                break;
                            case UIDataType.DATA_DOUBLE:
                                double value = 0;
                                try
                                {
                                    value = double.Parse(xmlModelProperties[columnDefinition.Name], CultureInfo.InvariantCulture.NumberFormat);
                                }
                                catch (Exception)
                                {
                                }

                                partViewModel.Properties[columnDefinition.Name] = value.ToString("G", CultureInfo.CurrentCulture);
                                break;
                            case UIDataType.DATA_INT:
                                int value2 = 0;
                                try
                                {
                                    value2 = int.Parse(xmlModelProperties[columnDefinition.Name], CultureInfo.InvariantCulture.NumberFormat);
                                }
                                catch (Exception)
                                {
                                }

                                partViewModel.Properties[columnDefinition.Name] = value2.ToString("G", CultureInfo.CurrentCulture);
                                break;
                            default:
                                // Text values go through the column's property definition; a value
                                // it rejects is replaced by an empty string.
                                if (partViewModel.Properties.GetPropertyDefinition(columnDefinition.Name).Validate(xmlModelProperties[columnDefinition.Name]))
                                {
                                    partViewModel.Properties[columnDefinition.Name] = xmlModelProperties[columnDefinition.Name];
                                }
                                else
                                {
                                    partViewModel.Properties[columnDefinition.Name] = string.Empty;
                                }
                                break;
                        }
                    }
                }

                // Required columns are recorded whichever branch filled them, keyed by name, with
                // the display name used in OnMoveNext's message.
                if (columnDefinition.IsRequired)
                {
                    requiredProperties[columnDefinition.Name] = columnDefinition.DisplayName;
                }
            }
        }

        #endregion
    }
}
