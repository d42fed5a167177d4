using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.AutoCAD.Geometry;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Interfaces;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using Point3d = Autodesk.AutoCAD.Geometry.Point3d;
using Autodesk.AutoCAD.Colors;
using Color = DSCore.Color;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Runtime;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public class Document
    {
        internal Document(Autodesk.AutoCAD.ApplicationServices.Document doc)
        {
            TheDocument = doc;
        }

        internal Autodesk.AutoCAD.ApplicationServices.Document TheDocument { get; set; }

        public static Document Current
        {
            get
            {
                // Passing null to DocumentContext lets it choose the document itself. The wrapper
                // is built only after the context has resolved, and the context is disposed as
                // soon as it returns.
                using (var tx = new DocumentContext((Autodesk.AutoCAD.ApplicationServices.Document)null))
                {
                    return new Document(tx.Document);
                }
            }
        }

        [IsVisibleInDynamoLibrary(false)]
        public Autodesk.AutoCAD.ApplicationServices.Document AcDocument
        {
            get
            {
                return TheDocument;
            }
        }

        /// <summary>
        /// Lookup for a Layer by its name in this Document.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>A Layer</returns>
        [IsVisibleInDynamoLibrary(false)]
        public Layer LayerByName(string name)
        {
            // Blank and whitespace-only names are rejected here as well as null, even though the
            // exception type names only null.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException("name");
            }

            return new Layer(Layer.GetLayerTableRecord(name, AcDocument));
        }

        /// <summary>
        /// Get the document Model Space as a Block
        /// </summary>
        /// <returns name="Model Space">Model Space as a block.</returns>
        [NodeCategory("Query")]
        public Block ModelSpace
        {
            get
            {
                return AutoCADUtility.GetBlockByName(Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace, null);
            }
        }

        /// <summary>
        /// This is a shared reader for the layer, linetype, dimension style and text style lists.
        /// It opens every record read-only inside a single DocumentContext and returns the names in
        /// table order.
        /// </summary>
        private IList<string> GetSymbolTableRecordNames(ObjectId tableId)
        {
            var names = new List<string>();

            using (var acDocMgr = new DocumentContext(AcDocument))
            {
                // An invalid table id makes this return an empty list rather than throwing. The
                // list properties pass ObjectId.Null when the database is missing, and those calls
                // end here.
                if (acDocMgr.Database == null || !tableId.IsValid)
                {
                    return names;
                }

                var transaction = acDocMgr.Transaction;
                var table = transaction.GetObject(tableId, OpenMode.ForRead) as SymbolTable;
                if (table == null)
                {
                    return names;
                }

                foreach (ObjectId id in table)
                {
                    // Names that contain '|' are skipped, so entries brought in from external
                    // references are left out of the list. Records with empty names are also
                    // dropped.
                    if (transaction.GetObject(id, OpenMode.ForRead) is SymbolTableRecord record
                        && !string.IsNullOrEmpty(record.Name) && !record.Name.Contains('|'))
                    {
                        names.Add(record.Name);
                    }
                }

                return names;
            }
        }

        /// <summary>
        /// Get all of the layer names in this document.
        /// </summary>
        /// <returns name="Names">Layer names</returns>
        [CanUpdatePeriodically(true)]
        public IList<string> LayerNames
        {
            get { return GetSymbolTableRecordNames(AcDocument.Database?.LayerTableId ?? ObjectId.Null); }
        }

        /// <summary>
        /// Gets the name of the current layer.
        /// </summary>
        /// <returns name="Name">The current layer's name.</returns>
        public string CurrentLayer
        {
            get
            {
                using (var acDocMgr = new DocumentContext(AcDocument))
                {
                    var currentLayerId = AcDocument?.Database?.Clayer ?? ObjectId.Null;
                    if (!currentLayerId.IsNull && acDocMgr.Transaction
                        .GetObject(currentLayerId, OpenMode.ForRead) is LayerTableRecord layer)
                        return layer.Name;
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Sets the current layer by name.
        /// </summary>
        /// <param name="layerName">The name of the current layer.</param>
        /// <returns name="Document">The document with the layer set as current.</returns>
        public Document SetCurrentLayer(string layerName)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(layerName, nameof(layerName));
            // The record is looked up before any checks are made, so an unknown name fails at this
            // point, before the frozen or already-current tests run.
            var layerTableRecord = Layer.GetLayerTableRecord(layerName, AcDocument);

            if (AcDocument?.Database?.Clayer == null)
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_DOCUMENT_CAN_NOT_GET_CURRENT_LAYER);
            
            // If the layer is already current this returns early, so a frozen layer that is
            // already current does not throw.
            if (layerTableRecord.Id == AcDocument.Database.Clayer)
                return this;
            
            // A frozen layer cannot become current, so this is rejected before anything is
            // written.
            if (layerTableRecord.IsFrozen)
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_DOCUMENT_FROZEN_CURRENT_LAYER);

            // The assignment is made while the context is held. The using declaration keeps the
            // context alive until the method returns.
            using var context = new DocumentContext(AcDocument);
            AcDocument.Database.Clayer = layerTableRecord.Id;
            return this;
        }

        /// <summary>
        /// All of the line types in this document.
        /// </summary>
        /// <returns name="Types">Line types</returns>
        [NodeCategory("Query")]
        [CanUpdatePeriodically(true)]
        public IList<string> Linetypes
        {
            get { return GetSymbolTableRecordNames(AcDocument?.Database?.LinetypeTableId ?? ObjectId.Null); }

        }

        /// <summary>
        /// All of the dimension styles in this document.
        /// </summary>
        /// <returns name="Dimension Styles">Dimension styles.</returns>
        [CanUpdatePeriodically(true)]
        public IList<string> DimensionStyles
        {
            get { return GetSymbolTableRecordNames(AcDocument?.Database?.DimStyleTableId ?? ObjectId.Null); }
        }

        /// <summary>
        /// All of the text styles in this document.
        /// </summary>
        /// <returns name="Text Styles">Text styles</returns>
        [CanUpdatePeriodically(true)]
        public IList<string> TextStyles
        {
            get { return GetSymbolTableRecordNames(AcDocument?.Database?.TextStyleTableId ?? ObjectId.Null); }
        }

        /// <summary>
        /// All of the table styles in this document.
        /// </summary>
        /// <returns name="Table Styles">Table style names</returns>
        [CanUpdatePeriodically(true)]
        public IList<string> TableStyles
        {
            get
            {
                var styles = new List<string>();

                using (var acDocMgr = new DocumentContext(AcDocument))
                {
                    // Unlike the symbol-table lists, the database is not checked for null here.
                    // The name comes from the TableStyle object itself, not from the dictionary
                    // key.
                    var tableStylesDic = acDocMgr.Transaction.GetObject(
                        AcDocument.Database.TableStyleDictionaryId, OpenMode.ForRead) as DBDictionary;
                    if (tableStylesDic == null)
                        return styles;

                    foreach (var entry in tableStylesDic)
                    {
                        if (acDocMgr.Transaction.GetObject(entry.Value, OpenMode.ForRead)
                                is TableStyle tableStyle)
                            styles.Add(tableStyle.Name);
                    }

                    return styles;
                }
            }
        }

        /// <summary>
        /// All of the plot styles in this document.
        /// </summary>
        /// <returns name="Plot Styles">Plot style names.</returns>
        [CanUpdatePeriodically(true)]
        public IList<string> PlotStyles
        {
            get
            {
                var styles = new List<string>();

                using (var acDocMgr = new DocumentContext(AcDocument))
                {
                    var plotStyleDict = acDocMgr.Transaction.GetObject(
                        AcDocument.Database.PlotStyleNameDictionaryId, OpenMode.ForRead) as DBDictionary;
                    if (plotStyleDict == null)
                    {
                        return styles;
                    }

                    // Plot style names come straight from the dictionary keys, and the entries are
                    // never opened.
                    foreach (DBDictionaryEntry entry in plotStyleDict)
                    {
                        styles.Add(entry.Key);
                    }

                    return styles;
                }
            }
        }

        /// <summary>
        /// All of the render materials in this document.
        /// </summary>
        /// <returns name="Render Materials">Render material names.</returns>
        [CanUpdatePeriodically(true)]
        public IList<string> RenderMaterials
        {
            get
            {
                var materials = new List<string>();

                using (var acDocMgr = new DocumentContext(AcDocument))
                {
                    var materialsDictionary = acDocMgr.Transaction.GetObject(
                        AcDocument.Database.MaterialDictionaryId, OpenMode.ForRead) as DBDictionary;
                    if (materialsDictionary == null)
                    {
                        return materials;
                    }

                    foreach (DBDictionaryEntry entry in materialsDictionary)
                    {
                        materials.Add(entry.Key);
                    }

                    return materials;
                }
            }
        }

        public Document Regen()
        {
            TheDocument.Editor.Regen();
            return this;
        }

        [IsVisibleInDynamoLibrary(false)]
        public Object ObjectByObjectId(long objectId)
        {
            Object dynamoObject = null;
            // The document is locked and a transaction is opened just for this lookup. The number
            // is cast to a native pointer, so it is expected to be a raw object id value from this
            // session. Anything that is not an Entity reaches InternalMakeObject as null.
            var database = TheDocument.Database;
            using (TheDocument.LockDocument())
            using (var transaction = database.TransactionManager.StartTransaction())
            {
                dynamoObject = Object.InternalMakeObject(
                    transaction.GetObject(new ObjectId(new IntPtr(objectId)), OpenMode.ForRead) as Entity, false);
            }

            return dynamoObject;
        }

        /// <summary>
        /// Gets the coordinate reference system code associated with the current document.
        /// </summary>
        /// <returns>Coordinate reference system code.</returns>
        public string CoordinateReferenceSystem => Application.GetSystemVariable("CGEOCS").ToString();

        /// <summary>
        /// Sets the coordinate reference system of the current document.
        /// </summary>
        /// <param name="code">The coordinate reference system code to set.</param>
        /// <returns name="Document">The current document.</returns>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the specified coordinate reference system code is not valid.
        /// </exception>
        public Document SetCoordinateReferenceSystem(string code)
        {
            using (var acDocMgr = new DocumentContext(TheDocument))
            {
                GeoLocationData dataGeoLoc = null;
                // A drawing with no geo data object raises KeyNotFound. In that case a new object
                // is created and attached to model space, and any other error propagates.
                try
                {
                    ObjectId idData = TheDocument.Database.GeoDataObject;
                    dataGeoLoc = acDocMgr.Transaction.GetObject(idData, OpenMode.ForWrite) as GeoLocationData;
                }
                catch (Autodesk.AutoCAD.Runtime.Exception e) when (e.ErrorStatus == Autodesk.AutoCAD.Runtime.ErrorStatus.KeyNotFound)
                {
                    dataGeoLoc = new GeoLocationData
                    {
                        BlockTableRecordId = SymbolUtilityServices.GetBlockModelSpaceId(TheDocument.Database)
                    };

                    // The new object must be posted to the database before its coordinate system
                    // can be set through it.
                    dataGeoLoc.PostToDb();
                }

                try
                {
                    // Any failure in this block, including an unknown code, is rethrown as
                    // InvalidOperationException and the original exception is dropped.
                    var coordinateSystem = GeoCoordinateSystem.Create(code);

                    if (dataGeoLoc != null)
                    {
                        dataGeoLoc.CoordinateSystem = coordinateSystem.ID;
                    }
                    else
                    {
                        DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(
                            string.Format(Resources.Resources.COORDINATE_SYSTEM_INFORMATION_NOT_FOUND_IN_DRAWING));
                    }
                }
                catch
                {
                    throw new InvalidOperationException(string.Format(Resources.Resources.COORDINATE_SYSTEM_NOT_FOUND, code));
                }

                return this;
            }
        }

        /// <summary>
        /// Gets the specified system variable.
        /// </summary>
        /// <param name="variableName">The name of the system variable.</param>
        /// <returns name="Type">The type of the system variable.</returns>
        /// <returns name="Value">The value of the system variable.</returns>
        /// <returns name="Read-Only">Specifies whether the system variable can be changed.</returns>
        /// <returns name="Lower Bound">The minimum allowable value of the system variable.</returns>
        /// <returns name="Upper Bound">The maximum allowable value of the system variable.</returns>
        [MultiReturn(new[] { "Value", "Type", "Read Only", "Lower Bound", "Upper Bound" })]
        public Dictionary<string, object> SystemVariable(string variableName)
        {
            // Names are matched without regard to case. An unknown name throws here, while
            // SetSystemVariable only logs a warning for the same case.
            var variable = IsSystemVariable(variableName);
            if (variable != null)
            {
                var result = Application.TryGetSystemVariable(variableName);
                // When the variable has no range, both bounds are reported as empty strings rather
                // than null.
                object lb = string.Empty;
                object ub = string.Empty;

                if (variable.Range != null)
                {
                    lb = variable.Range.LowerBound;
                    ub = variable.Range.UpperBound;
                }

                var type = "";
                // Types 2, 9 and 11 are reported as 2D points and 12 as a 3D point. Types 4 and 8
                // are angles and are converted from radians to degrees. Type 3 is widened to
                // Int64, and any other code leaves Type empty.
                switch (variable.PrimaryType)
                {
                    case 1:
                        type = "Double";
                        break;
                    // Returns an HPPOINT system variable(represented as a ValueType pair) or a Point)
                    case 2:
                    case 9:
                    case 11:
                        type = "Point 2D";
	                    if (result is Point2d p)
	                    {
		                    result = p.ToDyn();
	                    }
	                    break;
                    case 3:
                        type = "Short";
                        result = Convert.ToInt64(result);
                        break;
                    case 4:
                    case 8:
                        type = "Angle";
                        // For example, a stored value of π/2 is reported as 90.
                        result = AngleExtensions.ToDeg(Convert.ToDouble(result));
                        break;
                    case 5:
                        type = "String";
                        break;
                    case 10:
                        type = "Long";
                        break;
                    case 12:
                        type = "Point 3D";
	                    if (result is Point3d p3)
	                    {
		                    result = p3.ToDyn();
                        }
	                    break;
                }

                var systemVariableQuery = new Dictionary<string, object>
                {
                    { "Value", result},
                    { "Type", type },
                    { "Read Only", variable.IsReadOnly.ToString() },
                    { "Lower Bound", lb },
                    { "Upper Bound", ub }
                };

                return systemVariableQuery;
            }
            else
            {
                throw new InvalidOperationException(string.Format(Resources.Resources.DOCUMENT_SETSYSTEMVARIABLE_VARIABLE_0_NOT_FOUND, variableName));
            }

        }

        /// <summary>
        /// Sets the specified system variable.
        /// </summary>
        /// <param name="variableName">The name of the system variable to set.</param>
        /// <param name="value">The system variable value, consistent with the system variable type. Determine the type and allowable values with the SystemVariable node prior to use.</param>
        /// <returns name="Document">The document.</returns>
        public Document SetSystemVariable(string variableName, object value)
        {
            var variable = IsSystemVariable(variableName);

            if (variable != null)
            {
                // A read-only variable only produces a warning. Execution continues and
                // SetSystemVariable is still attempted below.
                if (variable.IsReadOnly)
                {
                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(
                        string.Format(Resources.Resources.DOCUMENT_SETSYSTEMVARIABLE_0_IS_READ_ONLY, variableName));
                }

                switch (variable.PrimaryType)
                {
                    case 1:
                    case 4:
                    case 8:
                        {
                            var test = 0.0;
                            // If parsing fails, test stays 0.0 and 0.0 is written. A value out of
                            // range is still written after the warning.
                            if (Double.TryParse(value.ToString(), out test))
                            {
                                if ((variable.Range != null) && (test > variable.Range.UpperBound || test < variable.Range.LowerBound))
                                {
                                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(string.Format(
                                        Resources.Resources.DOCUMENT_SETSYSTEMVARIABLE_THE_VALUE_FOR_0_MUST_BE_BETWEEN_1_AND_2,
                                        variable.Name, variable.Range.LowerBound, variable.Range.UpperBound));
                                }
                            }
                            else
                            {
                                DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(string.Format(
                                    Resources.Resources.DOCUMENT_SETSYSTEMVARIABLE_THE_VALUE_FOR_0_MUST_BE_A_REAL_NUMBER,
                                    variable.Name));
                            }

                            // Angle types are given in degrees, as the getter reports them, and are
                            // converted to radians before they are written.
                            value = variable.PrimaryType == 1 ? test : test * Math.PI / 180.0;
                            break;
                        }

                    case 2:
                    case 9:
                    case 11:
                    case 12:
                        {
                            if (value is Autodesk.DesignScript.Geometry.Point points)
                            {
                                // Only type 12 takes a 3D point, and the other point types take 2D
                                // points. If the value is not a Point, it is passed through
                                // unchanged after the warning.
                                value = variable.PrimaryType == 12
                                    ? points.ToAc()
                                    : points.ToAc2d();
                            }
                            else
                            {
                                DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(string.Format(
                                    Resources.Resources.DOCUMENT_SETSYSTEMVARIABLE_0_MUST_BE_A_POINT, variable.Name));
                            }

                            break;
                        }

                    case 3:
                        {
                            // For flag variables, true and false are turned into 1 and 0 before
                            // the integer parse. For example, "True" becomes 1.
                            if (variable.SecondaryType == Runtime.Variable.SecondaryTypeInfo.ConvertedToBool)
                            {
                                if (Boolean.TryParse(value.ToString(), out var res))
                                    value = res ? 1 : 0;
                            }

                            // A value that does not fit in Int16 fails to parse, and the original
                            // object is passed on unchanged.
                            if (Int16.TryParse(value.ToString(), out var test))
                            {
                                if ((variable.Range != null) && ((test > variable.Range.UpperBound) || (test < variable.Range.LowerBound)))
                                {
                                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(string.Format(
                                        Resources.Resources.DOCUMENT_SETSYSTEMVARIABLE_THE_VALUE_FOR_0_MUST_BE_BETWEEN_1_AND_2,
                                        variable.Name, variable.Range.LowerBound, variable.Range.UpperBound));
                                }

                                value = test;
                            }
                            else
                            {
                                DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(
                                    string.Format(
                                        Resources.Resources.DOCUMENT_SETSYSTEMVARIABLE_THE_VALUE_FOR_0_MUST_BE_AN_INTEGER,
                                        variable.Name));
                            }

                            break;
                        }

                    case 5:
                        {
                            value = value.ToString();
                            break;
                        }

                    case 10:
                        {
                            if (Int64.TryParse(value.ToString(), out var test))
                            {
                                if ((variable.Range != null) && ((test > variable.Range.UpperBound) || (test < variable.Range.LowerBound)))
                                {
                                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(string.Format(
                                        Resources.Resources.DOCUMENT_SETSYSTEMVARIABLE_THE_VALUE_FOR_0_MUST_BE_BETWEEN_1_AND_2,
                                        variable.Name, variable.Range.LowerBound, variable.Range.UpperBound));
                                }
                            }
                            else
                            {
                                DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(string.Format(
                                    Resources.Resources.DOCUMENT_SETSYSTEMVARIABLE_THE_VALUE_FOR_0_MUST_BE_AN_INTEGER,
                                    variable.Name));
                            }

                            // If the Int64 parse fails, test is 0 and 0 is written after the
                            // warning.
                            value = test;
                            break;
                        }

                    default:
                        {
                            DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(string.Format(
                                Resources.Resources.DOCUMENT_SETSYSTEMVARIABLE_UNKNOWN_TYPE_FOR_0,
                                variable.Name));
                            break;
                        }
                }

                // This runs for every branch, including the unknown-type default, so a value that
                // failed conversion is still handed to the application.
                Application.SetSystemVariable(variableName, value);
            }
            else
            {
                DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(string.Format(
                    Resources.Resources.DOCUMENT_SETSYSTEMVARIABLE_VARIABLE_0_NOT_FOUND,
                    variableName));
            }

            return this;
        }

        /// <summary>
        /// Writes a message to the output window.
        /// </summary>
        /// <param name="message">The message string to write.</param>
        public void WriteMessage(string message)
        {
            // A null, empty or whitespace-only message throws rather than being written as a blank
            // line.
            ArgumentException.ThrowIfNullOrWhiteSpace(message);

            // Make sure the message ends with a new line or a space.
            if (!message.EndsWith('\n') && !message.EndsWith(' '))
                message += "\n";
            
            // Make sure the message starts on a new line.
            if (!message.StartsWith('\n'))
                message = "\n" + message;

            TheDocument.Editor.WriteMessage(message);
        }

        internal static Runtime.Variable IsSystemVariable(string name)
        {
            // This scans every system variable on each call and returns the first one whose name
            // matches without regard to case, or null if none does.
            var enumerator = new SystemVariableEnumerator();
            while (enumerator.MoveNext())
            {
                var sysvar = enumerator.Current;
                if (sysvar.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return sysvar;
                }
            }

            return null;
        }

        /// <summary>
        /// Is the document a new unsaved drawing?
        /// </summary>
        /// <returns name="Is New">True or False</returns>
        public bool IsNew
        {
            // A drawing that has never been saved has no file name, so IsNamedDrawing is false.
            get { return !TheDocument.IsNamedDrawing; }
        }

        /// <summary>
        /// Is the document Read-Only?
        /// </summary>
        /// <returns name="Is Read-Only">True or False</returns>
        public bool IsReadOnly
        {
            get { return TheDocument.IsReadOnly; }
        }

        /// <summary>
        /// Returns the file name of the current document.
        /// </summary>
        /// <returns name="Filename">Filename</returns>
        public string FileName
        {
            get { return Path.GetFileName(TheDocument.Name); }
        }

        /// <summary>
        /// The folder containing the current document or null when unsaved.
        /// </summary>
        /// <returns name="Folder">The folder.</returns>
        public string Folder 
        { 
            // For an unsaved drawing, the name may have no folder part, so this can return an
            // empty string or null.
            get { return Path.GetDirectoryName(TheDocument.Name); }
        }

        /// <summary>
        /// Gets the author of the current document.
        /// </summary>
        /// <returns name="Author">Author</returns>
        public string Author
        {
            get 
            { 
                // SummaryInfo is read once and thrown away before the value that is actually used
                // is read again. The getters and setters below all follow this same pattern.
                var dummy = TheDocument.Database.SummaryInfo;  // To make sure that we read a valid summary info object
                    return TheDocument.Database.SummaryInfo.Author; 
            }
        }

        /// <summary>
        /// Sets the author of the current document.
        /// </summary>
        /// <param name="author">Author</param>
        /// <returns name="Document">The document.</returns>
        public Document SetAuthor(string author)
        {
            var dummy = TheDocument.Database.SummaryInfo; // To make sure that we read a valid summary info object

            // The builder copies the existing summary, so only the author changes, and the other
            // fields are written back unchanged.
            var builder = new DatabaseSummaryInfoBuilder(TheDocument.Database.SummaryInfo)
                              {
                                  Author = author
                              };

            // Assigning the summary changes the database, so the document must be locked for the
            // assignment.
            using (TheDocument.LockDocument())
                TheDocument.Database.SummaryInfo = builder.ToDatabaseSummaryInfo();

            return this;
        }

        /// <summary>
        /// Gets the comments of the current document.
        /// </summary>
        /// <returns name="Comments">Comments</returns>
        public string Comments
        {
            get
            {
                var dummy = TheDocument.Database.SummaryInfo;  // To make sure that we read a valid summary info object
                return TheDocument.Database.SummaryInfo.Comments;
            }
        }

        /// <summary>
        /// Sets the comments of the current document.
        /// </summary>
        /// <param name="comments">Comments</param>
        /// <returns name="Document">The document.</returns>
        public Document SetComments(string comments)
        {
            var dummy = TheDocument.Database.SummaryInfo; // To make sure that we read a valid summary info object

            var builder = new DatabaseSummaryInfoBuilder(TheDocument.Database.SummaryInfo)
            {
                Comments = comments
            };

            using (TheDocument.LockDocument())
                TheDocument.Database.SummaryInfo = builder.ToDatabaseSummaryInfo();

            return this;
        }

        /// <summary>
        /// Gets the custom properties of the current documment.
        /// </summary>
        /// <returns name="Custom properties">
        /// Dictionary containing custom properties of the current document, as key/value pairs.
        /// </returns>
        public Dictionary<string, object> CustomProperties
        {
            get 
            {
                var properties = new Dictionary<string, object>();

                // This is read without the extra SummaryInfo read used elsewhere. Adding a key
                // that is already present throws.
                IDictionaryEnumerator enumerator = TheDocument.Database.SummaryInfo.CustomProperties;
                if (enumerator != null)
                {
                    while (enumerator.MoveNext())
                    {
                        properties.Add(enumerator.Key.ToString(), enumerator.Value);
                    }
                }

                return properties; 
            }
        }

        /// <summary>
        /// Sets the custom properties the current document.
        /// </summary>
        /// <param name="customProperties">
        /// Collection of dictionary elements containing the key/values of custom properties: {key, value}, {key, value}, ...
        /// </param>
        /// <returns name="Document">The document.</returns>
        public Document SetCustomProperties(Dictionary<string, object> customProperties)
        {
            var dummy = TheDocument.Database.SummaryInfo; // To make sure that we read a valid summary info object

            var builder = new DatabaseSummaryInfoBuilder(TheDocument.Database.SummaryInfo);
            var dictionary = builder.CustomPropertyTable;
            // The table is emptied first, so this replaces all custom properties rather than
            // merging them. An empty input removes them all.
            dictionary.Clear();

            foreach (var kp in customProperties)
            {
                dictionary.Add(kp.Key.ToString(), kp.Value);
            }


            using (TheDocument.LockDocument())
                TheDocument.Database.SummaryInfo = builder.ToDatabaseSummaryInfo();

            return this;
        }

        /// <summary>
        /// Gets the hyperlink base of the current document.
        /// </summary>
        /// <returns name="Hyperlink base">Hyperlink base</returns>
        public object HyperlinkBase
        {
            get 
            { 
                var dummy = TheDocument.Database.SummaryInfo;  // To make sure that we read a valid summary info object
                return TheDocument.Database.SummaryInfo.HyperlinkBase;
            }
        }

        /// <summary>
        /// Sets the hyperlink base of the current document.
        /// </summary>
        /// <param name="hyperlinkBase">Hyperlink base</param>
        /// <returns name="Document">The document.</returns>
        public Document SetHyperlinkBase(string hyperlinkBase)
        {
            var dummy = TheDocument.Database.SummaryInfo; // To make sure that we read a valid summary info object

            var builder = new DatabaseSummaryInfoBuilder(TheDocument.Database.SummaryInfo)
                              {
                                  HyperlinkBase = hyperlinkBase
                              };

            using (TheDocument.LockDocument())
                TheDocument.Database.SummaryInfo = builder.ToDatabaseSummaryInfo();

            return this;
        }

        /// <summary>
        /// Gets the keywords of the current document.
        /// </summary>
        /// <returns name="Keywords">Document keywords</returns>
        public string Keywords
        {
            get 
            { 
                var dummy = TheDocument.Database.SummaryInfo;  // To make sure that we read a valid summary info object
                return TheDocument.Database.SummaryInfo.Keywords;
            }
        }

        /// <summary>
        /// Sets the keywords of the current document.
        /// </summary>
        /// <param name="keywords">Document keywords</param>
        /// <returns name="Document">The document.</returns>
        public Document SetKeywords(string keywords)
        {
            var dummy = TheDocument.Database.SummaryInfo; // To make sure that we read a valid summary info object

            var builder = new DatabaseSummaryInfoBuilder(TheDocument.Database.SummaryInfo)
                              {
                                  Keywords = keywords
                              };

            using (TheDocument.LockDocument())
                TheDocument.Database.SummaryInfo = builder.ToDatabaseSummaryInfo();

            return this;
        }

        /// <summary>
        /// Gets the subject of the current document.
        /// </summary>
        /// <returns name="Subject">The subject</returns>
        public string Subject
        {
            get 
            { 
                var dummy = TheDocument.Database.SummaryInfo;  // To make sure that we read a valid summary info object
                return TheDocument.Database.SummaryInfo.Subject;
            }
        }

        /// <summary>
        /// Sets the subject of the current document.
        /// </summary>
        /// <param name="subject">The subject</param>
        /// <returns name="Document">The document.</returns>
        public Document SetSubject(string subject)
        {
            var dummy = TheDocument.Database.SummaryInfo; // To make sure that we read a valid summary info object

            var builder = new DatabaseSummaryInfoBuilder(TheDocument.Database.SummaryInfo) 
                              {
                                  Subject = subject
                              };

            using (TheDocument.LockDocument())
                TheDocument.Database.SummaryInfo = builder.ToDatabaseSummaryInfo();

            return this;
        }

        /// <summary>
        /// Returns the title of the current document.
        /// </summary>
        /// <returns name="Title">
        /// Title
        /// </returns>
        public string Title
        {
            get 
            {
                var dummy = TheDocument.Database.SummaryInfo; // To make sure that we read a valid summary info object
                return TheDocument.Database.SummaryInfo.Title;
            }
        }

        /// <summary>
        /// Sets the title of the current document.
        /// </summary>
        /// <param name="title">Title</param>
        /// <returns name="Document">The document.</returns>
        public Document SetTitle(string title)
        {
            var dummy = TheDocument.Database.SummaryInfo; // To make sure that we read a valid summary info object

            var builder = new DatabaseSummaryInfoBuilder(TheDocument.Database.SummaryInfo)
                              {
                                  Title = title
                              };

            using (TheDocument.LockDocument())
                TheDocument.Database.SummaryInfo = builder.ToDatabaseSummaryInfo();

            return this;
        }

        /// <summary>
        /// Returns the drawing version of the current document.
        /// </summary>
        /// <returns name="Version">The document version.</returns>
        public string Version
        {
            get { return FormatFileVersion(TheDocument.Database.LastSavedAsVersion); }
        }

        /// <summary>
        /// Returns the last author of the current document.
        /// </summary>
        /// <returns name="Last Saved By">The document last author.</returns>
        public string LastSavedBy
        {
            get 
            { 
                var dummy = TheDocument.Database.SummaryInfo;  // To make sure that we read a valid summary info object
                return TheDocument.Database.SummaryInfo.LastSavedBy;
            }
        }

        /// <summary>
        /// Gets the name of the current text style.
        /// </summary>
        /// <returns name="Name">The current text style's name.</returns>
        public string CurrentTextStyle
        {
            get
            {
                return Application.TryGetSystemVariable("TEXTSTYLE").ToString();
            }

        }

        /// <summary>
        /// Gets the name of the current table style.
        /// </summary>
        /// <returns name="Name">The current table style's name.</returns>
        public string CurrentTableStyle
        {
            get
            {
                return Application.TryGetSystemVariable("CTABLESTYLE").ToString();
            }
        }

        private string FormatFileVersion(DwgVersion version)
        {
            // A database that has never been saved reports Current as its last saved version, so
            // the version it was first written with is used in its place. If that is also Current,
            // the result is "Unsaved".
            if (version == DwgVersion.Current)
            {
                version = TheDocument.Database.OriginalFileSavedByVersion;
            }

            switch (version)
            {
                case DwgVersion.Current:
                    return "Unsaved";
                case DwgVersion.AC1032:
                    return "2018";
                case DwgVersion.AC1027:
                    return "2013";
                case DwgVersion.AC1024:
                    return "2010";
                case DwgVersion.AC1021:
                    return "2007";
                case DwgVersion.AC1018:
                    return "2004";
                case DwgVersion.AC1015:
                    return "2000";
                case DwgVersion.AC1014:
                    return "R14";
                // Any format not listed here maps to an empty string rather than throwing.
                default:
                    return "";
            }
        }

        /// <summary>Gets the AutoCAD index of the closest color to the specified one using
        ///     the aci color table. </summary> <param name="color">Color</param> <returns name="Index">Closest color index.</returns>
        public static int ClosestColorIndex(Color color)
        {
            // Treats the RGB channels as a point in 3D space so that colour closeness is plain
            // Euclidean distance. For example, pure red (255,0,0) against an index colour of
            // (255,0,63) gives a distance of 63.
            var sourceAcColor = new Point3d(color.Red, color.Green, color.Blue);
            double minVal = Double.MaxValue;
            // If the loop never improves on Double.MaxValue, 0 is returned, and 0 is not one of
            // the indices tried.
            int index = 0;

            // 256 is not included because it is used for ByLayer
            for (short i = 1; i < 256 ; i++)
            {
                var current = Autodesk.AutoCAD.Colors.Color.FromColorIndex(ColorMethod.ByAci, i);
                var currentAcColor = new Point3d(current.ColorValue.R, current.ColorValue.G, current.ColorValue.B);
                var distance = currentAcColor.DistanceTo(sourceAcColor);
                // The comparison is strictly less than, so when two indices are equally close the
                // lower one is kept.
                if (distance < minVal)
                {
                    minVal = distance;
                    index = i;
                }
            }

            return index;
        }

        /// <summary>
        /// All of the multileader styles available in this document.
        /// </summary>
        /// <returns name="Multileader styles">A list of multileader style names.</returns>
        public IList<string> MultileaderStyles
        {
            get
            {
                var styles = new List<string>();

                using (var acDocMgr = new DocumentContext(AcDocument))
                {
                    var dictionary = acDocMgr.Transaction.GetObject(
                        AcDocument.Database.MLeaderStyleDictionaryId, OpenMode.ForRead) as DBDictionary;

                    if (dictionary == null)
                    {
                        return styles;
                    }

                    foreach (var entry in dictionary)
                    {
                        styles.Add(entry.Key);
                    }

                    return styles;
                }
            }
        }

        /// <summary>
        /// All of the Block Table Record items in this document.
        /// </summary>
        /// <returns name="Block list">A list of blocks.</returns>
        [CanUpdatePeriodically(true)]
        public IList<Block> Blocks
        {
            get
            {
                // This throws if the wrapper was built without a document, before any context is
                // opened.
                ArgumentNullException.ThrowIfNull(TheDocument, nameof(TheDocument));
                var list = new List<Block>();

                using (var acDocMgr = new DocumentContext(TheDocument))
                {
                    var db = acDocMgr.Database;

                    if (db == null)
                    {
                        return list;
                    }

                    var trans = acDocMgr.Transaction;
                    var blkTbl = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    if (blkTbl == null)
                    {
                        return list;
                    }

                    foreach (ObjectId id in blkTbl)
                    {
                        var record = trans.GetObject(id, OpenMode.ForRead) as BlockTableRecord;
                        if (record != null)
                        {
                            // Every block table record is listed, including model space, paper
                            // space and block definitions, in table order.
                            list.Add(new Block(record));
                        }
                    }

                    return list;
                }
            }
        }

        public override string ToString()
        {
            return "Document(Name = " + Path.GetFileName(TheDocument.Name) + ")";
        }

        /// <summary>
        /// DEPRECATED.
        /// DEPRECATED instead use node Folder.
        /// DEPRECATED instead use node FileName.
        /// Gets information about the specified document--the folder and file name.
        /// </summary>
        /// <param name="document">The document. When null, the ActiveDocument will be used.</param>
        /// <returns name="folder">The folder of the document--when unsaved, this will be null.</returns>
        /// <returns name="fileName">The name of the document.</returns>
        [AcNodeObsolete("DEPRECATE_LEVEL_2_MULTI_OR", typeof(Resources.Resources), "Document.Folder", "Document.FileName")]
        [MultiReturn(new[] { "folder", "fileName" })]
        [NodeCategory("Query")]
        public static Dictionary<string, string> Detail(Document document)
        {
            if (document == null)
            {
                document = Current;
            }

            // An empty or whitespace-only folder is turned into null below, so callers get null
            // for an unsaved drawing.
            var fullName = document.AcDocument?.Name;
            var fileName = Path.GetFileName(fullName);

            var folder = Path.GetDirectoryName(fullName);
            if (string.IsNullOrWhiteSpace(folder))
            {
                folder = null;
            }

            return new Dictionary<string, string>()
            {
                { "folder", folder},
                { "fileName", fileName }
            };
        }

        /// <summary>
        /// DEPRECATED.
        /// DEPRECATED instead use Layout node.
        /// Get the current layout's PaperSpace block.  PaperSpace blocks do not currently support
        /// transformation.  Ignore the block's transform.
        /// </summary>
        /// <returns name="Block">BlockTableRecord of the current layout</returns>
        [AcNodeObsolete("DEPRECATE_LEVEL_2_SINGLE", typeof(Resources.Resources), "Layout.Block")]
        public Block PaperSpace
        {
            get
            {
                return AutoCADUtility.GetBlockByName(Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.PaperSpace, null);
            }
        }
    }
}
