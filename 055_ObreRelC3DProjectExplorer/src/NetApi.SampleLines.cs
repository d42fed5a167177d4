using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System;
using System.Collections.Generic;
using System.Globalization;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.ApplicationServices;
using Section = Autodesk.Civil.DatabaseServices.Section;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Attempts to add one or more Property Set Definition references to a single object or a collection of objects.
        /// </summary>
        /// <param name="pSetDefId">The ObjectId of the Property Set Definition to add.</param>
        /// <param name="pSetRefIds">The ObjectIds of the objects to which the Property Set Definition will be assigned.</param>
        /// <param name="newAssignmentCount">Output parameter: the number of new assignments made.</param>
        /// <param name="unsupportedinPECount">Output parameter: the number of assignments not made because definition is not supported in PE.</param>
        /// <param name="unsupportedinDefCount">Output parameter: the number of assignments not made because of class or mode is not supported in definition.</param>
        /// <param name="alreadyAssignedCount">Output parameter: the number of assignments not made because definition is already assigned to the object.</param>
        /// <param name="isHiddenDef">Output parameter: was the Property Set Definition excluded due to being a hidden Definition? If the allowHiddenDefs paramter is false, then the specified Definition will not be added if it is hidden.</param>
        /// <param name="allowHiddenDefs">Whether hidden property sets should be bypassed or allowed when adding PSet Defs to objects.</param>
        /// <returns>A List of Strings containing the object handles, and the count of the number of assignments.</returns>
        internal static List<string> AddPropertySetRefs(ObjectId pSetDefId, List<ObjectId> pSetRefIds, out int newAssignmentCount, out int unsupportedinPECount, out int unsupportedinDefCount, out int alreadyAssignedCount, out bool isHiddenDef, bool allowHiddenDefs)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            List<string> successfulAssignments = new List<string>();
            newAssignmentCount = 0;
            unsupportedinPECount = 0; 
            unsupportedinDefCount = 0; 
            alreadyAssignedCount = 0; 
            isHiddenDef = false;

            // A document lock is needed because property sets are written from outside a command
            // context on the active document.
            using (DocumentLock lockDoc = doc.LockDocument())
            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                using (PropertySetDefinition pSetDef = ts.GetObject(pSetDefId, OpenMode.ForRead) as PropertySetDefinition)
                {
                    if (pSetDef != null)
                    {
                        foreach (ObjectId id in pSetRefIds)
                        {
                            using (DBObject rawObj = ts.GetObject(id, OpenMode.ForRead))
                            {
                                // The check adds to the skip counters and isHiddenDef for each
                                // rejected object, so these totals cover the whole input list. The
                                // object is opened for read first and upgraded only once the
                                // definition is known to apply.
                                if (rawObj != null && CanPropertySetDefinitionBeAssigned(pSetDef, rawObj, ref unsupportedinPECount, ref unsupportedinDefCount, ref alreadyAssignedCount, ref isHiddenDef, allowHiddenDefs))
                                {
                                    rawObj.UpgradeOpen();
                                    PropertyDataServices.AddPropertySet(rawObj, pSetDefId);
                                    newAssignmentCount++;
                                    // Handles are returned only for objects that actually received
                                    // the definition, in input order.
                                    successfulAssignments.Add(rawObj.ObjectId.Handle.ToString());
                                }
                            }
                        }
                    }
                }

                // Nothing is committed when no assignment was made. Disposing the transaction then
                // aborts it, and the drawing is left unchanged.
                if (newAssignmentCount > 0)
                {
                    ts.Commit();
                }
            }

            return successfulAssignments;
        }

        /// <summary>
        /// Retrieves a dictionary of Sample Line Groups names by their ObjectIds contained with the given Alignment object.
        /// </summary>
        /// <param name="ts">An active database transaction</param>
        /// <param name="c3dAlignment">An AutoCAD Civil 3D Alignment object.</param>
        /// <returns>A dictionary of the ObjectId and name of the Sample Line Groups contained with the Alignment object.</returns>
        internal static Dictionary<ObjectId, string> GetSampleLineGroupsByAlignment(Transaction ts, Alignment c3dAlignment)
        {
            Dictionary<ObjectId, string> dict = new Dictionary<ObjectId, string>();

            using (ObjectIdCollection objIds = c3dAlignment.GetSampleLineGroupIds())
            {
                foreach (ObjectId id in objIds)
                {
                    if (!IsValidObjectId(id)) continue;
                    using (SampleLineGroup slg = ts.GetObject(id, OpenMode.ForRead) as SampleLineGroup)
                    {
                        if (slg != null)
                        {
                            dict.Add(id, slg.Name);
                        }
                    }
                }

                return dict;
            }
        }

        /// <summary>
        /// Retrieves a dictionary of sample line group details by the ObjectId of an Alignment object.
        /// </summary>
        /// <param name="ts">An active database transaction.</param>
        /// <param name="alignmentId">The ObjectId of an AutoCAD Civil 3D Alignment object.</param>
        /// <param name="lStyle">An LayoutStyle class object that contains the current layout stying and property set column data assigned in the project explorer.</param>
        /// <returns>A dictionary of SampleLineGroup ObectIds and their relevent string property values.</returns>
        internal static Dictionary<ObjectId, string[]> GetSampleLineGroupCollectionDetailsByAlignmentId(Transaction ts, ObjectId alignmentId, LayoutStyle lStyle)
        {
            Dictionary<ObjectId, string[]> dict = new Dictionary<ObjectId, string[]>();
            using (Alignment alignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
            {
                if (alignment != null)
                {
                    // An alignment with no entities or zero length has no usable station range, so
                    // its groups are not listed.
                    if (alignment.Entities.Count == 0 || alignment.Length == 0)
                    {
                        return dict;
                    }

                    ObjectIdCollection sampleLineGroupIds = new ObjectIdCollection();

                    // If reading the group ids throws, the empty collection is kept and the
                    // alignment shows no groups instead of failing the listing.
                    try { sampleLineGroupIds = alignment.GetSampleLineGroupIds(); }
                    catch { }

                    foreach (ObjectId id in sampleLineGroupIds)
                    {
                        if (!IsValidObjectId(id)) continue;
                        string[] data = GetSampleLineGroupDetailsByObjectId(ts, alignment, id, lStyle);

                        // Dictionary.Add throws on a duplicate key, so the id collection is
                        // assumed to hold each group only once.
                        dict.Add(id, data);
                    }
                }
            }

            return dict;
        }

        /// <summary>
        /// Retrieves a string array of the data from properties of a specified Civil 3D Sample Line Group object.
        /// </summary>
        /// <param name="ts">An active database transaction.</param>
        /// <param name="c3dAlignment">The parent Alignment object of the Sample Line Group.</param>
        /// <param name="sampleLineGroupId">The ObjectId of the Sample Line Group to be read.</param>
        /// <param name="lStyle">An LayoutStyle class object that contains the current layout stying and property set column data assigned in the project explorer.</param>
        /// <returns>A string array containing the data retrieved from the Sample Line Group.</returns>
        internal static string[] GetSampleLineGroupDetailsByObjectId(Transaction ts, Alignment c3dAlignment, ObjectId sampleLineGroupId, LayoutStyle lStyle)
        {
            // The array is sized from the layout columns. A group that cannot be opened returns
            // all null entries of that length.
            string[] sampleLineGroupInfo = new string[lStyle.SampleLineGroupDataColumns.Count];

            using (SampleLineGroup sampleLineGroup = ts.GetObject(sampleLineGroupId, OpenMode.ForRead) as SampleLineGroup)
            {
                if (sampleLineGroup != null)
                {
                    sampleLineGroupInfo = GetSampleLineGroupProperties(ts, c3dAlignment, sampleLineGroup, lStyle);
                }
            }

            return sampleLineGroupInfo;
        }

        /// <summary>
        /// Retrieves a string array of data from the properties of a supplied Civil 3D Sample Line group object.
        /// </summary>
        /// <param name="ts">An active database transaction</param>
        /// <param name="c3dAlignment">The parent Alignment object that the Sample Line Group is assigned to.</param>
        /// <param name="c3dSampleLineGroup">The Sample Line Group object whose properties are to be read.</param>
        /// <param name="lStyle">An LayoutStyle class object that contains the current layout stying and property set column data assigned in the project explorer.</param>
        /// <returns>A string array containing the data from the Sample Line Group properties.</returns>
        internal static string[] GetSampleLineGroupProperties(Transaction ts, Alignment c3dAlignment, SampleLineGroup c3dSampleLineGroup, LayoutStyle lStyle)
        {
            // The indexes written below assume SampleLineGroupDataColumns holds at least eight
            // columns, or the writes throw.
            string[] sampleLineGroupInfo = new string[lStyle.SampleLineGroupDataColumns.Count];
            string stationStringFormat = lStyle.StrStationDisplayFormat;
            CvxStationFormatting stationFormatting = lStyle.AlignmentStationFormat;

            int numSampleLines = 0;

            using (ObjectIdCollection sampleLineIds = c3dSampleLineGroup.GetSampleLineIds())
            {
                foreach (ObjectId id in sampleLineIds)
                {
                    if (IsValidObjectId(id))
                    {
                        // The count covers only valid ids, so it can be lower than
                        // sampleLineIds.Count.
                        numSampleLines++;
                    }
                }

                string startSta = string.Empty;
                string endSta = string.Empty;

                //If there are sample lines, get the first and last sample line station text.
                if (sampleLineIds.Count > 0)
                {
                    if (IsValidObjectId(sampleLineIds[0]))
                    {
                        using (SampleLine firstSline = ts.GetObject(sampleLineIds[0], OpenMode.ForRead) as SampleLine)
                        {
                            startSta = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, firstSline.Station, stationStringFormat, stationFormatting);
                        }
                    }

                    if (IsValidObjectId(sampleLineIds[sampleLineIds.Count - 1]))
                    {
                        using (SampleLine lastSline = ts.GetObject(sampleLineIds[sampleLineIds.Count - 1], OpenMode.ForRead) as SampleLine)
                        {
                            endSta = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, lastSline.Station, stationStringFormat, stationFormatting);
                        }
                    }
                }

                string alignmentName = string.Empty;

                if (c3dAlignment != null)
                {
                    alignmentName = c3dAlignment.Name;
                }

                sampleLineGroupInfo[0] = c3dSampleLineGroup.Name;
                sampleLineGroupInfo[1] = SanitizeDescriptionValue(c3dSampleLineGroup.Description, lStyle);
                sampleLineGroupInfo[2] = startSta;
                sampleLineGroupInfo[3] = endSta;
                sampleLineGroupInfo[4] = alignmentName;
                sampleLineGroupInfo[5] = numSampleLines.ToString();
                sampleLineGroupInfo[6] = c3dSampleLineGroup.Handle.ToString();
                sampleLineGroupInfo[7] = getPropertySetCount(ts, c3dSampleLineGroup).ToString();
            }

            return sampleLineGroupInfo;
        }

        /// <summary>
        /// Gets the number of Sample Line Groups in the file.
        /// </summary>
        /// <param name="ts">An active database transaction.</param>
        /// <param name="civilDocument">The Civil 3D document whose Sample Line Groups to count.</param>
        /// <returns>The number of Sample Line Groups across all Alignments.</returns>
        internal static int GetSampleLineGroupsCount(Transaction ts, CivilDocument civilDocument)
        {
            int cnt = 0;

            using (ObjectIdCollection alignmentIds = civilDocument.GetAlignmentIds())
            {
                foreach (ObjectId alignmentId in alignmentIds)
                {
                    if (!IsValidObjectId(alignmentId)) continue;
                    // The result of "as Alignment" is not null-checked before
                    // GetSampleLineGroupIds is called on it.
                    using (Alignment alignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
                    using (ObjectIdCollection slgIds = alignment.GetSampleLineGroupIds())
                    {
                        foreach (ObjectId slgId in slgIds)
                        {
                            if (!IsValidObjectId(slgId)) continue;
                            using (SampleLineGroup slg = ts.GetObject(slgId, OpenMode.ForRead) as SampleLineGroup)
                            {
                                if (slg != null)
                                {
                                    cnt++;
                                }
                            }
                        };
                    }
                };
            }

            return cnt;
        }

        /// <summary>
        /// Retrieves a Sample Line Group's parent alignment object.
        /// </summary>
        /// <param name="ts">An active database transaction.</param>
        /// <param name="c3dSampleLineGroup">An AutoCAD Civil 3D Sample Line Group object.</param>
        /// <returns>Returns the parent Alignment of the supplied Sample Line Group object.</returns>
        internal static Alignment GetSampleLineGroupParentAlignment(Transaction ts, SampleLineGroup c3dSampleLineGroup)
        {
            if (IsValidObjectId(c3dSampleLineGroup.ParentAlignmentId))
            {
                return ts.GetObject(c3dSampleLineGroup.ParentAlignmentId, OpenMode.ForRead) as Alignment;
            }

            return null;
        }

        /// <summary>
        /// Retrieves a dictionary of Sample Lines and their relevant display properties by their Sample Line Group ObjectId.
        /// </summary>
        /// <param name="ts">An active database transaction.</param>
        /// <param name="sampleLineGroupId">A Sample Line Group ObjectId containing Sample Lines to process.</param>
        /// <param name="lStyle">An LayoutStyle class object that contains the current layout stying and property set column data assigned in the project explorer.</param>
        /// <returns>A dictionary of SampleLine ObjectIds and their relevant string property data.</returns>
        internal static Dictionary<ObjectId, string[]> GetSampleLineCollectionDetailsBySampleLineGroupObjectId(Transaction ts, ObjectId sampleLineGroupId, LayoutStyle lStyle)
        {
            Dictionary<ObjectId, string[]> dict = new Dictionary<ObjectId, string[]>();

            using (SampleLineGroup sampleLineGroup = ts.GetObject(sampleLineGroupId, OpenMode.ForRead) as SampleLineGroup)
            {
                if (sampleLineGroup != null)
                {
                    dict = GetSampleLineCollectionDetailsBySampleLineGroup(ts, sampleLineGroup, lStyle);
                }
            }

            return dict;
        }

        /// <summary>
        /// Retrieves a dictionary of Sample Lines and their relevant display properties by their Sample Line Group object.
        /// </summary>
        /// <param name="ts">An active database transaction</param>
        /// <param name="c3dSampleLineGroup">The Sample Line Group object containing Sample Lines to process.</param>
        /// <param name="lStyle">An LayoutStyle class object that contains the current layout stying and property set column data assigned in the project explorer.</param>
        /// <returns>A dictionary of SampleLine ObjectIds and their relevant string property data.</returns>
        internal static Dictionary<ObjectId, string[]> GetSampleLineCollectionDetailsBySampleLineGroup(Transaction ts, SampleLineGroup c3dSampleLineGroup, LayoutStyle lStyle)
        {
            Dictionary<ObjectId, string[]> dict = new Dictionary<ObjectId, string[]>();

            ObjectIdCollection sampleLineIds = c3dSampleLineGroup.GetSampleLineIds();

            foreach (ObjectId sId in sampleLineIds)
            {
                if (!IsValidObjectId(sId)) continue;
                dict.Add(sId, GetSampleLineDetailsByObjectId(ts, sId, lStyle));
            }

            return dict;
        }

        /// <summary>
        /// Retrieves a dictionary of Sample Line stations and names by their Sample Line Group ObjectId.
        /// </summary>
        /// <param name="ts">An active database transaction.</param>
        /// <param name="c3dAlignment">The Alignment that owns the Sample Line Group.</param>
        /// <param name="sampleLineGroupId">The ObjectId of the Sample Line Group to read.</param>
        /// <param name="sampleLineGroupName">Output parameter: the name of the Sample Line Group.</param>
        /// <returns>A dictionary of Sample Line stations and their names.</returns>
        internal static Dictionary<double, string> GetSampleLineStationsBySampleLineGroupId(Transaction ts, Alignment c3dAlignment, ObjectId sampleLineGroupId, out string sampleLineGroupName)
        {
            Dictionary<double, string> dict = new Dictionary<double, string>();
            sampleLineGroupName = string.Empty;

            using (ObjectIdCollection ids = c3dAlignment.GetSampleLineGroupIds())
            {
                // The group must belong to the given alignment. Otherwise an empty dictionary is
                // returned and the name stays empty.
                if (!IsValidObjectId(sampleLineGroupId) || !ids.Contains(sampleLineGroupId))
                {
                    return dict;
                }

                using (SampleLineGroup sline = ts.GetObject(sampleLineGroupId, OpenMode.ForRead) as SampleLineGroup)
                {
                    if (sline is null)
                    {
                        return dict;
                    }

                    sampleLineGroupName = sline.Name;

                    using (ObjectIdCollection sLineIds = sline.GetSampleLineIds())
                    {
                        foreach (ObjectId sLineId in sLineIds)
                        {
                            if (!IsValidObjectId(sLineId)) continue;
                            using (SampleLine sLine = ts.GetObject(sLineId, OpenMode.ForRead) as SampleLine)
                            {
                                // Stations are keys, so a second sample line at the same exact
                                // station is dropped and the first name found wins.
                                if (sLine != null && !dict.ContainsKey(sLine.Station))
                                {
                                    dict.Add(sLine.Station, sLine.Name);
                                }
                            }
                        }

                        return dict;
                    }
                }
            }
        }
        /// <summary>
        /// Retrieves a string array of data from the properties of a specified Civil 3D Sample Line object.
        /// </summary>
        /// <param name="ts">An active database transaction.</param>
        /// <param name="sampleLineId">The Sample Line object with the property data to retrieve.</param>
        /// <param name="lStyle">An LayoutStyle class object that contains the current layout stying and property set column data assigned in the project explorer.</param>
        /// <returns>A string array containing the data from the Sample Line's properties.</returns>
        internal static string[] GetSampleLineDetailsByObjectId(Transaction ts, ObjectId sampleLineId, LayoutStyle lStyle)
        {
            // The indexes written below assume SampleLineDataColumns holds at least seven columns.
            // If the line cannot be opened, the array is returned with null entries.
            string[] sampleLineInfo = new string[lStyle.SampleLineDataColumns.Count];

            using (SampleLine sLine = ts.GetObject(sampleLineId, OpenMode.ForRead) as SampleLine)
            {
                if (sLine != null)
                {
                    // The station is formatted as a plain number with invariant culture, unlike
                    // the group range, which uses alignment station formatting.
                    string sampleLineStation = sLine.Station.ToString(lStyle.StrStationDisplayFormat, CultureInfo.InvariantCulture);
                    string sampleLineNumber = sLine.Number.ToString();
                    string sampleLineSLStyle = string.Empty;
                    ObjectId sLineStyleId = sLine.StyleId;

                    if (IsValidObjectId(sLineStyleId))
                    {
                        // The style is opened through ObjectId.GetObject, which relies on the
                        // active top transaction rather than ts.
                        using (SampleLineStyle sLineStyle = sLineStyleId.GetObject(OpenMode.ForRead) as SampleLineStyle)
                        {
                            if (sLineStyle != null)
                            {
                                sampleLineSLStyle = sLineStyle.Name;
                            }
                        }
                    }

                    sampleLineInfo[0] = sampleLineNumber;
                    sampleLineInfo[1] = sampleLineStation;
                    sampleLineInfo[2] = sLine.Name;
                    sampleLineInfo[3] = SanitizeDescriptionValue(sLine.Description, lStyle);
                    sampleLineInfo[4] = sampleLineSLStyle;
                    sampleLineInfo[5] = sLine.Handle.ToString();
                    sampleLineInfo[6] = getPropertySetCount(ts, sLine).ToString();
                }
            }

            return sampleLineInfo;
        }

        /// <summary>
        /// Retrieves the parent Alignment ObjectID of a Sample Line object.
        /// </summary>
        /// <param name="sLine">The Sample Line object whose parent to retrieve.</param>
        /// <returns>An ObjectId containing the ObjectId of an Alignment object.</returns>
        internal static ObjectId GetSampleLineParentAlignmentId(SampleLine sLine)
        {
            // Finds the alignment whose sample line group list contains sLine.GroupId. Returns
            // ObjectId.Null when the group id is invalid, there is no active Civil document, or no
            // alignment claims the group. Objects are opened with ObjectId.GetObject, so a top
            // transaction must already be active.
            ObjectId parentAlignmentId = ObjectId.Null;

            if (!IsValidObjectId(sLine.GroupId))
            {
                return parentAlignmentId;
            }

            CivilDocument c3dDocument = CivilApplication.ActiveDocument;

            if (c3dDocument == null)
            {
                return parentAlignmentId;
            }

            using (ObjectIdCollection alignmentIds = c3dDocument.GetAlignmentIds())
            {
                foreach (ObjectId alignId in alignmentIds)
                {
                    if (!IsValidObjectId(alignId)) continue;
                    using (Alignment alignment = alignId.GetObject(OpenMode.ForRead) as Alignment)
                    {
                        if (alignment != null)
                        {
                            using (ObjectIdCollection sLineGroupIds = alignment.GetSampleLineGroupIds())
                            {
                                foreach (ObjectId lineGroupId in sLineGroupIds)
                                {
                                    if (lineGroupId == sLine.GroupId)
                                    {
                                        parentAlignmentId = alignId;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Leaves the outer loop as soon as a match is found, because the inner break
                    // only exits the group loop.
                    if (parentAlignmentId != ObjectId.Null)
                    {
                        break;
                    }
                }
            }

            return parentAlignmentId;
        }

        /// <summary>
        /// Gets the specified Sample Lines as a list of ObjectIds.
        /// </summary>
        /// <param name="sampleLineGroupId">The ObjectId of the Sample Line Group to read.</param>
        /// <returns>A list of the valid Sample Line ObjectIds.</returns>
        internal static List<ObjectId> GetSampleLinesAsObjectIds(ObjectId sampleLineGroupId)
        {
            List<ObjectId> sampleLineIds = new List<ObjectId>();

            if (!IsValidObjectId(sampleLineGroupId))
            {
                return sampleLineIds;
            }

            // The transaction is never committed, so it aborts on dispose. This is fine here
            // because it only reads.
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                return GetSampleLinesAsObjectIds(ts, sampleLineGroupId);
            }
        }

        /// <summary>
        /// Gets the specified Sample Lines as a list of ObjectIds.
        /// </summary>
        /// <param name="ts">An active database transaction.</param>
        /// <param name="sampleLineGroupId">The ObjectId of the Sample Line Group to read.</param>
        /// <returns>A list of the valid Sample Line ObjectIds.</returns>
        internal static List<ObjectId> GetSampleLinesAsObjectIds(Transaction ts, ObjectId sampleLineGroupId)
        {
            List<ObjectId> sampleLineIds = new List<ObjectId>();

            using (SampleLineGroup sGroup = ts.GetObject(sampleLineGroupId, OpenMode.ForRead) as SampleLineGroup)
            {
                if (sGroup == null)
                {
                    return sampleLineIds;
                }

                using (ObjectIdCollection ids = sGroup.GetSampleLineIds())
                {
                    foreach (ObjectId id in ids)
                    {
                        if (IsValidObjectId(id))
                        {
                            sampleLineIds.Add(id);
                        }
                    }

                    return sampleLineIds;
                }
            }
        }

        /// <summary>
        /// Retrieves the points list for every Section within each Sample Line supplied in a Sample Line Group object.
        /// </summary>
        /// <param name="ts">An active database transaction</param>
        /// <param name="sampleLineGroupId">An ObjectId of an AutoCAD Civil 3D Sample Line Group object.</param>
        /// <returns>A dictionary structure containing the ObjectId of each associated Sample Line and
        /// a list of KeyValue pairs. The ObjectId is the Section ObjectId, and the list are the associated CvxSampleLineSectionPoints.</returns>
        internal static Dictionary<ObjectId, List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>>> GetSectionPointsCollectionBySampleLineGroupObjectId(Transaction ts, ObjectId sampleLineGroupId)
        {
            Dictionary<ObjectId, List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>>> dict = new Dictionary<ObjectId, List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>>>();

            using (SampleLineGroup sLineGrp = ts.GetObject(sampleLineGroupId, OpenMode.ForRead) as SampleLineGroup)
            {
                if (sLineGrp != null)
                {
                    foreach (ObjectId sLineId in sLineGrp.GetSampleLineIds())
                    {
                        if (!IsValidObjectId(sLineId)) continue;
                        List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>> secPointsList = GetSectionPointsCollectionBySampleLineObjectId(ts, sLineId);

                        // Only valid sample line ids are keyed, and each line maps to its sections
                        // in the order GetSectionIds returns them.
                        dict.Add(sLineId, secPointsList);
                    }
                }
            }

            return dict;
        }

        /// <summary>
        /// Retrieves the points list for every Section within the supplied Sample Line object.
        /// </summary>
        /// <param name="ts">An active database transaction.</param>
        /// <param name="sampleLineId">The ObjectId of the SampleLine object whose points to retrieve.</param>
        /// <returns>A list of KeyValue pairs. The ObjectId is the Section, and the list are the associated CvxSampleLineSectionPoints.</returns>
        internal static List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>> GetSectionPointsCollectionBySampleLineObjectId(Transaction ts, ObjectId sampleLineId)
        {
            List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>> kvpList = new List<KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>>();

            if (!IsValidObjectId(sampleLineId))
            {
                return kvpList;
            }

            using (SampleLine sline = ts.GetObject(sampleLineId, OpenMode.ForRead) as SampleLine)
            {
                if (sline != null)
                {
                    // The parent alignment is found by searching every alignment in the active
                    // drawing, not through this transaction, so the cost grows with the number of
                    // alignments and sample line groups.
                    ObjectId parentAlignmentId = GetSampleLineParentAlignmentId(sline);

                    if (IsValidObjectId(parentAlignmentId))
                    {
                        using (Alignment alignment = ts.GetObject(parentAlignmentId, OpenMode.ForRead) as Alignment)
                        {
                            if (alignment != null)
                            {
                                // The station is read once from the sample line and shared by all
                                // of its sections, because every section point lies on that
                                // station.
                                ObjectIdCollection sectionIds = sline.GetSectionIds();
                                double station = sline.Station;

                                foreach (ObjectId sectionId in sectionIds)
                                {
                                    List<CvxSampleLineSectionPoint> sLinePoints = GetSectionPointsBySectionId(ts, sectionId, alignment, station);

                                    //Create and add new KeyValue pair to the list.
                                    kvpList.Add(new KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>>(sectionId, sLinePoints));
                                }
                            }
                        }
                    }
                }
            }

            return kvpList;
        }

        /// <summary>
        /// Get the list of points for a given Section.
        /// </summary>
        /// <param name="ts">An active database transaction.</param>
        /// <param name="sectionId">The ObjectId of the Section whose points to retrieve.</param>
        /// <param name="c3dAlignment">The parent Alignment object of the Sample Line. This is required to calculate point station and offset informaiton.</param>
        /// <param name="station">The station of the parent Sample Line. This is required to calculate point station and offset informaiton.</param>
        /// <returns>The first run of connected section points that holds more than one point.</returns>
        internal static List<CvxSampleLineSectionPoint> GetSectionPointsBySectionId(Transaction ts, ObjectId sectionId, Alignment c3dAlignment, double station)
        {
            List<CvxSampleLineSectionPoint> points = new List<CvxSampleLineSectionPoint>();

            if (!IsValidObjectId(sectionId))
            {
                return points;
            }

            List<List<CvxSampleLineSectionPoint>> pointsList = new List<List<CvxSampleLineSectionPoint>>();

            using (Section section = ts.GetObject(sectionId, OpenMode.ForRead) as Section)
            {
                if (section != null)
                {
                    int indexCount = 0;

                    bool lastPointHasNegativeSegmentTo = true;

                    foreach (SectionPoint cPoint in section.SectionPoints)
                    {
                        bool cPointHasNegativeSegmentTo = cPoint.SegmentTo == -1;

                        // Consecutive -1 points are isolated points that connect to nothing, so
                        // they never open or join a run.
                        if (lastPointHasNegativeSegmentTo && cPointHasNegativeSegmentTo)
                        {
                            continue;
                        }

                        // The previous point ended a run, or this is the first point, so a new run
                        // starts and its point index restarts at zero.
                        if (lastPointHasNegativeSegmentTo)
                        {
                            pointsList.Add(new List<CvxSampleLineSectionPoint>());
                            indexCount = 0;
                        }

                        // The run being built is always the last list in pointsList, and
                        // indexCount equals its current length because it is only advanced for
                        // points that link onward. The -1 point that closes a run is added with
                        // the same index as the last point before it is incremented, so
                        // getSectionPoint still finds pointsList[pointIndex - 1] in range.
                        CvxSampleLineSectionPoint newPoint = getSectionPoint(ts, cPoint, c3dAlignment, station, indexCount, pointsList[pointsList.Count - 1]);

                        pointsList[pointsList.Count - 1].Add(newPoint);

                        lastPointHasNegativeSegmentTo = cPointHasNegativeSegmentTo;

                        // Only points that link onward advance the index. The closing -1 point of
                        // a run therefore reuses the following index value, but it is the last
                        // point added to that run.
                        if (!cPointHasNegativeSegmentTo)
                        {
                            indexCount++;
                        }
                    }
                }
            }

            // Only the first run with more than one point is returned, and later runs are dropped.
            // If every run holds a single point, or the section has no points, an empty list is
            // returned.
            foreach (List<CvxSampleLineSectionPoint> pointList in pointsList)
            {
                if (pointList.Count > 1)
                {
                    points = pointList;
                    break;
                }
            }

            return points;
        }

        /// <summary>
        /// Builds one output point from a section point. X of the section location is the offset
        /// from the alignment and Y is the elevation. Offset and slope are measured against
        /// pointsList[pointIndex - 1], so pointsList must already hold that many points of the same
        /// run.
        /// </summary>
        private static CvxSampleLineSectionPoint getSectionPoint(Transaction ts, SectionPoint c3dSectionPoint, Alignment c3dAlignment, double station, int pointIndex, List<CvxSampleLineSectionPoint> pointsList)
        {
            double cSecOffset = c3dSectionPoint.Location.X;
            double cSecElevation = c3dSectionPoint.Location.Y;

            // Calculate Northing/Easting safely - point might be outside alignment range
            double pointEasting = double.NaN;
            double pointNorthing = double.NaN;
            try
            {
                // Converts the sample line station and the point offset to plan coordinates. Any
                // exception leaves both values NaN, so callers must handle NaN coordinates rather
                // than expect a failure.
                c3dAlignment.PointLocation(station, cSecOffset, ref pointEasting, ref pointNorthing);
            }
            catch
            {
                // Point outside alignment range - leave as NaN
                pointEasting = double.NaN;
                pointNorthing = double.NaN;
            }

            CvxSampleLineSectionPoint newPoint = new CvxSampleLineSectionPoint(pointIndex)
            {
                Coordinate = new Point2d(pointNorthing, pointEasting),
                Station = station,
                OffsetElevation = new Point2d(cSecOffset, cSecElevation),

            };

            // The first point of a run has no previous point, so its OffsetFromPreviousPoint and
            // SlopeFromPreviousPoint keep their defaults.
            if (pointIndex > 0)
            {
                Point2d lastOfsElv = pointsList[pointIndex - 1].OffsetElevation;

                // Horizontal distance is unsigned and vertical distance is signed, so the slope
                // sign follows the elevation change only. Example: previous (-5, 100), current
                // (-2, 100.6) gives (3, 0.6) and a slope of 0.2.
                double ofsHrzDist = Math.Abs(cSecOffset - lastOfsElv.X);
                double ofsVrtDist = cSecElevation - lastOfsElv.Y;

                newPoint.OffsetFromPreviousPoint = new Point2d(ofsHrzDist, ofsVrtDist);
                // Two points at the same offset, such as a vertical face, give NaN instead of a
                // division by zero or infinity.
                newPoint.SlopeFromPreviousPoint = ofsHrzDist == 0 ? double.NaN : ofsVrtDist / ofsHrzDist;
            }

            return newPoint;
        }
    }
}
