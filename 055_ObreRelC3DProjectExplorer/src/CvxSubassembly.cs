using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using System.Windows.Forms;
using System.Xml;
using System.Text.Json;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary><para>
    /// Description: This class represents a CvxSubassembly object. Instances are primarily created for subassemblies
    /// that are children of an assembly in a corridor baseline. The class is sparsely populated with instance variables
    /// if the subassembly instance in question is not a child of an assembly or if the parameters and geometry/cache
    /// information is not requested.
    /// </para></summary>
    internal class CvxSubassembly : IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// Primary Dispose function.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) clears the ids and the geometry cache. SuppressFinalize is called
            // although this class has no finalizer.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Internal Dispose function.
        /// </summary>
        /// <param name="disposing">bool value indicating whether the instance is being disposed from dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            //
            if (disposing)
            {
                // The ids are reset to ObjectId.Null, so any later GetGeometryCache call on this
                // instance finds no Subassembly.
                Id = ObjectId.Null;
                AssemblyId = ObjectId.Null;
                CorridorIds = new List<ObjectId>();
                Violations = Array.Empty<string>();
                OffsetToAssembly = new Vector2d();
                Parameters = new List<CvxSubassemblyParameter>();
                // The arrays are reset to empty, not null, so Length checks on Shapes, Links and
                // Violations still work after disposal.
                Shapes = Array.Empty<Point2dCollection>();
                Links = Array.Empty<Point2dCollection>();
                Points = new Point2dCollection();
            }
            //
            disposed = true;
        }



        #region Directly Exposed Instance Properties (Minimum Collection of Properties)

        internal string Name { get; set; }
        internal string Description { get; set; }
        internal string Version { get; set; }
        internal string AssemblyName { get; set; }
        internal string ClassName { get; set; }
        internal string ProjectOrAssemblyName { get; set; }
        internal string CodeSetStyleName { get; set; }
        internal string GroupName { get; set; }
        internal ObjectId Id { get; set; }
        internal ObjectId AssemblyId { get; set; }
        internal List<ObjectId> CorridorIds { get; set; }
        internal int LinksCount { get; set; }
        internal int PointsCount { get; set; }
        internal int ShapesCount { get; set; }
        internal int CorridorsCount { get; set; }
        internal int RegionsCount { get; set; }
        internal int PropertySetCount { get; set; }
        internal SubassemblyStatus Status { get; set; }
        internal SubassemblyGeometryGenerateMode Mode { get; set; }
        internal string AutoCADHandle { get; set; }
        internal string[] Violations { get; set; }
        /// <summary>
        /// This relies on Violations never being null. Both initialize and Dispose set it to an
        /// empty array.
        /// </summary>
        internal int ViolationCount { get => Violations.Length; }
        internal bool IsUsed { get; set; }
        internal bool IsFromSubassemblyComposer { get; set; }
        internal bool HasParentAssembly { get; set; }



        /// <summary>
        /// Get function for show/hide state of CvxSubassembly object.
        /// </summary>
        /// <param name="filterType">CvxBaseSubassemblyFilter enumerator value indicating the type of filter to use for setting
        /// the display state of the CvxSubassembly object.</param>
        /// <returns>bool value indicating if the CvxSubassembly object should be displayed or not.</returns>
        internal bool IsDisplayed(CvxBaseSubassemblyFilter filterType) => filterType switch
        {
            CvxBaseSubassemblyFilter.ShowOutOfDateSubassemblies => Status == SubassemblyStatus.Rebuild,
            CvxBaseSubassemblyFilter.ShowUpToDateSubassemblies => Status == SubassemblyStatus.UpToDate,
            CvxBaseSubassemblyFilter.ShowFileNotFoundSubassemblies => Status == SubassemblyStatus.FileNotFound,
            CvxBaseSubassemblyFilter.ShowReferencedSubassemblies => IsUsed,
            CvxBaseSubassemblyFilter.ShowUnreferencedSubassemblies => !IsUsed,
            CvxBaseSubassemblyFilter.ShowUnviolatedSubassemblies => Violations.Length == 0,//empty array, no violations
            CvxBaseSubassemblyFilter.ShowViolatedSubassemblies => Violations.Length > 0,//1 or more values
            CvxBaseSubassemblyFilter.ShowOtherSubassemblies => !IsFromSubassemblyComposer,
            _/*CvxBaseSubassemblyFilter.ShowAllSubassemblies*/ => true
        };

        #endregion


        #region Functional Instance Properties

        /// <summary>
        /// This list is never assigned in the constructor. It must be set before
        /// GetOrderedParameters or the serializers are called.
        /// </summary>
        internal List<CvxSubassemblyParameter> Parameters { get; set; }
        internal Point2dCollection[] Shapes { get; set; }
        internal Point2dCollection[] Links { get; set; }
        internal Point2dCollection Points { get; set; }
        internal Vector2d OffsetToAssembly { get; set; }
        /// <summary>
        /// This is set to true only by GetGeometryCache(Subassembly). The associated-subassembly
        /// refresh reads it to skip objects that were already loaded.
        /// </summary>
        internal bool HasGeometryCache { get; set; }

        #endregion


        #region Constructor and Initializer

        /// <summary>
        /// Constructor for the CvxSubassembly class. Instances are primarily created for subassemblies
        /// that are children of an assembly in a corridor baseline. The class is sparsely populated with instance variables
        /// if the subassembly instance in question is not a child of an assembly or if the parameters and geometry/cache
        /// information is not requested.
        /// </summary>
        internal CvxSubassembly() => initialize();

        /// <summary>
        /// Initializer function for the class.
        /// </summary>
        private void initialize()
        {
            Name = string.Empty;
            Description = string.Empty;
            Version = string.Empty;
            AssemblyName = string.Empty;
            ClassName = string.Empty;
            ProjectOrAssemblyName = string.Empty;
            GroupName = string.Empty;
            AutoCADHandle = string.Empty;
            // The mode defaults to ProcessLinksAndPoints. The Status default of UpToDate means a
            // subassembly whose status was never read counts as up to date in the filters.
            Mode = SubassemblyGeometryGenerateMode.ProcessLinksAndPoints;//3
            Status = SubassemblyStatus.UpToDate;
            PointsCount = 0;
            LinksCount = 0;
            ShapesCount = 0;
            CorridorsCount = 0;
            RegionsCount = 0;
            PropertySetCount = 0;
            Id = ObjectId.Null;
            AssemblyId = ObjectId.Null;
            CorridorIds = new List<ObjectId>();
            OffsetToAssembly = new Vector2d();
            Violations = Array.Empty<string>();
            Shapes = Array.Empty<Point2dCollection>();
            Links = Array.Empty<Point2dCollection>();
            Points = new Point2dCollection();
            HasGeometryCache = false;
        }

        #endregion


        #region Geometry Cache Functions

        /// <summary>
        /// Function to retrieve the links/points/shapes cache of an uncached CvxSubassembly object. This method opens
        /// an external Civil 3D DOM transaction to retrieve the cache based on the unique Id property.
        /// </summary>
        internal void GetGeometryCache()
        {
            // With no active document the method returns early, and HasGeometryCache stays false.
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
            {
                return;
            }
            //
            using (doc.LockDocument())
            {
                // The document lock must be taken before the transaction, because this may run
                // outside a command context, for example from UI events.
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    // The cast gives null when Id does not open as a Subassembly. The cache is
                    // then left untouched.
                    using (Subassembly cSA = tr.GetObject(Id, OpenMode.ForRead) as Subassembly)
                    {
                        if (cSA != null)
                        {
                            // The overload is called inside the transaction, because it needs the
                            // object to be open.
                            GetGeometryCache(cSA);
                        }
                        //
                        return;
                    }
                }
            }
            
        }



        /// <summary>
        /// Function to retrieve the links/points/shapes cache of an uncached CvxSubassembly object based on the
        /// provided Subassembly object, which must be accessed from the caller's transaction.
        /// </summary>
        /// <param name="c3dSubassembly">Subassembly object to retrieve the CvxSubassembly Links, Points, and Shapes cache
        /// information from.</param>
        internal void GetGeometryCache(Subassembly c3dSubassembly)
        {
            //must be accessed from the main transaction
            if (c3dSubassembly.HasParentAssembly)
            {
                // The offset is only read when there is a parent assembly. Otherwise it is set to
                // zero, so geometry is drawn relative to the subassembly's own origin.
                OffsetToAssembly = c3dSubassembly.OffsetToAssembly;
            }
            else
            {
                OffsetToAssembly = new Vector2d();
            }
            // The caller's transaction must still be open here, because all three geometry reads
            // use the open Subassembly.
            Shapes = NetApi.GetSubassemblyShapes(c3dSubassembly!);
            Links = NetApi.GetSubassemblyLinks(c3dSubassembly!);
            Points = NetApi.GetSubassemblyPoints(c3dSubassembly!);
            // The flag is set only after all three collections have been read. If a read throws,
            // the object stays marked as uncached.
            HasGeometryCache = true;
        }



        /// <summary>
        /// Gets the associated CvxSubassembly objects for this CvxSubassembly object (ie subassemblies within the same
        /// assembly) and also caches the geometry of these objects (if not already done) while retrieving the list of 
        /// objects.
        /// </summary>
        /// <param name="sCollection">List of CvxSubassembly objects to find the associated objects within based
        /// on the Id of this CvxSubassembly object.</param>
        /// <param name="forceUpdate">bool value indicating whether to force the geometry to be updated for the
        /// associated CvxSubassembly objects, regardless of whether the cache information has already been retrieved.
        /// The is useful to avoid re-reading from the DOM when the cache information is already known.</param>
        /// <returns>List of CvxSubassembly objects associated with this CvxSubassembly object based on
        /// the assembly object that is the parent of this object.</returns>
        internal List<CvxSubassembly> GetAssociatedSubassembliesAndUpdateGeometryCaches(List<CvxSubassembly> sCollection, bool forceUpdate)
        {
            // The search runs against the given collection, not the drawing. Subassemblies missing
            // from sCollection are never found.
            List<CvxSubassembly> assnSubs = getAssociatedSubassemblies(sCollection);
            foreach (CvxSubassembly assnSub in assnSubs)
            {
                // forceUpdate re-reads the drawing even for objects that are already cached.
                // Without it, each object opens at most one transaction.
                if (!assnSub.HasGeometryCache || forceUpdate)
                {
                    // Each call opens its own document lock and transaction. Refreshing n
                    // associated subassemblies therefore costs n transactions.
                    assnSub.GetGeometryCache();
                }
            }
            // This object itself is not in the result and is not refreshed by this method.
            return assnSubs;
        }



        /// <summary>
        /// Gets the associated CvxSubassembly objects for this CvxSubassembly object (ie subassemblies within the same
        /// assembly).
        /// </summary>
        /// <param name="sCollection">List of CvxSubassembly objects to find the associated objects within based
        /// on the Id of this CvxSubassembly object.</param>
        /// <returns>List of CvxSubassembly objects associated with this CvxSubassembly object based on
        /// the assembly object that is the parent of this object.</returns>
        private List<CvxSubassembly> getAssociatedSubassemblies(List<CvxSubassembly> sCollection) => sCollection.Where(x => x.AssemblyId == AssemblyId && x.Id != Id && NetApi.IsValidObjectId(AssemblyId)).ToList();

        #endregion


        #region Parameter Functions

        /// <summary>
        /// Retrieves an ordered list of parameters. List is ordered up by the DisplayOrder and then sub-ordered by
        /// the Access property.
        /// </summary>
        /// <returns>List of CvxSubassemblyParameter objects.</returns>
        internal List<CvxSubassemblyParameter> GetOrderedParameters() => Parameters.Where(x => x.IsDisplayed).OrderBy(x => x.DisplayOrder).OrderBy(x => x.Access).ToList();

        #endregion


        #region Comparison Functions

        /// <summary>
        /// Gets the DataColumnCollection object based on the base object type.
        /// </summary>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <returns>DataColumnCollection object.</returns>
        private static DataColumnCollection getDataColumns(LayoutStyle lStyle, CvxBaseObjectType baseObjectType) => baseObjectType == CvxBaseObjectType.Assembly ?
            lStyle.SubassemblyDataColumns :
            lStyle.BaseSubassemblyDataColumns;



        /// <summary>
        /// Compare of this object with another based on a given column index.
        /// Values are compared in the layout available in the UI, not the underlying network values.
        /// </summary>
        /// <param name="other">CvxSubassembly object to compare against.</param>
        /// <param name="columnIndex">int value indicating the index of the column to compare.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <returns>int value indicating the result of the comparison. If the return value is less than 0, then this object should
        /// precede the other object in the sort result. If the return value is 0, then this object and the other object are
        /// equal with respect to the column indexed. If the return value is greater than 0, then this object should follow the
        /// other object in the sort result.</returns>
        internal int CompareTo(CvxSubassembly other, int columnIndex, LayoutStyle lStyle) => CvxUtilities.AlphanumericCompare(
            ToArray(lStyle, CvxBaseObjectType.Subassembly)[columnIndex], 
            other.ToArray(lStyle, CvxBaseObjectType.Subassembly)[columnIndex]);



        /// <summary>
        /// Native CompareTo override to compare default CvxSubassembly objects by name.
        /// </summary>
        /// <param name="other">CvxSubassembly object to compare against.</param>
        /// <returns>int value indicating the result of the comparison. If the return value is less than 0, then this object should
        /// precede the other object in the sort result. If the return value is 0, then this object and the other object are
        /// equal with respect to the column indexed. If the return value is greater than 0, then this object should follow the
        /// other object in the sort result.</returns>
        internal int CompareTo(CvxSubassembly other) => CvxUtilities.AlphanumericCompare(Name, other.Name);
        #endregion


        #region String and ListView Tools

        /// <summary>
        /// Creates an array of string containing the properties of this instance.
        /// </summary>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <returns>An array of string containing the properties of this instance.</returns>
        internal string[] ToArray(LayoutStyle lStyle, CvxBaseObjectType baseObjectType)
        {
            //indexes
            int[] ai = getDataColumns(lStyle, baseObjectType).AppliedIndexes;
            // The applied column set depends on whether the list is shown under an assembly or
            // under the base subassembly view.
            string[] arr = new string[ai.Length];
            for (int ii = 0; ii < ai.Length; ii++)
            {
                // The same index means different properties in the two contexts. For example,
                // index 2 is CodeSetStyle in the subassembly view but ClassName in the assembly
                // view.
                arr[ii] = this[ai[ii], lStyle, baseObjectType]; //the this[] is the indexer below
            }
            //
            return arr;
        }



        /// <summary>
        /// Creates a ListViewItem instance of this object.
        /// </summary>
        /// <param name="pStyle">PreferencesStyle object.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="isEditable">bool value indicating whether the item can be edited.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <returns>A ListViewItem instance of this object.</returns>
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable, CvxBaseObjectType baseObjectType)
        {
            // The whole row is built before the column collection is read, using the same
            // baseObjectType. The cells and columns therefore come from the same layout.
            string[] arr = ToArray(lStyle, baseObjectType);

            DataColumnCollection dC = getDataColumns(lStyle, baseObjectType);
            // The label column is index 2 in the assembly context and index 0 otherwise. This
            // follows where the class and name columns sit in each table.
            int labelIndex = baseObjectType == CvxBaseObjectType.Assembly ? 2 : 0;

            // The editable flag is passed on unchanged. The list view helper decides which cells
            // can be edited.
            return CvxListViewTools.CreateListViewItemForSubassembly(this, pStyle, dC, arr, isEditable, labelIndex);
        }



        /// <summary>
        /// Indexer to retrieve a value by index.
        /// </summary>
        /// <param name="i">int value indicating the index of the value to retrive.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        private string this[int i, LayoutStyle lStyle, CvxBaseObjectType baseObjectType] => baseObjectType == CvxBaseObjectType.Assembly ?
            getStringInAssemblyBaseObjectContext(i, lStyle) : getStringInSubassemblyBaseObjectContext(i, lStyle);



        /// <summary>
        /// Gets a property based on the base object type of subassembly (required two different switch tables to resolve
        /// index of base Data Columns).
        /// </summary>
        /// <param name="i">int value indicating the index of the property to retrive.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <returns>String value of the property retreived.</returns>
        private string getStringInSubassemblyBaseObjectContext(int i, LayoutStyle lStyle)
        {
            // This table must match the BaseSubassemblyDataColumns order. Reordering cases without
            // reordering the columns shifts the values under the wrong headers.
            switch (i)
            {
                //case obviously must match the ColumnOrderIndex
                case 0: //Name
                    return Name;
                case 1: //Description
                    return NetApi.SanitizeDescriptionValue(Description, lStyle);
                case 2: //CodeSetStyle
                    return CodeSetStyleName;
                case 3: //Version
                    // An empty or null Version shows the localized "none" label instead of a blank
                    // cell.
                    return !string.IsNullOrEmpty(Version) ? Version : lStyle.GenericLabelNone;
                case 4: //Status
                    return CvxLocalize.SubassemblyStatusEnumToText(Status, lStyle);
                case 5: //Parent
                    return AssemblyName;
                case 6: //LinksCount
                    return LinksCount.ToString();
                case 7: //PointsCount
                    return PointsCount.ToString();
                case 8: //ShapesCount
                    return ShapesCount.ToString();
                case 9: //CorridorsCount
                    return CorridorsCount.ToString();
                case 10: //RegionsCount
                    return RegionsCount.ToString();
                case 11: //Mode
                    return CvxLocalize.SubassemblyGenerateModeEnumToText(Mode);
                case 12: //File
                    return ClassName;
                case 13: //Project
                    return ProjectOrAssemblyName;
                case 14: //Handle
                    return AutoCADHandle;
                case 15: //PropertySetCount
                    return PropertySetCount.ToString();
                default:
                    return string.Empty;
            }
        }



        /// <summary>
        /// Gets a property based on the base object type of assembly (required two different switch tables to resolve
        /// index of base Data Columns).
        /// </summary>
        /// <param name="i">int value indicating the index of the property to retrive.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <returns>String value of the property retreived.</returns>
        private string getStringInAssemblyBaseObjectContext(int i, LayoutStyle lStyle)
        {
            // This table must match the SubassemblyDataColumns order. Version and Status sit at 11
            // and 12 here, but at 3 and 4 in the base table.
            switch (i)
            {
                //case obviously must match the ColumnOrderIndex
                case 0: //Name
                    return Name;
                case 1: //Description
                    return NetApi.SanitizeDescriptionValue(Description, lStyle);
                case 2: //Subassembly (Class)
                    return ClassName;
                case 3: //LinksCount
                    return LinksCount.ToString();
                case 4: //PointsCount
                    return PointsCount.ToString();
                case 5: //ShapesCount
                    return ShapesCount.ToString();
                case 6: //Mode
                    return CvxLocalize.SubassemblyGenerateModeEnumToText(Mode);
                case 7: //File
                    // The File column shows ProjectOrAssemblyName here, while the base table shows
                    // ClassName under File.
                    return ProjectOrAssemblyName;
                case 8: //Group
                    return GroupName;
                case 9: //Handle
                    return AutoCADHandle;
                case 10: //PropertySetCount
                    return PropertySetCount.ToString();
                case 11: //Version
                    return !string.IsNullOrEmpty(Version) ? Version : lStyle.GenericLabelNone;
                case 12: //Status
                    return CvxLocalize.SubassemblyStatusEnumToText(Status, lStyle);
                default:
                    return string.Empty;
            }
        }

        #endregion


        #region JSON Serialization Functions

        /// <summary>
        /// Serializes this instance to JSON format.
        /// </summary>
        /// <param name="jsonWriter">Utf8JsonWriter object.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="rStyle">ReportStyle object.</param>
        internal void ToJson(Utf8JsonWriter jsonWriter, CvxBaseObjectType baseObjectType, LayoutStyle lStyle, ReportStyle rStyle)
        {
            // The columns and ToArray use the same baseObjectType, so the data row's values line
            // up with its headers.
            DataColumnCollection dC = getDataColumns(lStyle, baseObjectType);

            jsonWriter.WriteStartObject();
            // The row values are written before the parameter array, inside the same JSON object.
            CvxJsonTools.WriteJsonDataRow(jsonWriter, dC, ToArray(lStyle, baseObjectType), rStyle, lStyle);
            // The parameters go under a single property of the subassembly object. If no
            // parameters are displayed, that is an empty array.
            ParametersToJson(jsonWriter, baseObjectType, lStyle, rStyle);
            jsonWriter.WriteEndObject();
        }



        /// <summary>
        /// Serializes the paramers of this instance to JSON format.
        /// </summary>
        /// <param name="jsonWriter">Utf8JsonWriter object.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="rStyle">ReportStyle object.</param>
        internal void ParametersToJson(Utf8JsonWriter jsonWriter, CvxBaseObjectType baseObjectType, LayoutStyle lStyle, ReportStyle rStyle)
        {
            // The key name comes from the shared JSON key table, so renaming it changes the export
            // format.
            jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(CvxJsonKey.SubassemblyParameters));
            jsonWriter.WriteStartArray();
            // Only displayed parameters are written, in the same order as the list view.
            List<CvxSubassemblyParameter> parameters = GetOrderedParameters();
            foreach (CvxSubassemblyParameter p in parameters)
            {
                p.ToJson(jsonWriter, baseObjectType, lStyle, rStyle);
            }
            jsonWriter.WriteEndArray();
        }

        #endregion


        #region XML Serialization Functions

        /// <summary>
        /// Serializes this instance to XML format.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter object.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="rStyle">ReportStyle object.</param>
        internal void ToXml(XmlWriter xmlWriter, CvxBaseObjectType baseObjectType, LayoutStyle lStyle, ReportStyle rStyle)
        {
            // The XML output has the same structure as JSON: the row, then the parameters, inside
            // one Subassembly element.
            DataColumnCollection dC = getDataColumns(lStyle, baseObjectType);

            CvxXmlTools.WriteStartElement(xmlWriter, CvxXmlKey.Subassembly);
            CvxXmlTools.WriteXmlDataRow(xmlWriter, dC, ToArray(lStyle, baseObjectType), rStyle, lStyle);
            ParametersToXml(xmlWriter, baseObjectType, lStyle, rStyle);
            CvxXmlTools.WriteEndElement(xmlWriter);
        }



        /// <summary>
        /// Serializes the paramers of this instance to XML format.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter object.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="rStyle">ReportStyle object.</param>
        internal void ParametersToXml(XmlWriter xmlWriter, CvxBaseObjectType baseObjectType, LayoutStyle lStyle, ReportStyle rStyle)
        {
            // The array wrapper is always written, even when no parameter qualifies.
            CvxXmlTools.WriteArrayStartElement(xmlWriter, CvxXmlKey.SubassemblyParameters);
            List<CvxSubassemblyParameter> parameters = GetOrderedParameters();
            foreach (CvxSubassemblyParameter p in parameters)
            {
                p.ToXml(xmlWriter, baseObjectType, lStyle, rStyle);
            }
            CvxXmlTools.WriteArrayEndElement(xmlWriter);

        }

        #endregion

    }
}
