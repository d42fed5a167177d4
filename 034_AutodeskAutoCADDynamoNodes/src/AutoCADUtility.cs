/*
 * Static helpers that connect the AutoCAD drawing database with Dynamo nodes. Lookups of blocks,
 * layers, text styles and multileader styles open tables through a DocumentContext's transaction.
 * GetModelSpaceId and EnsureLayer use a context the caller supplies, while the other lookups
 * create and dispose their own. Entities are wrapped as Dynamo objects through registered
 * descriptors, with a generic wrapper as the fallback. The rest converts units and SAT file scale,
 * applies the ValueOperators strings in FilterByValueOperator, and thins near-duplicate points
 * with a tolerance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.AutoCAD.Geometry;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DSCore;
using DynamoConversions;
using DynamoServices;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;
using Plane = Autodesk.DesignScript.Geometry.Plane;
using Point = Autodesk.DesignScript.Geometry.Point;

// ReSharper disable CheckNamespace
namespace Autodesk.AutoCAD.DynamoNodes
{
    [IsVisibleInDynamoLibrary(false)]
    public static class AutoCADUtility
    {
        /// <summary>
        /// Operator strings accepted by FilterByValueOperator. Matching there uses ordinal ==, so
        /// spelling and case must be exact, and "contains" does not match.
        /// </summary>
        public static class ValueOperators
        {
            public static readonly string Equal = "=";

            public static readonly string GreaterThan = ">";

            public static readonly string GreaterThanOrEqual = ">=";

            public static readonly string LessThan = "<";

            public static readonly string LessThanOrEqual = "<=";

            public static readonly string Contains = "Contains";
        }

        /// <summary>
        /// Names of horizontal text alignment modes, exposed as plain strings.
        /// </summary>
        public static class HorizontalModes
        {
            public static readonly string Left = "Left";

            public static readonly string Center = "Center";

            public static readonly string Right = "Right";

            public static readonly string Align = "Align";

            public static readonly string Middle = "Middle";

            public static readonly string Fit = "Fit";
        }

        /// <summary>
        /// Names of vertical text alignment modes. Middle also appears in HorizontalModes with the
        /// same text.
        /// </summary>
        public static class VerticalModes
        {
            public static readonly string Bottom = "Bottom";

            public static readonly string Middle = "Middle";

            public static readonly string Top = "Top";
        }

        /// <summary>
        /// Runs inside the caller's open transaction, which must already exist. Returns
        /// ObjectId.Null when the block table cannot be opened as a BlockTable.
        /// </summary>
        public static ObjectId GetModelSpaceId(DocumentContext ctx)
        {
            // This code checks the validity of passed object first.
            if (ctx.Transaction.GetObject(ctx.Database.BlockTableId, OpenMode.ForRead) is not BlockTable bt)
                return ObjectId.Null;
            return bt[BlockTableRecord.ModelSpace];
        }

        /// <summary>
        /// Does nothing if the layer table cannot be opened or already holds the name. Otherwise
        /// the new record gets default properties apart from its name.
        /// </summary>
        public static void EnsureLayer(DocumentContext ctx, string layer)
        {
            if (ctx.Transaction.GetObject(ctx.Document.Database.LayerTableId, OpenMode.ForRead) is not LayerTable lt ||
                lt.Has(layer)) return;
            // The table was opened for read, so it must be upgraded to write before Add and is
            // downgraded again afterwards.
            lt.UpgradeOpen();
            var newLayer = new LayerTableRecord { Name = layer };
            lt.Add(newLayer);
            lt.DowngradeOpen();
            // Registers the record with the caller's transaction after it has joined the table, so
            // it is committed or rolled back together with the rest of that transaction.
            ctx.Transaction.AddNewlyCreatedDBObject(newLayer, true);
        }

        public static void PrintMessage(string message)
        {
            // Writes on a new line in the startup document's command line. With no startup
            // document or editor, the message is dropped.
            DocumentContext.StartupDocument?.Editor?.WriteMessage(Environment.NewLine + message);
        }

        public static Block? GetBlockByName(string name)
        {
            return GetBlockByName(name, null);
        }

        /// <summary>
        /// Opens its own context and returns null when the database, the transaction or the block
        /// table is missing, or when the name is not in the table. Otherwise the record is wrapped
        /// in a Block.
        /// </summary>
        public static Block? GetBlockByName(string name, Autodesk.AutoCAD.ApplicationServices.Document acdocument)
        {
            using var ctx = new DocumentContext(acdocument);
            {
                // This code checks the validity of passed object first.
                if (ctx.Database is not { } database)
                    return null;

                if (ctx.Transaction is not { } transaction)
                    return null;

                if (transaction.GetObject(database.BlockTableId, OpenMode.ForRead) is not Autodesk.AutoCAD.DatabaseServices.BlockTable bt)
                    return null;

                if (!bt.Has(name)) return null;

                var idBtr = bt[name];
                var btr = transaction.GetObject(idBtr, OpenMode.ForRead) as BlockTableRecord;

                return btr != null ? new Block(btr) : null;
            }
        }

        /// <summary>
        /// Defaults to the current document and opens the object for read in a new context. Any
        /// exception thrown by GetObject gives null rather than propagating.
        /// </summary>
        public static DBObject GetAutoCADObjectById(this ObjectId oId, Document document = null)
        {
            document ??= Document.Current;
            using var ctx = new DocumentContext(document.AcDocument);
            if (ctx.Database is { })
            {
                var transaction = ctx.Transaction;
                try
                {
                    return transaction.GetObject(oId, OpenMode.ForRead);
                }
                catch
                {
                    return null;
                }
            }

            return null;
        }

        public static Block? GetCtxModelSpace()
        {
            return GetBlockByName(BlockTableRecord.ModelSpace, null);
        }

        /// <summary>
        /// Resolves the database's current layer id (Clayer) to its name. Returns an empty string
        /// when there is no database or the id does not open as a LayerTableRecord.
        /// </summary>
        public static string GetCtxCurrentLayer()
        {
            using var ctx = new DocumentContext();
            var position = ctx.Database?.Clayer ?? ObjectId.Null;
            if (!position.IsNull)
            {
                if (ctx.Transaction.GetObject(position, OpenMode.ForRead) is LayerTableRecord layer)
                    return layer.Name;
            }

            return string.Empty;
        }

        /// <summary>
        /// Descriptors for the entity's id are tried in order, and the first that yields an Object
        /// wins. An entity with a null id, such as one not yet added to a database, skips them and
        /// gets the generic wrapper.
        /// </summary>
        public static Object CreateDynamoObject(this Entity entity, bool dynamoOwned = false)
        {
            // Check if entity has a valid ID
            if (!entity.Id.IsNull)
            {
                // Retrieve descriptors for the entity
                var descriptors = ObjectDescriptors.GetDescriptorsById(entity.Id);

                // Iterate through each descriptor
                foreach (var descriptor in descriptors)
                {
                    // Attempt to create a Dynamo object from the entity using the descriptor
                    if (descriptor.DynamoCreator(entity, dynamoOwned) is Object dynamoObj)
                    {
                        // Successfully created the Dynamo object
                        return dynamoObj;
                    }
                }
            }
            // Fallback to generic Dynamo object creation
            return Object.InternalMakeObject(entity, dynamoOwned);
        }

        /// <summary>
        /// Converts a CoordinateSystem to a Matrix
        /// </summary>
        /// <param name="coordinateSystem">Coordinate System to convert to a Matrix</param>
        [Obsolete("This method is obsolete. Please use the ToAc() extension method instead.")]
        public static Matrix3d CooridnateSystemToMatrix(CoordinateSystem coordinateSystem)
        {
            // Delegates to MatrixExtensions.ToAc, which rebuilds the axes when they do not form a
            // scaled orthogonal matrix.
            return coordinateSystem.ToAc();
        }

        /// <summary>
        /// Converts a Matrix to a Coordinate System
        /// </summary>
        /// <param name="matrix"> Matrix to convert to a Dynamo Coordinate System  </param>
        [Obsolete("This method is obsolete. Please use the ToDyn() extension method instead.")]
        public static CoordinateSystem MatrixToCoordinateSystem(Matrix3d matrix)
        {
            // Delegates to CoordinateSystemExtensions.ToDyn.
            return matrix.ToDyn();
        }

        [SupressImportIntoVM]
        public static ConversionUnit ConvertUnitToDynamo(UnitsValue unit)
        {
            // Any unit not in unitConversion falls back to Meters.
            if (unitConversion.ContainsKey(unit))
            {
                return unitConversion[unit];
            }

            return ConversionUnit.Meters;
        }

        /// <summary>
        /// Fetches conversion value from satfile
        /// </summary>
        /// <param name="satfile"> file containing the data needed to find the conversion value </param>
        public static double GetConverionFactor(string satfile)
        {
            // Reads the third line of the file and takes its first space-separated token as an
            // invariant-culture number, returning 1000 divided by it. A token of 1 gives 1000, and
            // 25.4 gives about 39.37.
            try
            {
                using StreamReader sr = new StreamReader(satfile);
                //Extracting the first three lines
                var _ = sr.ReadLine(); // First line is not required
                _ = sr.ReadLine(); // Seconds line is not required
                // A file with fewer than three lines gives null here. A zero or negative value
                // falls through to 1.0.
                string line = sr.ReadLine();
                if (!string.IsNullOrEmpty(line))
                {
                    var chopped = line.Split(' ');
                    if (chopped is { Length: > 0 } && Convert.ToDouble(chopped[0], CultureInfo.InvariantCulture) > 0)
                    {
                        return 1000.0 / Convert.ToDouble(chopped[0], CultureInfo.InvariantCulture);
                    }
                }

                //We didn't get a resolution value, or we got an invalid one.
                return 1.0;

            }
            catch
            {
                // Any failure, including a missing file or a token that does not parse as a
                // number, becomes one generic exception, and the original exception is not kept.
                throw new Exception(Resources.Resources.EXCEPTION_MESSAGE_SAT_FILE_INVALID);
            }
        }

        /// <summary>
        /// Gets the text style table record of the given name.
        /// </summary>
        /// <param name="name">Name of the text style to get.</param>
        /// <exception cref="System.ArgumentNullException">Is thrown when argument <paramref name="name"/> is null.</exception>
        /// <exception cref="System.ArgumentException">Is thrown when argument <paramref name="name"/> is not found within the text style table.</exception>
        internal static TextStyleTableRecord GetTextStyleTableRecord(string name)
        {
            // Whitespace-only names also throw ArgumentNullException, not ArgumentException.
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException(nameof(name));

            using var ctx = new DocumentContext();
            // A name not in the table and a table or record that cannot be opened both end in the
            // same ArgumentException.
            if (ctx.Transaction.GetObject(ctx.Database.TextStyleTableId, OpenMode.ForRead) is TextStyleTable tst)
            {
                if (!tst.Has(name))
                    throw new ArgumentException(string.Format(Resources.Resources.EXCEPTION_STYLE_NOT_FOUND, name));

                if (ctx.Transaction.GetObject(tst[name], OpenMode.ForRead) is TextStyleTableRecord tstr)
                    return tstr;
            }

            throw new ArgumentException(string.Format(Resources.Resources.EXCEPTION_STYLE_NOT_FOUND, name));
        }

        /// <summary>
        /// Gets the multileader style tabler record id of the given name.
        /// </summary>
        /// <param name="name">Name of the multileader style to get.</param>
        internal static ObjectId GetMLeaderTableRecordId(string name)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));
            // A missing style name, checked case-insensitively against the current document's
            // list, only logs a warning. The dictionary lookup below still runs with that name.
            if (!Document.Current.MultileaderStyles.Contains(name, StringComparer.CurrentCultureIgnoreCase))
                LogWarningMessageEvents.OnLogWarningMessage(
                    string.Format(Resources.Resources.EXCEPTION_STYLE_NOT_FOUND, name));

            using var ctx = new DocumentContext(Document.Current.AcDocument);
            // ObjectId.Null comes back only when the multileader style dictionary cannot be
            // opened.
            if (ctx.Transaction.GetObject(ctx.Database.MLeaderStyleDictionaryId, OpenMode.ForRead) is DBDictionary dic)
                return dic.GetAt(name);

            return ObjectId.Null;
        }

        /// <summary>
        /// Filter value against the reference value using value operator.
        /// Valid value operators are: =, >, >=, <, <=, Contains(for strings)
        /// </summary>
        public static bool FilterByValueOperator(object value, object referenceValue, string valueOperator)
        {
            // valueMatched stays true unless the operator has no meaning for the input types, and
            // in that case an ArgumentException is thrown at the end. Examples: (5, 3.0, ">")
            // gives true and ("abc", "b", "Contains") gives true. (true, false, ">") throws, and
            // (5, "5", "=") throws because the types are mixed.
            bool valueMatched = true;

            // bool input
            if (value is bool && referenceValue is bool)
            {
                // Booleans support only equality; any other operator throws below.
                if (valueOperator == ValueOperators.Equal)
                    return value.Equals(referenceValue);

                valueMatched = false;
            }
            // numeric input
            else if (!(value is bool) && !(referenceValue is bool)
                && value.GetType().IsPrimitive && referenceValue.GetType().IsPrimitive)
            {
                // Any two non-bool primitive values, such as an int and a double, are compared as
                // doubles.
                double dValue = Convert.ToDouble(value);
                double dReferenceValue = Convert.ToDouble(referenceValue);

                if (valueOperator == ValueOperators.Equal)
                    return dValue.Equals(dReferenceValue);

                if (valueOperator == ValueOperators.GreaterThan)
                    return DSCore.Compare.GreaterThan(dValue, dReferenceValue);

                if (valueOperator == ValueOperators.GreaterThanOrEqual)
                    return DSCore.Compare.GreaterThanOrEqual(dValue, dReferenceValue);

                if (valueOperator == ValueOperators.LessThan)
                    return DSCore.Compare.LessThan(dValue, dReferenceValue);

                if (valueOperator == ValueOperators.LessThanOrEqual)
                    return DSCore.Compare.LessThanOrEqual(dValue, dReferenceValue);

                // Contains has no numeric meaning and throws below. An unrecognized operator
                // instead leaves valueMatched true, and the method returns false.
                if (valueOperator == ValueOperators.Contains)
                    valueMatched = false;

            }
            // string input
            else if (value is string && referenceValue is string)
            {
                string stringValue = value as string;
                string stringRefValue = referenceValue as string;

                if (valueOperator == ValueOperators.Equal)
                    return stringValue == stringRefValue;

                if (valueOperator == ValueOperators.GreaterThan
                  || valueOperator == ValueOperators.GreaterThanOrEqual
                  || valueOperator == ValueOperators.LessThan
                  || valueOperator == ValueOperators.LessThanOrEqual)
                {
                    valueMatched = false;
                }
                else if (valueOperator == ValueOperators.Contains)
                {
                    // Ordinal, case-sensitive substring test.
                    return stringValue.Contains(stringRefValue);
                }
                else
                {
                    // Unknown operators on strings throw, unlike in the numeric branch.
                    valueMatched = false;
                }
            }
            else
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_INVALID_VALUE_OPERATOR_BETWEEN_INVALID_INPUT_TYPES);
            }

            if (!valueMatched)
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_VALUE_OPERATOR_MISMATCH_WITH_VALUE_TYPE);
            }

            // Reached only by numeric input with an operator that is not one of the ValueOperators
            // strings.
            return false;
        }

        /// <summary>
        /// Checks if two Points are nearly identical.
        /// </summary>
        private static bool DuplicatePoints(Autodesk.DesignScript.Geometry.Point p1, Autodesk.DesignScript.Geometry.Point p2, double tolerance)
        {
            // Each coordinate is compared separately by Utilities.Aeq with the same tolerance, so
            // this is a per-axis test and not a distance test.
            return Utilities.Aeq(p1.X, p2.X, tolerance) && Utilities.Aeq(p1.Y, p2.Y, tolerance) && Utilities.Aeq(p1.Z, p2.Z, tolerance);
        }

        /// <summary>
        /// Returns new Point copies, never the input objects. The first point is always kept. Each
        /// later point is dropped when it matches its predecessor in the input list, not the last
        /// kept point, so a run of small steps that are each within tolerance is dropped entirely.
        /// </summary>
        public static IList<Autodesk.DesignScript.Geometry.Point> RemoveDuplicationPoints(IList<Autodesk.DesignScript.Geometry.Point> points, double tolerance = 0.001)
        {
            //Dyanmo's geometry lib will respond to equality with tolerance 1.0-16, which is too high a resolution for many ACAD ops. Use of this function
            //is only recommended when node confidence is solid.
            IList<Autodesk.DesignScript.Geometry.Point> ptDecreases = new List<Autodesk.DesignScript.Geometry.Point>();

            var firstPt = points.FirstOrDefault();
            var lastPt = points.LastOrDefault();

            // Add the first point
            ptDecreases.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(firstPt.X, firstPt.Y, firstPt.Z));

            // When the last point matches the first, as in a closed loop, it is left out. For A,
            // B, C, A' with A' matching A, count is 3 and the loop visits only B and C.
            var count = DuplicatePoints(firstPt, lastPt, tolerance) ? points.Count - 1 : points.Count;
            for (int ii = 1; ii < count; ii++)
            {
                var second = points[ii];
                var first = points[ii - 1];
                if (!DuplicatePoints(second, first, tolerance))
                {
                    ptDecreases.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(second.X, second.Y, second.Z));
                }
            }
            return ptDecreases;
        }

        /// <summary>
        /// Six linear AutoCAD units that have a direct Dynamo counterpart; read by
        /// ConvertUnitToDynamo.
        /// </summary>
        static Dictionary<UnitsValue, ConversionUnit> unitConversion = new Dictionary<UnitsValue, ConversionUnit>()
        {
            { UnitsValue.Inches,ConversionUnit.Inches },
            { UnitsValue.Feet,ConversionUnit.Feet },
            { UnitsValue.Millimeters,ConversionUnit.Millimeters },
            { UnitsValue.Centimeters,ConversionUnit.Centimeters },
            { UnitsValue.Decimeters,ConversionUnit.Decimeters },
            { UnitsValue.Meters,ConversionUnit.Meters }
        };
    }
}
