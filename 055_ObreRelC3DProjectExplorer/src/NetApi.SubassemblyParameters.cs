/*
 * Reads the parameters and cross-section geometry of Civil 3D subassemblies, and writes single
 * parameter values back. The list builder turns the bool, string, long and double parameter
 * collections into CvxSubassemblyParameter records, with resolved names, display text and a mapped
 * access type. The by-key getters, the setter and the rebuild method each lock the active document
 * and open their own transaction from an ObjectId. The geometry readers take a subassembly the
 * caller already holds in a transaction and turn shapes, links and points into 2D offset/elevation
 * points. Grades, angles and directions are converted to display units on read and back on write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        #region methods

        /// <summary>
        /// Walks the four typed collections in a fixed order: bool, string, long, double. A key
        /// already in the list is skipped, so the first type to claim a key wins. For example, if a
        /// bool and a double parameter both use key "Width", only the bool entry appears. Display
        /// names and descriptions go through getSubAssemblyResourceString. Descriptions are then
        /// passed through SanitizeDescriptionValue with the layout style.
        /// </summary>
        internal static List<CvxSubassemblyParameter> GetSubassemblyParameters(Transaction ts, Subassembly c3dSubassembly, LayoutStyle lStyle)
        {
            // Result list. It is also the lookup used for de-duplication, so entries must be added
            // as each parameter is processed.
            var subassemblyParameters = new List<CvxSubassemblyParameter>();
            foreach (var param in c3dSubassembly.ParamsBool)
            {
                // True when no earlier entry has this key. The == comparison is ordinal and
                // case-sensitive, so "width" and "Width" count as different keys.
                if (subassemblyParameters.Where(x => x.Key == param.Key).ToList().Count <= 0)
                {
                    string displayName = getSubAssemblyResourceString(ts, c3dSubassembly, param.DisplayName);
                    string desc = getSubAssemblyResourceString(ts, c3dSubassembly, param.Description);
                    subassemblyParameters.Add(new(CvxSubAssemblyParameterType.Bool)
                    {
                        DisplayName = displayName,
                        Description = SanitizeDescriptionValue(desc, lStyle),
                        Key = param.Key,
                        Access = ConvertParamAccessType(param.Access),
                        DisplayValue = param.Value.ToString(),
                        IsReadOnly = param.IsReadOnly,
                        DisplayOrder = param.DisplayOrder,
                        TypeInfo = (int)param.TypeInfo
                    });
                }
            }

            foreach (var param in c3dSubassembly.ParamsString)
            {
                // The "Version" string parameter is left out whatever its casing ("version" and
                // "VERSION" are also dropped). It is also subject to the same first-key-wins check
                // as the other types.
                if (string.Compare(param.Key, "Version", StringComparison.InvariantCultureIgnoreCase) != 0
                    && subassemblyParameters.Where(x => x.Key == param.Key).ToList().Count <= 0)
                {
                    string displayName = getSubAssemblyResourceString(ts, c3dSubassembly, param.DisplayName);
                    string desc = getSubAssemblyResourceString(ts, c3dSubassembly, param.Description);

                    subassemblyParameters.Add(new(CvxSubAssemblyParameterType.String)
                    {
                        DisplayName = displayName,
                        Description = SanitizeDescriptionValue(desc, lStyle),
                        Key = param.Key,
                        Access = ConvertParamAccessType(param.Access),
                        DisplayValue = param.Value.ToString(),
                        IsReadOnly = param.IsReadOnly,
                        DisplayOrder = param.DisplayOrder,
                    });
                }
            }

            foreach (var param in c3dSubassembly.ParamsLong)
            {
                if (subassemblyParameters.Where(x => x.Key == param.Key).ToList().Count <= 0)
                {
                    string displayName = getSubAssemblyResourceString(ts, c3dSubassembly, param.DisplayName);
                    string desc = getSubAssemblyResourceString(ts, c3dSubassembly, param.Description);
                    string strVal = param.Value.ToString();

                    // Builds a value-to-label map from the parameter's enum entries. A long
                    // parameter with no enum entries yields an empty map and keeps its numeric
                    // text.
                    var longParamEnumDic = GetSubassemblyLongParamEnumListByKey(ts, c3dSubassembly, param);
                    // Replaces the number with its resolved enum label only when the current value
                    // is one of the listed values. For example, entries {0:"Left", 1:"Right"} with
                    // value 1 display "Right", and value 5 stays "5".
                    if (longParamEnumDic.Count > 0 && longParamEnumDic.ContainsKey(param.Value))
                    {
                        strVal = longParamEnumDic[param.Value];
                    }

                    subassemblyParameters.Add(new(CvxSubAssemblyParameterType.Long)
                    {
                        DisplayName = displayName,
                        Description = SanitizeDescriptionValue(desc, lStyle),
                        Key = param.Key,
                        Access = ConvertParamAccessType(param.Access),
                        DisplayValue = strVal,
                        IsReadOnly = param.IsReadOnly,
                        DisplayOrder = param.DisplayOrder,
                        TypeInfo = (int)param.TypeInfo,
                        EnumCount = param.EnumCount()
                    });
                }
            }

            foreach (var param in c3dSubassembly.ParamsDouble)
            {
                if (subassemblyParameters.Where(x => x.Key == param.Key).ToList().Count <= 0)
                {
                    string displayName = getSubAssemblyResourceString(ts, c3dSubassembly, param.DisplayName);
                    string desc = getSubAssemblyResourceString(ts, c3dSubassembly, param.Description);
                    string displayValue;
                    // Picks the display text by the double's type info, so the same raw number is
                    // shown differently depending on what it measures.
                    switch (param.TypeInfo)
                    {
                        case TypeInfoDouble.Distance:
                        case TypeInfoDouble.Distance3d:
                            // Distances use the layout style's world format string with invariant
                            // culture, so the decimal separator does not follow the machine
                            // locale. Unlisted type infos fall to the same format in the default
                            // branch.
                            displayValue = param.Value.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        case TypeInfoDouble.Angle:
                        case TypeInfoDouble.LocalAngle:
                            displayValue = param.Value.ConvertLocalAngleInRadiansToFormattedString(lStyle);
                            break;
                        case TypeInfoDouble.Direction:
                        case TypeInfoDouble.GeoDirection:
                            displayValue = param.Value.ConvertBearingInRadiansToFormattedString(lStyle, false);
                            break;
                        case TypeInfoDouble.Grade:
                            // The stored grade is divided by 100 before formatting. For example, a
                            // stored 2.0 is passed on as 0.02. SetSubassemblyParameterByKey
                            // multiplies by 100 to reverse this.
                            displayValue = ((param.Value) / 100).ConvertGradeToFormattedString(lStyle);
                            break;
                        case TypeInfoDouble.Station:
                        case TypeInfoDouble.StationFactored:
                        case TypeInfoDouble.StationLinear:
                            // All three station kinds share the layout style's station format,
                            // again with invariant culture.
                            displayValue = param.Value.ToString(lStyle.StrStationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        default:
                            displayValue = param.Value.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                    }

                    subassemblyParameters.Add(new(CvxSubAssemblyParameterType.Double)
                    {
                        DisplayName = displayName,
                        Description = SanitizeDescriptionValue(desc, lStyle),
                        Key = param.Key,
                        Access = ConvertParamAccessType(param.Access),
                        DisplayValue = displayValue,
                        IsReadOnly = param.IsReadOnly,
                        DisplayOrder = param.DisplayOrder,
                        TypeInfo = (int)param.TypeInfo,
                    });
                }
            }

            return subassemblyParameters;
        }

        /// <summary>
        /// Maps the Civil 3D access enum one-to-one onto the project's own enum. None, and any
        /// value not listed, become CvxParamAccessType.None.
        /// </summary>
        private static CvxParamAccessType ConvertParamAccessType(ParamAccessType accessType)
        {
            switch (accessType)
            {
                case ParamAccessType.Input:
                    return CvxParamAccessType.Input;
                case ParamAccessType.Output:
                    return CvxParamAccessType.Output;
                case ParamAccessType.InputAndOutput:
                    return CvxParamAccessType.InputAndOutput;
                case ParamAccessType.None:
                default:
                    return CvxParamAccessType.None;
            }

        }

        /// <summary>
        /// Returns the long parameter's raw value, with no enum label lookup. It returns -1 when
        /// the id does not resolve to a Subassembly. The transaction is never committed, so
        /// disposing it discards the open.
        /// </summary>
        internal static int GetSubassemblyLongParamValueByKey(ObjectId subassemblyId, string paramKey)
        {
            int retVal = -1;
            var doc = AcApp.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            using (var ts = doc.Database.TransactionManager.StartTransaction())
            using (var c3dSubassembly = ts.GetObject(subassemblyId, OpenMode.ForWrite) as Subassembly)
            {
                if (c3dSubassembly != null)
                {
                    retVal = c3dSubassembly.ParamsLong[paramKey].Value;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Convenience overload for callers holding only an ObjectId. It locks the active document,
        /// opens the subassembly and delegates to the transaction-based overload below. It returns
        /// an empty map when the id is not a Subassembly.
        /// </summary>
        internal static Dictionary<int, string> GetSubassemblyLongParamEnumListByKey(ObjectId subAssemblyId, string paramKey)
        {
            var retDic = new Dictionary<int, string>();
            var doc = AcApp.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            using (var ts = doc.Database.TransactionManager.StartTransaction())
            using (var c3dSubassembly = ts.GetObject(subAssemblyId, OpenMode.ForWrite) as Subassembly)
            {
                if (c3dSubassembly != null)
                {
                    retDic = GetSubassemblyLongParamEnumListByKey(ts, c3dSubassembly, c3dSubassembly.ParamsLong[paramKey]);
                }
            }

            return retDic;
        }

        /// <summary>
        /// Enumerates the parameter's enum entries by index, from 0 to EnumCount() - 1, and keys
        /// each resolved display label by its integer value. It uses the caller's transaction and
        /// does no locking of its own.
        /// </summary>
        internal static Dictionary<int, string> GetSubassemblyLongParamEnumListByKey(Transaction ts, Subassembly c3dSubassembly, ParamLong param)
        {
            var retDic = new Dictionary<int, string>();
            uint numEnums = param.EnumCount();
            for (uint enumIdx = 0; enumIdx < numEnums; enumIdx++)
            {
                string enumName = string.Empty;
                string enumDisplayName = string.Empty;
                int oldValue = 0;
                // GetEnumData fills the name, display name and value through ref arguments. The
                // display name is the one resolved through the subassembly resources, and the name
                // is not used.
                param.GetEnumData(enumIdx, ref enumName, ref enumDisplayName, ref oldValue);
                string resolvedLongParamDisplayName = getSubAssemblyResourceString(ts, c3dSubassembly, enumDisplayName);
                // Keyed by value, so two entries sharing one value would make Dictionary.Add
                // throw.
                retDic.Add(oldValue, resolvedLongParamDisplayName);
            }

            return retDic;
        }

        /// <summary>
        /// Returns the value in the units a user edits, not the stored units. The conversion is
        /// chosen by the caller's typeInfo argument rather than by the parameter's own TypeInfo. It
        /// returns 0 when the id is not a Subassembly.
        /// </summary>
        internal static double GetSubassemblyDoubleParamValueByKey(ObjectId subassemblyId, string paramKey, TypeInfoDouble typeInfo, LayoutStyle lStyle)
        {
            double retVal = 0;
            var doc = AcApp.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            using (var ts = doc.Database.TransactionManager.StartTransaction())
            using (var c3dSubassembly = ts.GetObject(subassemblyId, OpenMode.ForWrite) as Subassembly)
            {
                if (c3dSubassembly != null)
                {
                    var paramDouble = c3dSubassembly.ParamsDouble[paramKey];
                    // Mirrors the display switch in GetSubassemblyParameters, but yields numbers
                    // instead of formatted strings. Stations and unlisted types come back
                    // unchanged.
                    switch (typeInfo)
                    {
                        case TypeInfoDouble.LocalAngle:
                        case TypeInfoDouble.Angle:
                            retVal = paramDouble.Value.ConvertLocalAngleInRadiansToDisplayedValue(lStyle);
                            break;
                        case TypeInfoDouble.GeoDirection:
                        case TypeInfoDouble.Direction:
                            retVal = paramDouble.Value.ConvertBearingInRadiansToDisplayedValue(lStyle, false);
                            break;
                        case TypeInfoDouble.Grade:
                            // For example, a stored grade of 2.0 returns 0.02, matching what the
                            // display text was formatted from.
                            retVal = (paramDouble.Value) / 100;
                            break;
                        case TypeInfoDouble.Station:
                        case TypeInfoDouble.StationFactored:
                        case TypeInfoDouble.StationLinear:
                            retVal = paramDouble.Value;
                            break;
                        default:
                            retVal = paramDouble.Value;
                            break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the string parameter's stored value, or an empty string when the id is not a
        /// Subassembly.
        /// </summary>
        internal static string GetSubassemblyStringParamValueByKey(ObjectId subAssemblyId, string paramKey)
        {
            string retVal = string.Empty;
            var doc = AcApp.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            using (var ts = doc.Database.TransactionManager.StartTransaction())
            using (var c3dSubassembly = ts.GetObject(subAssemblyId, OpenMode.ForWrite) as Subassembly)
            {
                if (c3dSubassembly != null)
                {
                    retVal = c3dSubassembly.ParamsString[paramKey].Value;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes one parameter, chosen by paramType. Only the value argument matching that type is
        /// used, and the others are ignored.
        /// </summary>
        internal static void SetSubassemblyParameterByKey(ObjectId subAssemblyId, CvxSubAssemblyParameterType paramType,
                    string paramKey, string stringValue, long longValue, double doubleValue, bool bolValue, LayoutStyle lStyle)
        {
            var doc = AcApp.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            using (var ts = doc.Database.TransactionManager.StartTransaction())
            using (var c3dSubassembly = ts.GetObject(subAssemblyId, OpenMode.ForWrite) as Subassembly)
            {
                // The transaction is committed only inside this branch. If the id is not a
                // Subassembly, nothing is written and disposing the transaction discards it.
                if (c3dSubassembly != null)
                {
                    if (paramType == CvxSubAssemblyParameterType.String)
                    {
                        c3dSubassembly.ParamsString[paramKey].Value = stringValue;
                    }

                    if (paramType == CvxSubAssemblyParameterType.Long)
                    {
                        // The long argument is narrowed to int, because the parameter holds an int
                        // value.
                        c3dSubassembly.ParamsLong[paramKey].Value = (int)longValue;
                    }

                    if (paramType == CvxSubAssemblyParameterType.Double)
                    {
                        var paramDouble = c3dSubassembly.ParamsDouble[paramKey];
                        // Unlike the getter, the conversion is chosen by the parameter's own
                        // TypeInfo. The incoming value is treated as display units and converted
                        // back to stored units.
                        switch (paramDouble.TypeInfo)
                        {
                            case TypeInfoDouble.LocalAngle:
                            case TypeInfoDouble.Angle:
                                paramDouble.Value = doubleValue.ConvertLocalAngleInDisplayUnitsToRadians(lStyle);
                                break;
                            case TypeInfoDouble.GeoDirection:
                            case TypeInfoDouble.Direction:
                                paramDouble.Value = doubleValue.ConvertBearingInDisplayUnitsToRadians(lStyle, false);
                                break;
                            case TypeInfoDouble.Grade:
                                // Inverse of the read-side division. For example, an entered 0.02
                                // is stored as 2.0.
                                paramDouble.Value = (doubleValue) * 100;
                                break;
                            case TypeInfoDouble.Station:
                            case TypeInfoDouble.StationFactored:
                            case TypeInfoDouble.StationLinear:
                                paramDouble.Value = doubleValue;
                                break;
                            default:
                                paramDouble.Value = doubleValue;
                                break;
                        }
                    }

                    if (paramType == CvxSubAssemblyParameterType.Bool)
                    {
                        c3dSubassembly.ParamsBool[paramKey].Value = bolValue;
                    }

                    //commit the changes
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Runs all the listed subassemblies in one transaction and returns the ids that were
        /// actually run. This can be a subset of the input, or empty.
        /// </summary>
        internal static List<ObjectId> RebuildSubassembliesByIds(List<ObjectId> oIds)
        {
            var retIds = new List<ObjectId>();
            // Returns at once, with an empty list, when no document is open, so nothing is locked
            // or opened.
            if (AcApp.DocumentManager.Count == 0
                || AcApp.DocumentManager.MdiActiveDocument == null)
            {
                return retIds;
            }

            var doc = AcApp.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            using (var ts = doc.Database.TransactionManager.StartTransaction())
            {
                foreach (var oid in oIds)
                {
                    // Ids that fail IsValidObjectId are skipped without being opened.
                    if (IsValidObjectId(oid))
                    {
                        using (var c3dSubassembly = ts.GetObject(oid, OpenMode.ForWrite) as Subassembly)
                        {
                            // Only subassemblies that are both in Dynamic generate mode and
                            // Healthy are rerun. Any other subassembly is left untouched and is
                            // not reported back.
                            if (c3dSubassembly != null && c3dSubassembly.GeometryGenerator.GeometryGenerateMode == SubassemblyGeometryGenerateMode.Dynamic
                                && c3dSubassembly.Status == SubassemblyStatus.Healthy)
                            {
                                c3dSubassembly.Run();
                                retIds.Add(oid);
                            }
                        }
                    }
                }

                // A single commit after the loop stores every rerun together.
                ts.Commit();
            }

            return retIds;
        }

        /// <summary>
        /// Builds one closed outline per shape by chaining the points of all its links in order.
        /// Any NaN coordinate discards the whole shape, not just that point.
        /// </summary>
        internal static Point2dCollection[] GetSubassemblyShapes(Subassembly c3dSubassembly)
        {
            var shapes = new List<Point2dCollection>();
            c3dSubassembly.UpgradeOpen();
            // Each shape starts with a fresh point list and validity flag, so one invalid shape
            // does not affect the others.
            foreach (Shape shape in c3dSubassembly.Shapes)
            {
                bool isValid = true;
                var shapePoints = new Point2dCollection();
                foreach (Link link in shape.Links)
                {
                    if (!isValid)
                    {
                        break;
                    }

                    foreach (Autodesk.Civil.DatabaseServices.Point point in link.Points)
                    {
                        // Offset is used as X and Elevation as Y. A NaN in either stops the inner
                        // loop, and the isValid check at the top of the outer loop then stops the
                        // link loop too.
                        if (double.IsNaN(point.Offset) || double.IsNaN(point.Elevation))
                        {
                            isValid = false; //we exit out of loops since we are hitting invalid shape points
                            break;
                        }

                        var pt = new Point2d(point.Offset, point.Elevation);
                        bool isExisting = false;
                        // Compares the new point against every point kept so far, not just the
                        // first one, within a tolerance of 0.00001. For example, links A-B, B-C
                        // and C-A collapse to A, B, C.
                        foreach (var p in shapePoints)
                        {
                            if (p.GetDistanceTo(pt) < 0.00001)//handle case of first and last points overlapping
                            {
                                isExisting = true;
                                break;
                            }
                        }

                        if (!isExisting)
                        {
                            shapePoints.Add(pt);
                        }
                    }
                }
                // After de-duplication, a shape needs at least three distinct points to enclose an
                // area. Shapes with fewer are dropped.
                if (isValid && shapePoints.Count > 2) //minimum for an area is 3 points
                {
                    shapes.Add(shapePoints);
                }
            }
            return shapes.ToArray();
        }

        /// <summary>
        /// Returns one polyline per link, in point order. Unlike shapes, points are not
        /// de-duplicated, and each link is judged on its own.
        /// </summary>
        internal static Point2dCollection[] GetSubassemblyLinks(Subassembly c3dSubassembly)
        {
            var subAssemblyLinks = new List<Point2dCollection>();
            c3dSubassembly.UpgradeOpen();
            foreach (Link link in c3dSubassembly.Links)
            {
                bool isValid = true;
                var linkPoints = new Point2dCollection();
                // A NaN offset or elevation invalidates only the current link.
                foreach (Autodesk.Civil.DatabaseServices.Point point in link.Points)
                {
                    if (double.IsNaN(point.Offset) || double.IsNaN(point.Elevation))
                    {
                        isValid = false; //we exit out of loops since we are hitting invalid shape points
                        break;
                    }

                    var pt = new Point2d(point.Offset, point.Elevation);
                    linkPoints.Add(pt);
                }
                // A link with fewer than two valid points is dropped. So is any link that hit a
                // NaN, even if it had two good points before it.
                if (isValid && linkPoints.Count > 1) //minimum for a link is 2 points
                {
                    subAssemblyLinks.Add(linkPoints);
                }
            }
            return subAssemblyLinks.ToArray();
        }

        /// <summary>
        /// Collects every subassembly point as an offset/elevation pair in one flat collection.
        /// </summary>
        internal static Point2dCollection GetSubassemblyPoints(Subassembly c3dSubassembly)
        {
            var points = new Point2dCollection();
            c3dSubassembly.UpgradeOpen();
            foreach (Autodesk.Civil.DatabaseServices.Point pe in c3dSubassembly.Points)
            {
                // NaN points are skipped one by one, unlike in shapes and links, where a single
                // NaN rejects the whole item.
                if (!double.IsNaN(pe.Offset) && !double.IsNaN(pe.Elevation))
                {
                    var pt = new Point2d(pe.Offset, pe.Elevation);
                    points.Add(pt);
                }
            }

            return points;
        }

        #endregion
    }
}
