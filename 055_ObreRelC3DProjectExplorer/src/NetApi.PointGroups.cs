/*
 * Reads Civil 3D point groups, cogo points, structure rule set styles and parts lists from the
 * active document into plain lists and string arrays for display. It also selects the points of
 * chosen groups and writes point group descriptions back. Most readers take the caller's
 * Transaction and open objects for read. The select and description setters lock the active
 * document and run their own transaction, and the setters commit only when at least one write
 * succeeded. Cogo point rows resolve style names through ObjectId-to-name dictionaries that are
 * built once per group, and filtering tags each point with a status instead of removing it from
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
// AutoCAD Imports
using Autodesk.AutoCAD;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
// Civil 3D imports
using Autodesk.Civil.ApplicationServices;

namespace ObreRel.C3D.ProjectExplorer
{
    // Data access methods
    internal static partial class NetApi
    {
        /// <summary>
        /// Builds (id, name) pairs for every structure rule set style and returns an empty list
        /// when there is no active Civil document. Ids that fail IsValidObjectId, or that do not
        /// open as a StructureRuleSetStyle, are skipped, so the list can be shorter than the
        /// collection.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetStructureRuleSetStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> myList = new List<KeyValuePair<ObjectId, string>>();

            CivilDocument civilDocument = CivilApplication.ActiveDocument;
            if(civilDocument is null)
            {
                return myList;
            }

            // The foreach runs inside this using block, so all enumeration finishes before the
            // collection is disposed.
            using(Autodesk.Civil.DatabaseServices.Styles.StructureRuleSetStyleCollection ruleSetStyles = civilDocument.Styles.StructureRuleSetStyles)
            {
                foreach(ObjectId styleId in ruleSetStyles)
                {
                    // Ensure the style is good (it should be)
                     if(IsValidObjectId(styleId))
                     {
                        // The `as` cast yields null for any other object type, and the null check
                        // below skips that entry instead of throwing.
                        using(Autodesk.Civil.DatabaseServices.Styles.StructureRuleSetStyle rsStyle = ts.GetObject(styleId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.StructureRuleSetStyle)
                        {
                            if(rsStyle is not null)
                            {
                                myList.Add(new KeyValuePair<ObjectId, string>(styleId, rsStyle.Name));   
                            }
                        }
                     }
                }
                // Sorting happens after every entry has been added. Without doSort, the order
                // follows the enumeration order of the style collection.
                if(doSort) { myList.Sort(sortByObjectStyleName); }
            }

            return myList;
        }

        /// <summary>
        /// Uses the same pattern as the rule set style reader, here for the document's parts lists:
        /// empty when there is no Civil document, and skipping invalid ids and non-PartsList
        /// objects.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetPartsListSetList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> myList = new List<KeyValuePair<ObjectId, string>>();

            CivilDocument civilDocument = CivilApplication.ActiveDocument;
            if(civilDocument is null)
            {
                return myList;
            }

            using(Autodesk.Civil.DatabaseServices.Styles.PartsListCollection partsListSet = civilDocument.Styles.PartsListSet)
            {
                foreach(ObjectId listId in partsListSet)
                {
                    // Ensure the list is good
                    if(IsValidObjectId(listId))
                    {
                        using(Autodesk.Civil.DatabaseServices.Styles.PartsList pList = ts.GetObject(listId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.PartsList)
                        {
                            if (pList is not null)
                            {
                                myList.Add(new KeyValuePair<ObjectId, string>(listId, pList.Name));
                            }
                        }
                    }
                }
                if(doSort) { myList.Sort(sortByObjectStyleName); }
            }
            return myList;
        }
        
        /// <summary>
        /// Compares exact runtime types with ==, so a type derived from Pipe or Structure returns
        /// false.
        /// </summary>
        internal static bool IsNetworkPartType(Type type)
        {
            return (type == typeof(Autodesk.Civil.DatabaseServices.Pipe)) || (type == typeof(Autodesk.Civil.DatabaseServices.Structure));
        }

        /// <summary>
        /// The transaction argument is not used; the filter is reset only through its own
        /// Initialize.
        /// </summary>
        internal static void InitializePointFilterForPointGroup(Transaction ts, CvxPointAndTriangleFilter myFilter)
        {
            myFilter.Initialize();
        }

        
        /// <summary>
        /// The array is sized to the layout's column count before the group is opened. If the id
        /// does not open as a PointGroup, the caller gets that many null entries instead of null.
        /// </summary>
        internal static string[] GetPointGroupPropertiesByObjectId(Transaction ts, ObjectId pointGroupId, LayoutStyle lStyle)
        {
            string[] myArray = new string[lStyle.PointGroupDataColumns.Count];
            using(Autodesk.Civil.DatabaseServices.PointGroup c3dPointGroup = ts.GetObject(pointGroupId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PointGroup)
            {
                if(c3dPointGroup is not null)
                {
                    myArray = GetPointGroupProperties(ts, c3dPointGroup, lStyle);
                }
            }
            return myArray;
        }

        /// <summary>
        /// Writes fixed slots 0 to 12 in a set order, so PointGroupDataColumns must hold at least
        /// 13 entries in the same order, or the writes throw IndexOutOfRangeException. Any slots
        /// past 12 stay null.
        /// </summary>
        internal static string[] GetPointGroupProperties(Transaction ts, Autodesk.Civil.DatabaseServices.PointGroup c3dPointGroup, LayoutStyle lStyle)
        {
            string[] propertiesArray = new string[lStyle.PointGroupDataColumns.Count];

            // Initiate style names
            string pointStyleString = lStyle.GenericLabelNone;
            
            // The style name stays GenericLabelNone when the id is invalid or does not open as a
            // PointStyle. This opens through the ObjectId, not through ts.
            ObjectId styleId = c3dPointGroup.PointStyleId;
            if(IsValidObjectId(styleId))
            {
                using (Autodesk.Civil.DatabaseServices.Styles.PointStyle pStyle = styleId.GetObject(OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.PointStyle)
                {
                    if (pStyle is not null)
                    {
                        pointStyleString = pStyle.Name;
                    }  
                }
            }

            // Initiate style names
            string pointLabelStyleString = lStyle.GenericLabelNone;
            
            // The label style name follows the same fallback to GenericLabelNone as the marker
            // style above.
            ObjectId lStyleId = c3dPointGroup.PointLabelStyleId;
            if(IsValidObjectId(lStyleId))
            {
                using (Autodesk.Civil.DatabaseServices.Styles.LabelStyle myLabelStyle = lStyleId.GetObject(OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.LabelStyle)
                {
                    if (myLabelStyle is not null)
                    {
                        pointLabelStyleString = myLabelStyle.Name;
                    }  
                }
            }

            // Assign data to array 
            propertiesArray[0] = c3dPointGroup.Name;
            // The description is passed through SanitizeDescriptionValue, and the boolean flags
            // below are turned into text by CvxStringConversions using the same layout style.
            propertiesArray[1] = SanitizeDescriptionValue(c3dPointGroup.Description, lStyle);
            propertiesArray[2] = pointStyleString.ToString();
            propertiesArray[3] = c3dPointGroup.PointsCount.ToString();
            propertiesArray[4] = c3dPointGroup.UDPClassificationName.ToString();
            propertiesArray[5] = CvxStringConversions.ConvertBooleanToString(c3dPointGroup.IsLocked, lStyle); 
            propertiesArray[6] = CvxStringConversions.ConvertBooleanToString(c3dPointGroup.IsPointStyleOverridden, lStyle); 
            propertiesArray[7] = pointLabelStyleString.ToString();
            propertiesArray[8] = CvxStringConversions.ConvertBooleanToString(c3dPointGroup.IsPointLabelStyleOverridden, lStyle); 
            propertiesArray[9] = CvxStringConversions.ConvertBooleanToString(c3dPointGroup.IsRawDescriptionOverridden, lStyle); 
            propertiesArray[10] = CvxStringConversions.ConvertBooleanToString(c3dPointGroup.IsElevationOverridden, lStyle); 
            propertiesArray[11] = c3dPointGroup.Handle.ToString();
            // This slot holds the count returned by getPropertySetCount for the group object.
            propertiesArray[12] = getPropertySetCount(ts, c3dPointGroup).ToString();
            return propertiesArray;
        }

        /// <summary>
        /// Returns true when the drawing's coordinate system code is anything other than the
        /// single-period string, and returns false when there is no active Civil document.
        /// </summary>
        internal static bool AreTransformSettingsEnabled()
        {
            CivilDocument civilDocument = CivilApplication.ActiveDocument;
            // Sanity check
            if(civilDocument is null)
            {
                return false;
            }
            return civilDocument.Settings.DrawingSettings.UnitZoneSettings.CoordinateSystemCode != ".";
        }

        /// <summary>
        /// Overload by id that opens the group for read and delegates to the PointGroup overload.
        /// It returns an empty list when there is no active Civil document or the id is not a
        /// PointGroup.
        /// </summary>
        internal static List<CvxCogoPoint> GetPointGroupPointsList(Transaction ts, ObjectId pointGroupId, ObjectId comparedId, LayoutStyle lStyle)
        {
            // Get the point numbers list from within the group - the list gives a nice consistent order list of cogo points
            List<CvxCogoPoint> cogoPointList = new List<CvxCogoPoint>();
            // Sanity check
            if(CivilApplication.ActiveDocument is null)
            {
                return cogoPointList;
            }
            using (Autodesk.Civil.DatabaseServices.PointGroup c3dPointGroup = ts.GetObject(pointGroupId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PointGroup)
            {
                if(c3dPointGroup is not null)
                {
                    cogoPointList = GetPointGroupPointsList(ts, c3dPointGroup, comparedId, lStyle);
                }
                // Returning inside the using block still disposes the group after the result has
                // been taken.
                return cogoPointList;
            }
        }

        /// <summary>
        /// Produces one CvxCogoPoint per existing point number in the group, in ascending number
        /// order, and then hands the list and comparedId to AddComparedObjectToCogoPointsList.
        /// </summary>
        internal static List<CvxCogoPoint> GetPointGroupPointsList(Transaction ts, Autodesk.Civil.DatabaseServices.PointGroup c3dPointGroup, ObjectId comparedId, LayoutStyle lStyle)
        {
            // Get the point numbers list from within the group - the list gives a nice consistent order list of cogo points
            List<CvxCogoPoint> cogoPointList = new List<CvxCogoPoint>();
            // Sanity check
            CivilDocument civilDocument = CivilApplication.ActiveDocument;
            if(civilDocument is null)
            {
                return cogoPointList;
            }

            // Get the two label types
            // Includes the none type at this stage, any that come back as unassigned will be assigned a value to represent that.
            Dictionary<ObjectId, string> markerStylesIdByObjectIdDictionary = GetPointStylesList(ts, false).ToDictionary(x => x.Key, x => x.Value);
            // Only point label styles are loaded, so a point label id that is not one of them
            // falls back to GenericLabelNone in GetCogoPointDetails.
            Dictionary<ObjectId, string> labelStylesIdByObjectIdDictionary = GetLabelStylesListByType(ts, civilDocument.Styles.LabelStyles.PointLabelStyles.LabelStyles, false).ToDictionary(x => x.Key, x => x.Value);

            // get all the cogo points in the group
            uint[] cogoPointIndexArray = c3dPointGroup.GetPointNumbers();

            List<uint> cogoPointIndexList = new List<uint>();
            // Sorts ascending before the rows are built. For example, group numbers {12, 3, 7} are
            // read in the order 3, 7, 12.
            cogoPointIndexList.AddRange(cogoPointIndexArray.OrderBy(i => i));

            uint[] cogoPointIndexOrderedArray = cogoPointIndexList.ToArray();

            // Check for transform setting, if not turn off the option to show the columns
            bool BoolApplyTransformSettings = AreTransformSettingsEnabled();

            // We'll add all the properties 

            for(int j=0; j < cogoPointIndexOrderedArray.Length; j++)
            {
                // Numbers that the document's cogo point collection does not contain are skipped,
                // so the result can be shorter than the group's PointsCount.
                if(civilDocument.CogoPoints.Contains(cogoPointIndexOrderedArray[j]))
                {
                    ObjectId cogoPointId = civilDocument.CogoPoints.GetPointByPointNumber(cogoPointIndexOrderedArray[j]);
                    using (Autodesk.Civil.DatabaseServices.CogoPoint cogoPoint = ts.GetObject(cogoPointId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.CogoPoint)
                    {
                        if(cogoPoint is not null)
                        {
                            cogoPointList.Add(GetCogoPointDetails(ts, cogoPoint, markerStylesIdByObjectIdDictionary, labelStylesIdByObjectIdDictionary, BoolApplyTransformSettings, lStyle));
                        } 
                    }
                }
            }

            // Runs only after all group points have been added, and receives the same list
            // instance that is returned below.
            AddComparedObjectToCogoPointsList(ts, comparedId, cogoPointList, lStyle);

            return cogoPointList;
        }

        /// <summary>
        /// Extension on Transaction that copies the point's geometry, descriptions, scales,
        /// rotations and state flags into a new CvxCogoPoint. ProjectVersion is set to 0 for points
        /// that are not project points.
        /// </summary>
        internal static CvxCogoPoint GetCogoPointDetails(this Transaction ts, Autodesk.Civil.DatabaseServices.CogoPoint c3dPoint, Dictionary<ObjectId, string> pointStylesCache, Dictionary<ObjectId, string> pointLabelStylesCache, bool applyTransformationSettings, LayoutStyle lStyle)
        {
            // Create the cogo point details
            CvxCogoPoint cogoPoint = new CvxCogoPoint((UInt32) c3dPoint.PointNumber, c3dPoint.Id)
            {
                Name = c3dPoint.PointName.ToString(),
                Coordinate = new Autodesk.AutoCAD.Geometry.Point3d(c3dPoint.Easting, c3dPoint.Northing, c3dPoint.Elevation),
                ElevationOverride = c3dPoint.ElevationOverride,

                RawDescription = c3dPoint.RawDescription,
                FullDescription = c3dPoint.FullDescription,
                DescriptionFormat = c3dPoint.DescriptionFormat,
                RawDescriptionOverride = c3dPoint.RawDescriptionOverride,
                FullDescriptionOverride = c3dPoint.FullDescriptionOverride,

                PointLayer = c3dPoint.Layer,
                XYScaleFactor = c3dPoint.ScaleXY,
                ZScaleFactor = c3dPoint.ScaleZ,
                MarkerRotation = c3dPoint.MarkerRotation,
                LabelRotation = c3dPoint.LabelRotation,

                CheckedOut = c3dPoint.IsCheckedOut,
                Locked = c3dPoint.IsLocked,
                Movable = c3dPoint.IsMovable,
                ProjectPoint = c3dPoint.IsProjectPoint,
                SurveyPoint = c3dPoint.IsSurveyPoint,
                
                AutoCADHandle = c3dPoint.Handle.ToString(),
                PropertySetCount = getPropertySetCount(ts, c3dPoint),
                ProjectVersion = c3dPoint.IsProjectPoint ? c3dPoint.ProjectVersion : 0
            };

            // Transformation-dependent values fall back to NaN when they cannot be read
            if(applyTransformationSettings)
            {
                try
                {
                    cogoPoint.ScaleFactor = c3dPoint.Scale;
                }
                catch
                {
                    cogoPoint.ScaleFactor = double.NaN;
                }
                try
                {
                    cogoPoint.Convergence = c3dPoint.Convergence;
                    
                }
                catch
                {
                    cogoPoint.Convergence = double.NaN;
                }
                try
                {
                    cogoPoint.GridCoordinate = new Autodesk.AutoCAD.Geometry.Point2d(c3dPoint.GridEasting, c3dPoint.GridNorthing);
                }
                catch
                {
                    cogoPoint.GridCoordinate = new Autodesk.AutoCAD.Geometry.Point2d(double.NaN, double.NaN);
                }
                try
                {
                    cogoPoint.Longitude = c3dPoint.Longitude;
                }
                catch
                {
                    cogoPoint.Longitude = double.NaN;
                }
                try
                {
                    cogoPoint.Latitude = c3dPoint.Latitude;
                }
                catch
                {
                    cogoPoint.Latitude = double.NaN;
                }
            }

            // Resolve point marker styles of the point
            if(pointStylesCache.ContainsKey(c3dPoint.StyleId))
            {
                cogoPoint.PointStyle = pointStylesCache[c3dPoint.StyleId];
            }
            else
            {
                cogoPoint.PointStyle = lStyle.GenericLabelNone;
            }

            // Overrides are resolved separately from the base style. For example, a point with a
            // base style in the cache but no override gets its style name plus GenericLabelNone
            // here.
            if(pointStylesCache.ContainsKey(c3dPoint.StyleIdOverride))
            {
                cogoPoint.PointStyleOverride = pointStylesCache[c3dPoint.StyleIdOverride];
            }
            else
            {
                cogoPoint.PointStyleOverride = lStyle.GenericLabelNone;
            }

            if(pointLabelStylesCache.ContainsKey(c3dPoint.LabelStyleId))
            {
                cogoPoint.PointLabelStyle = pointLabelStylesCache[c3dPoint.LabelStyleId];
            }
            else
            {
                cogoPoint.PointLabelStyle = lStyle.GenericLabelNone;
            }

            if(pointLabelStylesCache.ContainsKey(c3dPoint.LabelStyleIdOverride))
            {
                cogoPoint.PointLabelStyleOverride = pointLabelStylesCache[c3dPoint.LabelStyleIdOverride];
            }
            else
            {
                cogoPoint.PointLabelStyleOverride = lStyle.GenericLabelNone;
            }

            return cogoPoint;
        }

        /// <summary>
        /// Maps point numbers to locations in input order, skipping numbers the document does not
        /// contain, so output positions can drift from input positions. ts is not used; objects are
        /// opened through their ObjectId instead.
        /// </summary>
        internal static List<Autodesk.AutoCAD.Geometry.Point3d> GetPoint3dListFromPointNumbersList(Transaction ts, List<uint> myPtNumbersList)
        {
            List<Autodesk.AutoCAD.Geometry.Point3d> myPtList = new List<Autodesk.AutoCAD.Geometry.Point3d>();
            CivilDocument civilDocument = CivilApplication.ActiveDocument;
            // Sanity check
            if(civilDocument is null)
            {
                return myPtList;
            }

            // Get all the indexes in the group directly from the point group object
            // Array values are: readonly uint
            foreach(uint myPointNumber in myPtNumbersList)
            {
                if(civilDocument.CogoPoints.Contains(myPointNumber))
                {
                    ObjectId cogoPointId = civilDocument.CogoPoints.GetPointByPointNumber(myPointNumber);
                    using (Autodesk.Civil.DatabaseServices.CogoPoint cogoPoint = cogoPointId.GetObject(OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.CogoPoint)
                    {
                        if(cogoPoint is not null)
                        {
                            myPtList.Add(cogoPoint.Location);
                        }
                    }
                    
                }
            }
            return myPtList;
        }

        /// <summary>
        /// Extension that returns ids only, without opening the points. Missing numbers are
        /// dropped, so the result can be shorter than the input.
        /// </summary>
        internal static List<ObjectId> GetPointObjectIdListFromPointNumbersList(this Transaction ts, List<uint> myPtNumbersList)
        {
            List<ObjectId> myPtList = new List<ObjectId>();
            CivilDocument civilDocument = CivilApplication.ActiveDocument;
            // Sanity check
            if(civilDocument is null)
            {
                return myPtList;
            }

            // Get all the indexes in the group directly from the point group object
            // Array values are: readonly uint
            foreach(uint myPointNumber in myPtNumbersList)
            {
                if(civilDocument.CogoPoints.Contains(myPointNumber))
                {
                    ObjectId cogoPointId = civilDocument.CogoPoints.GetPointByPointNumber(myPointNumber);
                    myPtList.Add(cogoPointId);
                }
            }
            return myPtList;
        }

        /// <summary>
        /// Returns false for an id that fails IsValidObjectId, which is checked first, and for the
        /// document's All Points group. Every other valid id returns true.
        /// </summary>
        internal static bool IsPointGroupEditable(ObjectId pointGroupId)
        {
            CivilDocument civilDocument = CivilApplication.ActiveDocument;
            if (!IsValidObjectId(pointGroupId) || (pointGroupId == civilDocument.PointGroups.AllPointsPointGroupId))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Locks the active document and runs its own transaction. Points are gathered from every
        /// id that opens as a PointGroup, and ids that do not are skipped.
        /// </summary>
        internal static int SelectAllPointsInPointGroups(List<ObjectId> pointGroupIds)
        {
            int foundCount = 0;

            Document myDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock acadDocLock = myDoc.LockDocument())
            {
                using (Transaction ts = myDoc.Database.TransactionManager.StartTransaction())
                {
                    // Create local accumulator (in-case the PG's have shared point members)
                    List<ObjectId> allObjectIdList = new List<ObjectId>();

                    foreach(ObjectId myObjectId in pointGroupIds)
                    {
                        using(Autodesk.Civil.DatabaseServices.PointGroup c3dPointGroup= ts.GetObject(myObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PointGroup)
                        {
                            if(c3dPointGroup is null)
                            {
                                continue;
                            }
                            foreach(ObjectId pointId in GetPointIdsFromPointGroup(ts, c3dPointGroup))
                            {
                                // Keeps only the first occurrence of a point, so the count covers
                                // distinct points. For example, groups {1,2,3} and {3,4} give 4.
                                if(!allObjectIdList.Contains(pointId))
                                {
                                    allObjectIdList.Add(pointId);
                                    foundCount++;
                                }
                            }
                        }
                    }
                    // Selection happens inside the transaction, before Commit, using the
                    // de-duplicated id list.
                    CvxZoomTools.SelectAcadEntitiesByObjectIds(ts, allObjectIdList);
                    
                    ts.Commit();
                } // commit and dispose of the Transaction
            } 
            return foundCount;
        }

        /// <summary>
        /// Returns an empty list for an id that fails IsValidObjectId or that does not open as a
        /// PointGroup.
        /// </summary>
        internal static List<ObjectId> GetPointIdsByPointGroupId(Transaction ts, ObjectId pointGroupId)
        {
            List<ObjectId> myPtIdList = new List<ObjectId>();
            // Sanity check
            if(!IsValidObjectId(pointGroupId))
            {
                return myPtIdList;
            }

            using(Autodesk.Civil.DatabaseServices.PointGroup c3dPointGroup = ts.GetObject(pointGroupId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PointGroup)
            {
                if(c3dPointGroup == null)
                {
                    return myPtIdList;
                }
                return GetPointIdsFromPointGroup(ts, c3dPointGroup);
            }
        }

        internal static List<ObjectId> GetPointIdsFromPointGroup(Transaction ts, Autodesk.Civil.DatabaseServices.PointGroup c3dPointGroup)
        {
            // Get all the indexes in the group directly from the point group object
            // Array values are: readonly uint
            uint[] myPointNumbers = c3dPointGroup.GetPointNumbers();

            // Converts the uint array to the List<uint> expected by the number-to-id helper.
            // Numbers that do not exist in the document are dropped there.
            return GetPointObjectIdListFromPointNumbersList(ts, myPointNumbers.Cast<uint>().ToList());
        }

        /// <summary>
        /// Sets FilterStatus on every point and returns how many match. A point matches when any
        /// enabled test flags it. If both FilterByXYRange and FilterByElevationRange are off, every
        /// point is marked DoesNotMatchFilter and 0 is returned.
        /// </summary>
        internal static int FilterPointsList(ref List<CvxCogoPoint> points, CvxPointAndTriangleFilter filter)
        {
            int foundCount = 0;
            foreach(CvxCogoPoint cogoPoint in points)
            {
                bool isXYFiltered = filter.FilterByXYRange && filter.IsCogoPointFilteredByXY(cogoPoint);
                bool isZFiltered = filter.FilterByElevationRange && filter.IsCogoPointFilteredByZ(cogoPoint);

                // Both flags are computed before this test, so the non-short-circuit | only
                // combines them.
                if(isXYFiltered | isZFiltered)
                {
                    cogoPoint.FilterStatus = CvxFilterStatus.MatchesFilter;
                    foundCount++;
                }
                else
                {
                    cogoPoint.FilterStatus = CvxFilterStatus.DoesNotMatchFilter;
                }
            }
            return foundCount;
        }

        /// <summary>
        /// Applies one description to every valid id that opens as a PointGroup, in a single
        /// transaction under a document lock. Groups that throw ArgumentException are skipped. It
        /// returns true if at least one write succeeded.
        /// </summary>
        internal static bool SetPointGroupDescriptions(List<ObjectId> myObjectIds, string strDescription)
        {
            bool result = false;

            Document myDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock acadDocLock = myDoc.LockDocument())
            {
                using (Transaction ts = myDoc.Database.TransactionManager.StartTransaction())
                {
                    foreach(ObjectId myObjectId in myObjectIds)
                    {
                        // Ensure the group is good
                        if(IsValidObjectId(myObjectId))
                        {
                            using(Autodesk.Civil.DatabaseServices.PointGroup c3dPointGroup = ts.GetObject(myObjectId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.PointGroup)
                            {
                                if(c3dPointGroup is not null)
                                {
                                    try
                                    {
                                        c3dPointGroup.Description = strDescription;
                                        result = true;
                                    }
                                    catch(System.ArgumentException)
                                    {
                                        continue;
                                    }
                                }
                            }
                            
                        }
                    }

                    // Commits only after at least one success. For example, if one of three groups
                    // throws, the other two are committed and true is returned. With no success,
                    // the transaction is disposed without Commit.
                    if(result)
                    {
                    ts.Commit();
                    } // commit and dispose of the Transaction
                }
            } 

            return result;
        }

        /// <summary>
        /// Single-group version. An invalid id returns false before the document is locked.
        /// </summary>
        internal static bool SetPointGroupDescription(ObjectId myObjectId, string strDescription)
        {
            bool result = false;

            if(!IsValidObjectId(myObjectId))
            {
                return result;
            }

            Document myDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock acadDocLock = myDoc.LockDocument())
            {
                using (Transaction ts = myDoc.Database.TransactionManager.StartTransaction())
                {
                    using(Autodesk.Civil.DatabaseServices.PointGroup c3dPointGroup = ts.GetObject(myObjectId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.PointGroup)
                    {
                        if(c3dPointGroup is not null)
                        {
                            try
                            {
                                c3dPointGroup.Description = strDescription;
                                result = true;
                            }
                            catch(System.ArgumentException)
                            {
                                
                            }
                        }
                    }
                    
                    // An ArgumentException leaves result false, so the transaction is disposed
                    // without Commit and nothing is written.
                    if(result)
                    {
                        ts.Commit();
                    } // commit and dispose of the Transaction
                }
            } 

            return result;
        }

        /// <summary>
        /// Returns the point number as text, or an empty string for ObjectId.Null, for an id that
        /// fails IsValidObjectId, or for an id that is not a cogo point.
        /// </summary>
        internal static string GetCogoPointNumberByObjectId(ObjectId myObjectId)
        {
            string myString = string.Empty;

            if (myObjectId == ObjectId.Null)
            {
                return myString;
            }

            Document myDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // A read-only transaction is started without a document lock and is never committed;
            // it only reads the point number.
            using(Transaction ts = myDoc.Database.TransactionManager.StartTransaction())
            {
                if(!IsValidObjectId(myObjectId))
                {
                    return myString;
                }
                using(Autodesk.Civil.DatabaseServices.CogoPoint cogoPoint = ts.GetObject(myObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.CogoPoint)
                {
                    if(cogoPoint is not null)
                    {
                        myString = cogoPoint.PointNumber.ToString();
                    }
                }
            }
            
            return myString;
        }
    }
}
