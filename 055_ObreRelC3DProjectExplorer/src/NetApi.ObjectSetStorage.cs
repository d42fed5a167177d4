/*
 * Stores and restores object sets, their items and a report-version history in the active
 * drawing's named objects dictionary, each as one Xrecord of typed values under a fixed key. Each
 * read method opens the dictionary read-only and rebuilds in-memory lists. Each write method locks
 * the document, clears or replaces the key's Xrecord, and commits. Object-set items are read from
 * whichever of three keys is found first, each with its own field layout, and are always written
 * back under the nodLocation_ObjectSetItems_r2023 key. The remaining helpers classify Civil
 * objects by their runtime class and expand container objects into their member ids for viewport
 * highlighting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Point3d = Autodesk.AutoCAD.Geometry.Point3d;
using String = System.String;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        #region "NOD/NamedObjectsDictionary Methods"

        /// <summary>
        /// Returns one inner list per object set, filled with that set's items. The outer list's
        /// size comes from the count stored in the record, not from the items, so a set with no
        /// surviving items still gets an empty list.
        /// </summary>
        internal static List<List<CvxObjectSetItem>> ReadObjectSetItemsFromNOD()
        {
            // Stays empty and is returned as is when the dictionary is missing or none of the
            // three keys is present.
            var myList = new List<List<CvxObjectSetItem>>();
            Database currentDatabase = Application.DocumentManager.MdiActiveDocument.Database;
            
            using (Transaction ts = currentDatabase.TransactionManager.StartTransaction())
            {
                using (var namedObjectsDictionary = ts.GetObject(currentDatabase.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary)
                {
                    if (namedObjectsDictionary == null)
                    {
                        return myList;
                    }
                    // The keys are tried in a fixed order and only the first match is read, so
                    // nodLocation_ObjectSetItems_r2023 wins even when the V6 or V5 keys are also
                    // present.
                    if (namedObjectsDictionary.Contains(nodLocation_ObjectSetItems_r2023))
                    {
                        ObjectId objectSetsXRecordId = namedObjectsDictionary.GetAt(nodLocation_ObjectSetItems_r2023);
                        using (var objectSetsXRecord = (Xrecord)ts.GetObject(objectSetsXRecordId, OpenMode.ForRead))
                        {
                            // Element 0 holds the number of sets; every later element belongs to
                            // an item group.
                            TypedValue[] objectSetsList = objectSetsXRecord.Data.AsArray();
                            for (int i = 0, loopTo = (int)objectSetsList[0].Value; i < loopTo; i++)
                                myList.Add(new List<CvxObjectSetItem>());
                            // Groups are eight values wide and start at index 1. For example, a
                            // count of 2 followed by two items gives 17 values, so i takes the
                            // values 1 and 9 and the loop stops once i passes 16.
                            for (int i = 1, loopTo1 = objectSetsList.Length - 1; i <= loopTo1; i += 8)
                            {
                                ObjectId itemObjId = (ObjectId)objectSetsList[i].Value;
                                string rawFilterString = objectSetsList[i + 1].Value.ToString();
                                // An item whose stored ObjectId fails IsValidObjectId is dropped,
                                // even though its set index is still read as part of the group.
                                if (IsValidObjectId(itemObjId))
                                {
                                    // Layout per group is id, raw filter, sub-object type, object
                                    // table layout, sub-object table layout, compared object
                                    // handle as a hex string, notes, set index. The handle is
                                    // turned back into an ObjectId inside this transaction.
                                    var workingObjectSetItem = new CvxObjectSetItem(itemObjId, rawFilterString)
                                    {
                                        SubObjectType = (int)objectSetsList[i + 2].Value,
                                        ObjectTableLayout = (BaseObjectTableLayout)objectSetsList[i + 3].Value,
                                        SubObjectTableLayout = (SubObjectTableLayout)objectSetsList[i + 4].Value,
                                        ComparedId = ConvertHandleAsHexStringToObjectId(ts, objectSetsList[i + 5].Value.ToString()),
                                        Notes = objectSetsList[i + 6].Value.ToString()
                                    };
                                    // The last value of the group picks the inner list, so it must
                                    // be below the count read from element 0.
                                    int setIndexPosition = (int)objectSetsList[i + 7].Value;
                                    myList[setIndexPosition].Add(workingObjectSetItem);
                                }
                            }
                        }
                    }
                    else if (namedObjectsDictionary.Contains(nodLocation_ObjectSetItems_V6))
                    {
                        ObjectId objectSetsXRecordId = namedObjectsDictionary.GetAt(nodLocation_ObjectSetItems_V6);
                        using (var objectSetsXRecord = (Xrecord)ts.GetObject(objectSetsXRecordId, OpenMode.ForRead))
                        {
                            TypedValue[] objectSetsList = objectSetsXRecord.Data.AsArray();
                            for (int i = 0, loopTo2 = (int)objectSetsList[0].Value; i < loopTo2; i++)
                                myList.Add(new List<CvxObjectSetItem>());
                            // Same layout as the eight-value groups but without notes, so groups
                            // are seven values wide and the set index sits at offset 6.
                            for (int i = 1, loopTo3 = objectSetsList.Length - 1; i <= loopTo3; i += 7)
                            {
                                ObjectId itemObjId = (ObjectId)objectSetsList[i].Value;
                                string rawFilterString = objectSetsList[i + 1].Value.ToString();
                                if (IsValidObjectId(itemObjId))
                                {
                                    var workingObjectSetItem = new CvxObjectSetItem(itemObjId, rawFilterString)
                                    {
                                        SubObjectType = (int)objectSetsList[i + 2].Value,
                                        ObjectTableLayout = (BaseObjectTableLayout)objectSetsList[i + 3].Value,
                                        SubObjectTableLayout = (SubObjectTableLayout)objectSetsList[i + 4].Value,
                                        ComparedId = ConvertHandleAsHexStringToObjectId(ts, objectSetsList[i + 5].Value.ToString())
                                    };
                                    int setIndexPosition = (int)objectSetsList[i + 6].Value;
                                    myList[setIndexPosition].Add(workingObjectSetItem);
                                }
                            }
                        }
                    }
                    else if (namedObjectsDictionary.Contains(nodLocation_ObjectSetItems_V5))
                    {
                        ObjectId objectSetsXRecordId = namedObjectsDictionary.GetAt(nodLocation_ObjectSetItems_V5);
                        using (var objectSetsXRecord = (Xrecord)ts.GetObject(objectSetsXRecordId, OpenMode.ForRead))
                        {
                            TypedValue[] objectSetsList = objectSetsXRecord.Data.AsArray();
                            for (int i = 0, loopTo4 = (int)objectSetsList[0].Value; i < loopTo4; i++)
                                myList.Add(new List<CvxObjectSetItem>());
                            // Groups are three values wide in a different order: id, set index,
                            // raw filter. Everything else has to be derived from the filter string
                            // below.
                            for (int i = 1, loopTo5 = objectSetsList.Length - 1; i <= loopTo5; i += 3)
                            {
                                ObjectId objId = (ObjectId)objectSetsList[i].Value;
                                int setIndexPosition = (int)objectSetsList[i + 1].Value;
                                string rawFilterString = objectSetsList[i + 2].Value.ToString();
                                if (IsValidObjectId(objId))
                                {
                                    var workingObjectSetItem = new CvxObjectSetItem(objId, rawFilterString);
                                    // For pipe networks the filter string packs an alignment, a
                                    // profile and a compared object; these are split out and a
                                    // new-style filter string is built from them.
                                    if (workingObjectSetItem.BaseObjectType == CvxBaseObjectType.PipeNetwork)
                                    {
                                        ObjectIdCollection workingIds = CvxObjectSetUtilities.GetLegacyObjectSetItemFilterFromPipeNetwork(ts, workingObjectSetItem.RawFilterString);
                                        ObjectId alignmentId = workingIds[0];
                                        ObjectId profileId = workingIds[1];
                                        ObjectId comparedId = workingIds[2];
                                        // SubObjectType is 2 only when both the alignment and the
                                        // profile ids are valid; if either is invalid it is 3.
                                        if (IsValidObjectId(alignmentId) && IsValidObjectId(profileId))
                                        {
                                            workingObjectSetItem.SubObjectType = 2;
                                        }
                                        else
                                        {
                                            workingObjectSetItem.SubObjectType = 3;
                                        }
                                        workingObjectSetItem.ComparedId = comparedId;
                                        // The rebuilt filter gets a fresh, empty
                                        // CvxPropertySetFilter, because this layout stores no
                                        // property-set filter.
                                        workingObjectSetItem.RawFilterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForPipeNetwork(alignmentId, profileId, new CvxPropertySetFilter());
                                    }
                                    else if (workingObjectSetItem.BaseObjectType == CvxBaseObjectType.Corridor)
                                    {
                                        string[] filterFeatureLines;
                                        ObjectId comparedId;
                                        int codeSetStylesId;
                                        int infoBoxCodeState;
                                        int displayCodeState;
                                        int computeCodeOption;
                                        bool isClipBoundariesRequired;
                                        // Corridor filter strings hold several settings. Each is
                                        // pulled out through an out parameter and then written
                                        // straight back into the new filter format, except the
                                        // compared id, which moves to its own property.
                                        CvxObjectSetUtilities.GetLegacyObjectSetItemFilterFromCorridor(ts, workingObjectSetItem.RawFilterString, out filterFeatureLines, out comparedId, out codeSetStylesId, out infoBoxCodeState, out displayCodeState, out computeCodeOption, out isClipBoundariesRequired);
                                        workingObjectSetItem.ComparedId = comparedId;
                                        workingObjectSetItem.RawFilterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForCorridor(codeSetStylesId, filterFeatureLines, infoBoxCodeState, displayCodeState, computeCodeOption, isClipBoundariesRequired, new CvxPropertySetFilter());
                                    }
                                    else
                                    {
                                        // For every other object type, the whole filter string is
                                        // the compared object's handle; it becomes ComparedId and
                                        // the filter is cleared.
                                        workingObjectSetItem.ComparedId = ConvertHandleAsHexStringToObjectId(ts, workingObjectSetItem.RawFilterString);
                                        workingObjectSetItem.RawFilterString = string.Empty;
                                    }
                                    myList[setIndexPosition].Add(workingObjectSetItem);
                                }
                            }
                        }
                    }
                }
            }
            return myList;
        }

        /// <summary>
        /// Rewrites the object-set Xrecord from the given sets and returns how many were passed in,
        /// or -1 when there is no active document or no dictionary.
        /// </summary>
        internal static int WriteObjectSetsToNOD(List<CvxObjectSet> objectSets)
        {
            if (Application.DocumentManager.Count == 0 || Application.DocumentManager.MdiActiveDocument == null)
            {
                return -1;
            }

            Document doc = Application.DocumentManager.MdiActiveDocument;
            // The lock is held for the whole transaction because the dictionary is opened for
            // write.
            using (doc.LockDocument())
            {
                using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
                {
                    using (var namedObjectsDictionary = ts.GetObject(doc.Database.NamedObjectsDictionaryId, OpenMode.ForWrite) as DBDictionary)
                    {
                        if (namedObjectsDictionary == null)
                        {
                            // Returning here disposes the transaction without Commit, so nothing
                            // is changed in the drawing.
                            return -1;
                        }
                        // The V5 and V6 keys are deleted on every write, so after a commit only
                        // the nodLocation_ObjectSets_r2023 entry can remain.
                        if (namedObjectsDictionary.Contains(nodLocation_ObjectSets_V5))
                        {
                            namedObjectsDictionary.Remove(nodLocation_ObjectSets_V5);
                        }
                        if (namedObjectsDictionary.Contains(nodLocation_ObjectSets_V6))
                        {
                            namedObjectsDictionary.Remove(nodLocation_ObjectSets_V6);
                        }


                        // An empty list removes the entry entirely rather than storing an empty
                        // Xrecord.
                        if (objectSets.Count == 0)
                        {
                            if (namedObjectsDictionary.Contains(nodLocation_ObjectSets_r2023))
                            {
                                namedObjectsDictionary.Remove(nodLocation_ObjectSets_r2023);
                            }
                        }
                        else
                        {
                            var myResbuf = new ResultBuffer();
                            // write them out one by one to the outlying array/buffer:
                            foreach (CvxObjectSet mySet in objectSets)
                            {
                                // Each set appends its own values to the shared buffer. Their
                                // order in the buffer is the order of the list, and no count value
                                // is written ahead of them.
                                mySet.WriteToAcadNOD(myResbuf);
                            }
                            var objectSetsXRecord = new Xrecord
                            {
                                Data = myResbuf
                            };
                            // SetAt stores the new Xrecord under the key, replacing any entry
                            // already there.
                            namedObjectsDictionary.SetAt(nodLocation_ObjectSets_r2023, objectSetsXRecord);
                            // Registers the new Xrecord with the transaction so that it is saved
                            // on Commit.
                            ts.AddNewlyCreatedDBObject(objectSetsXRecord, true);
                        }
                    }
                    ts.Commit();
                }
            }
            // A non-negative result is the number of sets written, including 0 when the entry was
            // removed.
            return objectSets.Count;
        }

        /// <summary>
        /// Writes the nested item lists back in the eight-value layout that
        /// ReadObjectSetItemsFromNOD reads first. Returns the number of sets, or -1 on failure.
        /// </summary>
        internal static int WriteObjectSetItemsToNOD(List<List<CvxObjectSetItem>> oSetList)
        {
            if (Application.DocumentManager.Count == 0 || Application.DocumentManager.MdiActiveDocument == null)
            {
                return -1;
            }

            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
                {
                    using (var namedObjectsDictionary = ts.GetObject(doc.Database.NamedObjectsDictionaryId, OpenMode.ForWrite) as DBDictionary)
                    {
                        if (namedObjectsDictionary == null)
                        {
                            return -1;
                        }
                        // The V5 and V6 item keys are removed so that a later read cannot pick up
                        // stale data in another layout.
                        if (namedObjectsDictionary.Contains(nodLocation_ObjectSetItems_V5))
                        {
                            namedObjectsDictionary.Remove(nodLocation_ObjectSetItems_V5);
                        }
                        if (namedObjectsDictionary.Contains(nodLocation_ObjectSetItems_V6))
                        {
                            namedObjectsDictionary.Remove(nodLocation_ObjectSetItems_V6);
                        }
                        // With no sets, the entry is deleted instead of being written as a lone
                        // zero count.
                        if (oSetList.Count == 0)
                        {
                            if (namedObjectsDictionary.Contains(nodLocation_ObjectSetItems_r2023))
                            {
                                namedObjectsDictionary.Remove(nodLocation_ObjectSetItems_r2023);
                            }
                        }
                        else
                        {
                            var myResbuf = new ResultBuffer();
                            // This leading count is what the reader uses to size its outer list,
                            // so it must equal the number of inner lists, including empty ones.
                            myResbuf.Add(new TypedValue((int)DxfCode.Int32, oSetList.Count));
                            int index = -1;
                            foreach (List<CvxObjectSetItem> itemList in oSetList)
                            {
                                // The index is the position of the inner list in oSetList,
                                // starting at 0. Each item passes it to WriteToAcadNOD, and the
                                // reader files the item under the set at that index.
                                index += 1;
                                foreach (CvxObjectSetItem item in itemList)
                                {
                                    // Empty inner lists add no values, but they still count toward
                                    // the leading total, so their positions survive a round trip.
                                    item.WriteToAcadNOD(myResbuf, index);
                                }
                            }
                            var objectSetsXRecord = new Xrecord
                            {
                                Data = myResbuf
                            };
                            namedObjectsDictionary.SetAt(nodLocation_ObjectSetItems_r2023, objectSetsXRecord);
                            ts.AddNewlyCreatedDBObject(objectSetsXRecord, true);
                        }
                    }
                    ts.Commit();
                }
            }
            // Returns the number of sets, not the number of items written.
            return oSetList.Count;
        }

        /// <summary>
        /// Reads the report-version history as a list of eight-integer arrays in the order they
        /// were stored. Returns an empty list when the key or dictionary is absent.
        /// </summary>
        internal static List<int[]> ReadOutputHistoryFromNOD()
        {
            string myLocation = strNodReportVersionDirectoryLocation;
            var myList = new List<int[]>();
            Database currentDatabase = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ts = currentDatabase.TransactionManager.StartTransaction())
            {
                using (var namedObjectsDictionary = ts.GetObject(currentDatabase.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary)
                {
                    if (namedObjectsDictionary != null)
                    {
                        if (namedObjectsDictionary.Contains(myLocation))
                        {
                            ObjectId outputListXRecordId = namedObjectsDictionary.GetAt(myLocation);
                            using (var outputListXRecord = (Xrecord)ts.GetObject(outputListXRecordId, OpenMode.ForRead))
                            {
                                TypedValue[] outputList = outputListXRecord.Data.AsArray();
                                // Each entry takes eight consecutive Int32 values: revision, week
                                // of year, day, month, year, window handle, day of year and a
                                // reserved value. This matches what AddNewReportVersionToDirectory
                                // builds.
                                for (int i = 0, loopTo = outputList.Length - 1; i <= loopTo; i += 8)
                                {
                                    int[] temp = { (int)outputList[i].Value, (int)outputList[i + 1].Value, (int)outputList[i + 2].Value, (int)outputList[i + 3].Value, (int)outputList[i + 4].Value, (int)outputList[i + 5].Value, (int)outputList[i + 6].Value, (int)outputList[i + 7].Value };
                                    myList.Add(temp);
                                }
                            }
                        }
                    }
                }
            }
            return myList;
        }

        /// <summary>
        /// Replaces the stored history with myList, writing eight Int32 values per entry. Returns
        /// the entry count, or -1 when there is no active document or no dictionary.
        /// </summary>
        internal static int WriteReportVersionDirectoryToNOD(List<int[]> myList)
        {
            if (Application.DocumentManager.Count == 0 || Application.DocumentManager.MdiActiveDocument == null)
            {
                return -1;
            }

            string myLocation = strNodReportVersionDirectoryLocation;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
                {
                    using (var namedObjectsDictionary = ts.GetObject(doc.Database.NamedObjectsDictionaryId, OpenMode.ForWrite) as DBDictionary)
                    {
                        if (namedObjectsDictionary == null)
                        {
                            return -1;
                        }
                        // An empty history removes the key instead of storing an empty Xrecord.
                        if (myList.Count == 0)
                        {
                            if (namedObjectsDictionary.Contains(myLocation))
                            {
                                namedObjectsDictionary.Remove(myLocation);
                            }
                        }
                        else
                        {
                            // Only indexes 0 to 7 of each array are written, so every array must
                            // hold at least eight values.
                            var myResbuf = new ResultBuffer();
                            foreach (var obj in myList)
                            {
                                myResbuf.Add(new TypedValue((int)DxfCode.Int32, obj[0]));
                                myResbuf.Add(new TypedValue((int)DxfCode.Int32, obj[1]));
                                myResbuf.Add(new TypedValue((int)DxfCode.Int32, obj[2]));
                                myResbuf.Add(new TypedValue((int)DxfCode.Int32, obj[3]));
                                myResbuf.Add(new TypedValue((int)DxfCode.Int32, obj[4]));
                                myResbuf.Add(new TypedValue((int)DxfCode.Int32, obj[5]));
                                myResbuf.Add(new TypedValue((int)DxfCode.Int32, obj[6]));
                                myResbuf.Add(new TypedValue((int)DxfCode.Int32, obj[7]));
                            }
                            var outputListXRecord = new Xrecord
                            {
                                Data = myResbuf
                            };
                            namedObjectsDictionary.SetAt(myLocation, outputListXRecord);
                            ts.AddNewlyCreatedDBObject(outputListXRecord, true);
                        }
                    }
                    ts.Commit();
                }
            }
            return myList.Count;
        }

        /// <summary>
        /// Appends a new version entry to the list in memory only; it is stored only when the list
        /// is later passed to WriteReportVersionDirectoryToNOD. Returns the new count, for example
        /// 3 after adding to a two-entry list.
        /// </summary>
        internal static int AddNewReportVersionToDirectory(ref List<int[]> myList)
        {
            // All date fields come from this one UTC timestamp, so day, month, year, day of year
            // and week agree with each other.
            DateTime currentTime = DateTime.UtcNow;
            int myRevision = 0; // new report version always has 0 revisions
            int myWeekOfYear = GetWeekOfYearFromDateTime(currentTime);
            int myAcadMainWindowHandle = GetAcadMainWindowHandle();
            int myReserved = 0; // not used
            // The field order here fixes the meaning of each index that the read, write and
            // revision methods rely on.
            int[] newItem = { myRevision, myWeekOfYear, currentTime.Day, currentTime.Month, currentTime.Year, myAcadMainWindowHandle, currentTime.DayOfYear, myReserved };
            myList.Add(newItem);
            return myList.Count;
        }
        #endregion

        #region "AutoCAD Functions"
        /// <summary>
        /// Returns the main window handle as an int, or 0 if getting or narrowing it throws.
        /// </summary>
        internal static int GetAcadMainWindowHandle()
        {
            int requestedHandle = 0;
            try
            {
                // IntPtr.ToInt32 throws OverflowException when a 64-bit handle does not fit in an
                // int, and that case falls through to 0.
                requestedHandle = Autodesk.AutoCAD.ApplicationServices.Core.Application.MainWindow.Handle.ToInt32();
            }
            catch
            {
                requestedHandle = 0;
            }
            return requestedHandle;
        }
        /// <summary>
        /// Sets the revision of the newest entry only; an empty list is left unchanged.
        /// </summary>
        internal static void SetNewRevisionForCurrentReportVersion(ref List<int[]> myList, int nextRevision)
        {
            if (myList.Count == 0)
            {
                return;
            }
            int[] oldItem = myList.Last();
            // A new array is built and swapped in rather than changing index 0, so any other
            // reference to the old array still sees its earlier revision.
            int[] newItem = { nextRevision, oldItem[1], oldItem[2], oldItem[3], oldItem[4], oldItem[5], oldItem[6], oldItem[7] };
            myList[myList.Count - 1] = newItem;
        }

        /// <summary>
        /// Returns one more than the newest entry's revision, for example 5 when the last entry
        /// holds 4, or 0 when the list is empty.
        /// </summary>
        internal static int GetNextRevisionForCurrentReportVersion(ref List<int[]> myList)
        {
            if (myList.Count == 0)
            {
                return 0;
            }
            int[] currentItem = myList.Last();
            return currentItem[0] + 1;
        }

        /// <summary>
        /// Uses the invariant culture's Gregorian calendar and its week rule and first day of week,
        /// so the result does not depend on the user's regional settings.
        /// </summary>
        internal static int GetWeekOfYearFromDateTime(DateTime currentTime)
        {
            System.Globalization.CultureInfo myCulture = System.Globalization.CultureInfo.InvariantCulture;
            System.Globalization.Calendar myCaly = myCulture.Calendar;
            System.Globalization.CalendarWeekRule myCalw = myCulture.DateTimeFormat.CalendarWeekRule;
            DayOfWeek myDOW = myCulture.DateTimeFormat.FirstDayOfWeek;
            return myCaly.GetWeekOfYear(currentTime, myCalw, myDOW);
        }

        /// <summary>
        /// Replaces the counter token in the proposed name with the lowest number, starting at 1,
        /// that gives a name not already in the list. A name without the token is returned
        /// unchanged, even if it already exists.
        /// </summary>
        internal static string AutoIncrementObjectSetName(List<string> myExistingSetNames, string strProposedSetName, string strCounter)
        {
            // The token search ignores case, as does the replacement below, so "#" or "[N]" style
            // tokens match in any casing.
            if (!strProposedSetName.Contains(strCounter, StringComparison.OrdinalIgnoreCase))
            {
                return strProposedSetName;
            }
            int count = 1;
            // The token is escaped so that characters such as "#" or "[" are matched literally
            // rather than as regex syntax. Every occurrence is replaced.
            string workingSetName = System.Text.RegularExpressions.Regex.Replace(strProposedSetName, System.Text.RegularExpressions.Regex.Escape(strCounter), count.ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // For example, proposing "Set #" with counter "#" when "Set 1" and "Set 2" exist tries
            // 1 and 2 and returns "Set 3". The existence check itself is case-sensitive.
            while (myExistingSetNames.Contains(workingSetName))
            {
                count += 1;
                workingSetName = System.Text.RegularExpressions.Regex.Replace(strProposedSetName, System.Text.RegularExpressions.Regex.Escape(strCounter), count.ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            return workingSetName;
        }

        /// <summary>
        /// Maps an id to its base object type by comparing its exact runtime class, so a subclass
        /// would not match. Anything unrecognised yields None.
        /// </summary>
        internal static CvxBaseObjectType GetBaseObjectTypeByObjectId(ObjectId myObjectId)
        {
            // Reading ObjectClass from the id needs no open transaction.
            RXClass baseClassType = myObjectId.ObjectClass;
            if (baseClassType == RXObject.GetClass(typeof(Alignment)))
            {
                return CvxBaseObjectType.AlignmentOrProfile;
            }
            if (baseClassType == RXObject.GetClass(typeof(Profile)))
            {
                return CvxBaseObjectType.AlignmentOrProfile;
            }
            if (baseClassType == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Assembly)))
            {
                return CvxBaseObjectType.Assembly;
            }
            if (baseClassType == RXObject.GetClass(typeof(Subassembly)))
            {
                return CvxBaseObjectType.Subassembly;
            }
            if (baseClassType == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Corridor)))
            {
                return CvxBaseObjectType.Corridor;
            }
            if (baseClassType == RXObject.GetClass(typeof(PointGroup)))
            {
                return CvxBaseObjectType.PointGroup;
            }
            // Surfaces and site feature lines are recognised through helper checks rather than a
            // single class comparison.
            if (IsSurfaceId(myObjectId))
            {
                return CvxBaseObjectType.Surface;
            }
            if (IsSiteFeatureLineId(myObjectId))
            {
                return CvxBaseObjectType.SiteFeatureLine;
            }
            if (baseClassType == RXObject.GetClass(typeof(Parcel)))
            {
                return CvxBaseObjectType.SiteParcel;
            }
            if (baseClassType == RXObject.GetClass(typeof(Catchment)))
            {
                return CvxBaseObjectType.Catchment;
            }
            if (baseClassType == RXObject.GetClass(typeof(Network)))
            {
                return CvxBaseObjectType.PipeNetwork;
            }
            if (baseClassType == RXObject.GetClass(typeof(PressurePipeNetwork)))
            {
                return CvxBaseObjectType.PressureNetwork;
            }
            if (baseClassType == RXObject.GetClass(typeof(SampleLineGroup)))
            {
                return CvxBaseObjectType.SampleLineGroup;
            }
            if (baseClassType == RXObject.GetClass(typeof(BlockTableRecord)))
            {
                return CvxBaseObjectType.BlockTableRecord;
            }
            if (baseClassType == RXObject.GetClass(typeof(PropertySetDefinition)))
            {
                return CvxBaseObjectType.PropertySetDefinition;
            }
            // Property-set definitions and block table records are still classified here, even
            // though GetSelectionSetByBaseObjectType treats them differently.
            return CvxBaseObjectType.None;
        }
        /// <summary>
        /// Highlights or unhighlights in the viewport the objects the given ids stand for, after
        /// expanding containers and adding each profile's parent alignment.
        /// </summary>
        internal static void HighlightinViewportByObjectIdList(List<ObjectId> inputIds, bool doHighlight)
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                // The transaction is never committed, so it is rolled back on disposal;
                // highlighting does not need any database change to persist.
                using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
                {
                    List<ObjectId> workingIds = GetSelectionSetByBaseObjectType(ts, inputIds, true);
                    highlightInViewportByObjectIdList(ts, workingIds, doHighlight);
                }
            }
        }

        /// <summary>
        /// Expands each base object id into the entity ids that represent it. Networks, pressure
        /// networks and sample line groups become their parts, block definitions become their
        /// references, and point groups become their points.
        /// </summary>
        internal static List<ObjectId> GetSelectionSetByBaseObjectType(Transaction ts, List<ObjectId> baseObjectIds, bool isProfileParentNeeded)
        {
            var myList = new List<ObjectId>();
            foreach (ObjectId myObjectId in baseObjectIds)
            {
                // A profile keeps its own id and, when isProfileParentNeeded is true, also adds
                // its alignment.
                if (myObjectId.ObjectClass == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Profile)))
                {
                    myList.Add(myObjectId);
                    if (isProfileParentNeeded)
                    {
                        myList.Add(GetAlignmentIdByAlignmentorProfileId(ts, myObjectId));
                    }
                    continue;
                }
                if (myObjectId.ObjectClass == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Network)))
                {
                    myList.AddRange(GetNetworkPartsAsObjectIds(ts, myObjectId));
                    continue;
                }
                if (myObjectId.ObjectClass == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PressurePipeNetwork)))
                {
                    myList.AddRange(GetPressureNetworkPartsAsObjectIds(ts, myObjectId));
                    continue;
                }
                if (myObjectId.ObjectClass == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.SampleLineGroup)))
                {
                    myList.AddRange(GetSampleLinesAsObjectIds(ts, myObjectId));
                    continue;
                }
                if (myObjectId.ObjectClass == RXObject.GetClass(typeof(BlockTableRecord)))
                {
                    myList.AddRange(GetBlockReferenceObjectIdsByBlockTableRecord(ts, myObjectId));
                    continue;
                }
                if (myObjectId.ObjectClass == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PointGroup)))
                {
                    // Only point ids are checked against what is already collected, so points
                    // shared by two groups appear once. Duplicates from other branches are kept.
                    foreach (ObjectId pointId in GetPointIdsByPointGroupId(ts, myObjectId))
                    {
                        if (!myList.Contains(pointId))
                        {
                            myList.Add(pointId);
                        }
                    }
                    continue;
                }
                // Property-set definitions are dropped because they have no entity to select.
                // Every other unmatched id passes through unchanged.
                if (myObjectId.ObjectClass != RXObject.GetClass(typeof(PropertySetDefinition)))
                {
                    myList.Add(myObjectId);
                }
            }
            // The result keeps the input order, with each object's expanded ids placed where that
            // object appeared in the input.
            return myList;
        }

        #endregion
    }
}
