/*
 * Reads Civil 3D style collections of the active document into lists of (ObjectId, name) pairs,
 * optionally sorted by name ignoring case, and looks up code set style names, codes and feature
 * line styles. It also keeps two kinds of data as Xrecords in the drawing's named objects
 * dictionary: the report history and the object sets. Report history is a flat run of eight typed
 * values per entry: one Int16, four Int32 and three strings. WriteVersionDictionaryToNOD rewrites
 * the whole record from a list, and AddVersionDictionaryItemToNOD appends one entry to the
 * caller's list before calling it. Object sets are read from the first of three dictionary keys
 * found, using 17 or 6 values per entry.
 */
using Acad = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices.Styles;

#pragma warning disable IDE1006 // Naming Styles

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        #region "Feature lines"
        /// <summary>
        /// Walks the active civil document's feature line style collection inside the caller's
        /// transaction and collects each style's id with its name. It returns an empty list when no
        /// civil document is active. Ids rejected by IsValidObjectId, and objects that do not open
        /// as FeatureLineStyle, are skipped rather than reported.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetFeatureLineStylesList(Transaction ts, bool doSort)
        {
            var returnList = new List<KeyValuePair<ObjectId, string>>();
            var doc = CivilApplication.ActiveDocument;

            if (doc == null) return returnList;

            using (var styleCollection = doc.Styles.FeatureLineStyles)
            {
                foreach (ObjectId styleId in styleCollection)
                {
                    if (IsValidObjectId(styleId))
                    {
                        // The "as" cast yields null for an object of any other type, and the null
                        // check below then drops it silently.
                        using (var xStyle = ts.GetObject(styleId, OpenMode.ForRead) as FeatureLineStyle)
                        {
                            if (xStyle != null)
                            {
                                returnList.Add(new KeyValuePair<ObjectId, string>(styleId, xStyle.Name));
                            }
                        }
                    }
                }
                // Sorting happens after every style is collected. List.Sort is not stable, so two
                // styles whose names differ only in case may come back in either order.
                if (doSort) returnList.Sort(sortByObjectStyleName);
            }

            return returnList;
        }
        #endregion

        #region "Parcel lines"
        /// <summary>
        /// Same pattern as the feature line list, applied to parcel styles: it returns an empty
        /// list with no civil document, and skips invalid ids and objects that are not ParcelStyle.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetParcelStylesList(Transaction ts, bool doSort)
        {
            var returnList = new List<KeyValuePair<ObjectId, string>>();
            var doc = CivilApplication.ActiveDocument;

            if (doc == null) return returnList;

            using (var styleCollection = doc.Styles.ParcelStyles)
            {
                foreach (ObjectId styleId in styleCollection)
                {
                    if (IsValidObjectId(styleId))
                    {
                        using (var xStyle = ts.GetObject(styleId, OpenMode.ForRead) as ParcelStyle)
                        {
                            if (xStyle != null)
                            {
                                returnList.Add(new KeyValuePair<ObjectId, string>(styleId, xStyle.Name));
                            }
                        }
                    }
                }
                if (doSort) returnList.Sort(sortByObjectStyleName);
            }

            return returnList;
        }
        #endregion

        #region "Labels"

        /// <summary>
        /// Extension on Transaction that works for any label style collection the caller passes in.
        /// The using block disposes that collection when the method ends, so the caller must not
        /// use the same collection object afterwards. It needs no active civil document, because
        /// the collection is given.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetLabelStylesListByType(this Transaction ts, LabelStyleCollection styleCollection, bool doSort)
        {
            var returnList = new List<KeyValuePair<ObjectId, string>>();

            using (var styleSet = styleCollection)
            {
                foreach (ObjectId styleId in styleSet)
                {
                    if (IsValidObjectId(styleId))
                    {
                        using (var xStyle = ts.GetObject(styleId, OpenMode.ForRead) as LabelStyle)
                        {
                            if (xStyle != null)
                            {
                                returnList.Add(new KeyValuePair<ObjectId, string>(styleId, xStyle.Name));
                            }
                        }
                    }
                }
                if (doSort) returnList.Sort(sortByObjectStyleName);
            }
            return returnList;
        }
        #endregion

        #region "Generic helpers"

        /// <summary>
        /// Copies layer, color, linetype scale, visibility, plot style, linetype and lineweight
        /// from a Civil display style into the export record, and stamps it with sourceHandle.
        /// Assignment goes through the ref parameter, so the caller's variable holds the result. A
        /// null dStyle leaves every field, including sourceHandle, as it was.
        /// </summary>
        internal static void GetDisplayStyle(ref ExportDisplayStyle xStyle, DisplayStyle dStyle, string sourceHandle)
        {
            if (dStyle is not null)
            {
                xStyle.Layer = dStyle.Layer;
                xStyle.Color = dStyle.Color;
                xStyle.LinetypeScale = dStyle.LinetypeScale;
                xStyle.Visible = dStyle.Visible;
                xStyle.PlotStyle = dStyle.PlotStyle;
                xStyle.Linetype = dStyle.Linetype;
                xStyle.Lineweight = dStyle.Lineweight;
                xStyle.sourceHandle = sourceHandle;
            }
        }

        /// <summary>
        /// Comparison used by every list sort here, comparing names only. For example, "beta"
        /// against "Alpha" gives a positive result, so "Alpha" sorts first; "ROAD" against "road"
        /// gives zero.
        /// </summary>
        private static int sortByObjectStyleName(KeyValuePair<ObjectId, string> a, KeyValuePair<ObjectId, string> b)
        {
            return string.Compare(a.Value, b.Value, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Resolves a code set style name in a transaction of its own on the active document's
        /// database. It returns an empty string when no civil document is active, when the id is
        /// not in CodeSetStyles, when IsValidObjectId rejects it, or when the object is not a
        /// CodeSetStyle. The transaction is never committed; it only reads.
        /// </summary>
        internal static string GetCodeSetStyleNameByObjectId(ObjectId styleId)
        {
            string returnValue = string.Empty;
            var doc = CivilApplication.ActiveDocument;

            if (doc == null) return returnValue;

            using (var ts = Acad.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Returning inside the using still disposes the transaction, so this early exit
                // leaves nothing open.
                if (!doc.Styles.CodeSetStyles.Contains(styleId)) return returnValue;

                if (IsValidObjectId(styleId))
                {
                    using (var xStyle = ts.GetObject(styleId, OpenMode.ForRead) as CodeSetStyle)
                    {
                        if (xStyle != null)
                        {
                            returnValue = xStyle.Name;
                        }
                    }
                }
            }

            return returnValue;

        }

        /// <summary>
        /// Builds a table of the code set's codes for one subentity kind, keyed 0, 1, 2 and so on
        /// in enumeration order. Each value is an eight-slot string array: code, description, code
        /// style name, label style name, render material (links only), area fill (links only),
        /// feature line style (markers only), and a last slot that is always empty. For example, a
        /// link style with three codes gives keys 0 to 2, each with slot 6 empty.
        /// </summary>
        internal static Dictionary<int, string[]> GetCodeSetStyleCodesByObjectIdAndCodeType(ObjectId styleId, SubassemblySubentityStyleType myCodeType)
        {
            var returnList = new Dictionary<int, string[]>();

            if (!IsValidObjectId(styleId)) return returnList;

            var doc = CivilApplication.ActiveDocument;

            if (doc == null) return returnList;

            using (var ts = Acad.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (!doc.Styles.CodeSetStyles.Contains(styleId)) return returnList;

                using (var xStyle = ts.GetObject(styleId, OpenMode.ForRead) as CodeSetStyle)
                {
                    if (xStyle != null)
                    {
                        // Setting SubentityStyleType picks which kind of code the following
                        // foreach walks. Only one of the three branches below can match, and any
                        // other value leaves the table empty.
                        xStyle.SubentityStyleType = myCodeType;
                        // Starts at -1 so the pre-increment in each loop makes the first key 0.
                        int intCount = -1;
                        if (myCodeType == SubassemblySubentityStyleType.LinkType)
                        {
                            foreach (var item in xStyle)
                            {
                                intCount++;
                                // Fixed length of eight keeps every row the same shape whatever
                                // the kind, so callers can index slots without checking the kind.
                                var returnValue = new string[8];
                                returnValue[0] = item.Code;
                                returnValue[1] = item.Description;
                                returnValue[2] = item.CodeStyleName;
                                returnValue[3] = item.LabelStyleName;
                                returnValue[4] = item.RenderMaterialStyleName;
                                returnValue[5] = item.MaterialAreaFillStyleName;
                                returnValue[6] = string.Empty;
                                returnValue[7] = string.Empty;
                                returnList.Add(intCount, returnValue);
                            }
                        }
                        if (myCodeType == SubassemblySubentityStyleType.MarkerType)
                        {
                            foreach (var item in xStyle)
                            {
                                intCount++;
                                var returnValue = new string[8];
                                returnValue[0] = item.Code;
                                returnValue[1] = item.Description;
                                returnValue[2] = item.CodeStyleName;
                                returnValue[3] = item.LabelStyleName;
                                returnValue[4] = string.Empty;
                                returnValue[5] = string.Empty;
                                returnValue[6] = item.FeatureLineStyleName;
                                returnValue[7] = string.Empty;
                                returnList.Add(intCount, returnValue);
                            }
                        }
                        if (myCodeType == SubassemblySubentityStyleType.ShapeType)
                        {
                            foreach (var item in xStyle)
                            {
                                intCount++;
                                var returnValue = new string[8];
                                returnValue[0] = item.Code;
                                returnValue[1] = item.Description;
                                returnValue[2] = item.CodeStyleName;
                                returnValue[3] = item.LabelStyleName;
                                returnValue[4] = string.Empty;
                                returnValue[5] = string.Empty;
                                returnValue[6] = string.Empty;
                                returnValue[7] = string.Empty;
                                returnList.Add(intCount, returnValue);
                            }
                        }
                    }
                }
            }

            return returnList;

        }

        /// <summary>
        /// Finds the feature line style assigned to a point (marker) code in a code set style. It
        /// switches the style to MarkerType before enumerating, so link and shape codes are never
        /// searched. A null style, no matching code, or a match without a valid feature line style
        /// id all give ObjectId.Null.
        /// </summary>
        internal static ObjectId GetFeatureLineStyleIdByCodeSetStyleAndPointCode(Transaction ts,
            CodeSetStyle c3dStyle, string strCode)
        {
            var returnId = ObjectId.Null;

            if (c3dStyle == null) return returnId;

            c3dStyle.SubentityStyleType = SubassemblySubentityStyleType.MarkerType;
            foreach (var item in c3dStyle)
            {
                // Case-insensitive match, so "etw" finds "ETW". The first match with a valid style
                // id wins, and strCode must not be null, since ToUpperInvariant is called on it.
                if (item.Code.ToUpperInvariant() == strCode.ToUpperInvariant() && IsValidObjectId(item.FeatureLineStyleId))
                {
                    return item.FeatureLineStyleId;
                }
            }

            return returnId;
        }

        #endregion

        #region "Reporting"

        /// <summary>
        /// Reads the report history Xrecord and returns one pair per entry. The key is {version,
        /// date, hour, minute, revision} and the value is {file path, object set name, user}. The
        /// result is empty when the key is absent.
        /// </summary>
        internal static List<KeyValuePair<int[], string[]>> ReadVersionDictionaryFromNOD()
        {
            var returnValue = new List<KeyValuePair<int[], string[]>>();
            var db = Acad.DocumentManager.MdiActiveDocument.Database;

            using (var ts = db.TransactionManager.StartTransaction())
            {
                using (var dict = ts.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary)
                {
                    if (dict != null && dict.Contains(strNodHistoryLocation))
                    {

                        var lstFVersion = new List<short>();
                        var lstYDate = new List<int>();
                        var lstHHour = new List<int>();
                        var lstMMinute = new List<int>();
                        var lstRRevision = new List<int>();
                        var lstMyFilePath = new List<string>();
                        var lstObjectSetName = new List<string>();
                        var lstCurrentUser = new List<string>();

                        var itemId = dict.GetAt(strNodHistoryLocation);
                        using (var xRec = (Xrecord)ts.GetObject(itemId, OpenMode.ForRead))
                        {
                            var xData = xRec.Data.AsArray();

                            // Steps eight values at a time and expects the data length to be a
                            // multiple of eight. Slot 0 must unbox as short and slots 1 to 4 as
                            // int, as WriteVersionDictionaryToNOD stores them. For example, 16
                            // values give two entries.
                            for (int i = 0; i < xData.Length; i = i + 8)
                            {
                                lstFVersion.Add((short)xData[i].Value);
                                lstYDate.Add((int)xData[i + 1].Value);
                                lstHHour.Add((int)xData[i + 2].Value);
                                lstMMinute.Add((int)xData[i + 3].Value);
                                lstRRevision.Add((int)xData[i + 4].Value);
                                lstMyFilePath.Add(xData[i + 5].Value.ToString());
                                lstObjectSetName.Add(xData[i + 6].Value.ToString());
                                lstCurrentUser.Add(xData[i + 7].Value.ToString());
                            }

                            // Zips the eight parallel lists back together by index. The short
                            // version widens to int so it fits in the int[] key.
                            for (int i = 0; i < lstFVersion.Count; i++)
                            {
                                returnValue.Add(new KeyValuePair<int[], string[]>(new[] {lstFVersion[i],lstYDate[i],
                                    lstHHour[i], lstMMinute[i], lstRRevision[i] },
                                new[] { lstMyFilePath[i], lstObjectSetName[i], lstCurrentUser[i]}));
                            }
                        }

                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Replaces the whole report history record with the contents of myList. It returns -1 when
        /// no document is open or the named objects dictionary does not open as a DBDictionary, and
        /// otherwise returns the number of entries written. An empty list deletes the record
        /// instead of storing an empty one.
        /// </summary>
        internal static int WriteVersionDictionaryToNOD(List<KeyValuePair<int[], string[]>> myList)
        {
            if ((Acad.DocumentManager.Count == 0) || Acad.DocumentManager.MdiActiveDocument == null)
                return -1;

            var thisDoc = Acad.DocumentManager.MdiActiveDocument;

            //Switch the document into write mode...
            using (thisDoc.LockDocument())
            {
                //Start a transaction wrapper
                using (var ts = thisDoc.Database.TransactionManager.StartTransaction())
                {
                    using (var dict =
                        ts.GetObject(
                            thisDoc.Database.NamedObjectsDictionaryId,
                            OpenMode.ForWrite) as DBDictionary)
                    {
                        // Returning here disposes the transaction without Commit, so nothing is
                        // changed in the drawing.
                        if (dict == null)
                            return -1;

                        // Removing the key, rather than writing a zero-length Xrecord, makes a
                        // later read find no record and return an empty list.
                        if (myList.Count == 0)
                        {
                            if (dict.Contains(strNodHistoryLocation))
                            {
                                dict.Remove(strNodHistoryLocation);
                            }
                        }
                        else
                        {
                            var rb = new ResultBuffer();

                            foreach (var item in myList)
                            {
                                // Each entry becomes eight typed values, and the order must match
                                // the reader's eight-step loop. Key[0] is narrowed to Int16, so a
                                // version outside the short range would wrap.
                                rb.Add(new TypedValue((int)DxfCode.Int16,
                                    (short)item.Key[0]));

                                rb.Add(new TypedValue((int)DxfCode.Int32,
                                    item.Key[1]));

                                rb.Add(new TypedValue((int)DxfCode.Int32,
                                    item.Key[2]));

                                rb.Add(new TypedValue((int)DxfCode.Int32,
                                    item.Key[3]));

                                rb.Add(new TypedValue((int)DxfCode.Int32,
                                    item.Key[4]));

                                rb.Add(new TypedValue((int)DxfCode.Text,
                                    item.Value[0]));

                                rb.Add(new TypedValue((int)DxfCode.Text,
                                    item.Value[1]));

                                rb.Add(new TypedValue((int)DxfCode.Text,
                                    item.Value[2]));
                            }

                            var xrec = new Xrecord
                            {
                                Data = rb
                            };

                            // SetAt under an existing key replaces the previous record. The new
                            // Xrecord must then be registered with the transaction so it is saved
                            // on commit.
                            dict.SetAt(strNodHistoryLocation, xrec);
                            ts.AddNewlyCreatedDBObject(xrec, true);
                        }

                    }
                    // Commit also runs on the empty-list path, which makes the Remove above
                    // persist.
                    ts.Commit();
                }
            }
            return myList.Count;
        }

        /// <summary>
        /// Deletes the report history record if there is one. It returns 0 whether or not a record
        /// existed, and -1 when no document is open or the dictionary cannot be opened.
        /// </summary>
        internal static int ClearReportGenerationHistoryNOD()
        {
            if ((Acad.DocumentManager.Count == 0) || Acad.DocumentManager.MdiActiveDocument == null)
                return -1;

            //Switch the document into write mode...
            var thisDoc = Acad.DocumentManager.MdiActiveDocument;

            using (thisDoc.LockDocument())
            {
                //Start a transaction wrapper
                using (var ts = thisDoc.Database.TransactionManager.StartTransaction())
                {
                    using (var dict =
                        ts.GetObject(
                            thisDoc.Database.NamedObjectsDictionaryId,
                            OpenMode.ForWrite) as DBDictionary)
                    {
                        if (dict == null)
                            return -1;

                        if (dict.Contains(strNodHistoryLocation))
                        {
                            dict.Remove(strNodHistoryLocation);
                        }

                    }
                    ts.Commit();
                }
            }
            // Reached only after the commit, so 0 means the dictionary no longer holds the history
            // key.
            return 0;
        }

        /// <summary>
        /// Appends one history entry to the caller's list, which is changed in place, and then
        /// rewrites the whole record. It returns the new list count, or -1 with the list untouched
        /// when no document is open.
        /// </summary>
        internal static int AddVersionDictionaryItemToNOD(
            List<KeyValuePair<int[], string[]>> myList, string myFilePath,
            string objectSetName,
            int reportVersion, int reportRevision, string currentUser)
        {
            if ((Acad.DocumentManager.Count == 0) || Acad.DocumentManager.MdiActiveDocument == null)
                return -1;

            // Day count since DateTime(1,1,1), which is DateTime.MinValue, truncated to whole days
            // by the int cast. Hour and minute are taken in UTC.
            int ymd = (int)(DateTime.UtcNow - new DateTime(1, 1, 1)).TotalDays;
            int hour = DateTime.UtcNow.Hour;
            int minute = DateTime.UtcNow.Minute;

            // The key array is stored in exactly the order built here, and the reader interprets
            // its five positions by index.
            myList.Add(new KeyValuePair<int[], string[]>(new[]{reportVersion, ymd,
                    reportRevision, hour, minute },
                    new[] { myFilePath, objectSetName, currentUser }));

            // The write's return value is not checked. If the write returns -1, this method still
            // reports the increased count.
            WriteVersionDictionaryToNOD(myList);

            return myList.Count;
        }
        #endregion

        #region "Object Sets"

        /// <summary>
        /// Loads the object sets from the named objects dictionary. Keys are tried in a fixed
        /// order: the r2023 key, then V6, then V5, and only the first one present is read. Every
        /// set is created with empty strings and the given action, then filled from its slice of
        /// the Xrecord data.
        /// </summary>
        internal static List<CvxObjectSet> ReadObjectSetsFromNOD(ObjectSetAction actionType)
        {
            var returnValue = new List<CvxObjectSet>();

            var db = Acad.DocumentManager.MdiActiveDocument.Database;

            using (var ts = db.TransactionManager.StartTransaction())
            {
                using (var dict = ts.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary)
                {
                    if (dict != null)
                    {
                        // Returning right after a hit means older keys in the same drawing are
                        // ignored once a newer one exists.
                        if (dict.Contains(nodLocation_ObjectSets_r2023))
                        {
                            var itemId = dict.GetAt(nodLocation_ObjectSets_r2023);
                            using (var xRec = (Xrecord)ts.GetObject(itemId, OpenMode.ForRead))
                            {
                                var xData = xRec.Data.AsArray();

                                for (int i = 0; i < xData.Length; i += 17) //17 items per entry
                                {
                                    var cvxSet = new CvxObjectSet(string.Empty, string.Empty, actionType);
                                    cvxSet.ReadFromAcadNOD(xData, i);
                                    returnValue.Add(cvxSet);
                                }
                            }
                            return returnValue;
                        }
                        if (dict.Contains(nodLocation_ObjectSets_V6))
                        {
                            var itemId = dict.GetAt(nodLocation_ObjectSets_V6);
                            using (var xRec = (Xrecord)ts.GetObject(itemId, OpenMode.ForRead))
                            {
                                var xData = xRec.Data.AsArray();

                                for (int i = 0; i < xData.Length; i += 17) //17 items per entry
                                {
                                    var cvxSet = new CvxObjectSet(string.Empty, string.Empty, actionType);
                                    cvxSet.ReadFromAcadNOD(xData, i);
                                    returnValue.Add(cvxSet);
                                }
                            }
                            return returnValue;
                        }
                        if (dict.Contains(nodLocation_ObjectSets_V5))
                        {
                            var itemId = dict.GetAt(nodLocation_ObjectSets_V5);
                            using (var xRec = (Xrecord)ts.GetObject(itemId, OpenMode.ForRead))
                            {
                                var xData = xRec.Data.AsArray();

                                // Legacy V5 data packs six values per set and uses the separate
                                // legacy reader. The newer keys use 17 values with
                                // ReadFromAcadNOD.
                                for (int i = 0; i < xData.Length; i += 6) //6 items per entry
                                {
                                    var cvxSet = new CvxObjectSet(string.Empty, string.Empty, actionType);
                                    cvxSet.ReadFromAcadNODLegacy(xData, i);
                                    returnValue.Add(cvxSet);
                                }
                            }
                            return returnValue;
                        }
                    }
                }
            }
            // Reached with an empty list when the dictionary cannot be opened or none of the three
            // keys exists.
            return returnValue;
        }
        #endregion

    }
}
#pragma warning restore IDE1006 // Naming Styles
