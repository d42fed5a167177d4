/*
 * Reads and edits AutoCAD block data in the active document for the project explorer. It lists
 * named block definitions with reference counts and flag columns, gathers the references of one
 * definition and of its anonymous records, reads attribute values, and gets or sets a reference's
 * position, scale and rotation. Methods that receive a Transaction read through it. The others
 * open their own transaction on the active document's database, and the writers also lock the
 * document and commit only after the object opens as the expected type. Reference counts and lists
 * combine references to the definition itself with references to each record from its
 * GetAnonymousBlockIds. Scale is divided by UnitFactor on read and multiplied by it on write, so
 * the value the user edits leaves out the block's unit conversion.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using ObreRel.C3D.ProjectExplorer.EditableParams;
using CadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Exception = System.Exception;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// A match means the name is acceptable: the pattern needs at least one character, and none
        /// of the characters may be &lt; &gt; / \ + " : ; = | , * ? or '.
        /// </summary>
        internal const string InvalidObjectNameChars = @"^[^<>/\\+"":;=|,*?']+$";
        /// <summary>
        /// Built the same way as the object-name pattern, but + and ' are allowed in sample line
        /// names, while &lt; &gt; / \ = " : ; | , * ? still make the match fail.
        /// </summary>
        internal const string InvalidSampleLineNameChars = @"^[^<>/\\="":;|,*?]+$";

        private const string strNodHistoryLocation = "3AMS_OUTPUTGENERATION_HISTORY";
        private const string nodLocation_ObjectSets_V5 = "3AMS_OBJECTSETS_LIST";
        private const string nodLocation_ObjectSets_V6 = "3AMS_OBJECTSETS_LIST_V6";
        private const string nodLocation_ObjectSets_r2023 = "3AMS_OBJECTSETS_LIST_R2023";
        private const string nodLocation_ObjectSetItems_V5 = "3AMS_OBJECTSETS_CONTENT";
        private const string nodLocation_ObjectSetItems_V6 = "3AMS_OBJECTSETS_CONTENT_V6";
        private const string nodLocation_ObjectSetItems_r2023 = "3AMS_OBJECTSETS_CONTENT_R2023";
        private const string strNodReportVersionDirectoryLocation = "3AMS_OUTPUTVERSION_DIRECTORY";

        internal const double MaxSlopeNumericLimit = 1E+06;
        internal const double MinSlopeNumericLimit = -1E+24;
        private const uint nominalDiameterId = 69731014;

        /// <summary>
        /// GetBlockReferenceObjectIdsByBlockTableRecord passes these fixed flags to
        /// GetBlockReferenceIds instead of values from its caller; the other methods here take the
        /// two flags as parameters.
        /// </summary>
        internal static readonly bool acadBlocks_directOnly = false;
        internal static readonly bool acadBlocks_forceValidity = true;

        // Block Table
        internal static Dictionary<ObjectId, KeyValuePair<string, string[]>>
            GetBlockTableRecordsFromBlockTable(Transaction ts, bool directOnly, bool forceValidity,
                bool ignoreUnreferencedBlocks, LayoutStyle lStyle)
        {
            // Builds the list of block definitions for display. The key is the record's ObjectId,
            // and the value pairs its handle string with the detail columns from
            // GetBlockTableRecordDetailsByBlockTableRecord. The first pass collects the names of
            // named, non-layout records; the second reopens each record in name order to count
            // references and build its details. Returns an empty dictionary if the block table
            // does not open as a BlockTable.
            Dictionary<ObjectId, KeyValuePair<string, string[]>> returnValueDict
                = new Dictionary<ObjectId, KeyValuePair<string, string[]>>();

            using (BlockTable acadBt
                   = ts.GetObject(CadApp.DocumentManager.MdiActiveDocument.Database.BlockTableId, OpenMode.ForRead)
                       as BlockTable)
            {
                if (acadBt == null)
                {
                    return returnValueDict;
                }

                // Holds only id and name, so the records can be sorted by name before any
                // references are counted.
                Dictionary<ObjectId, string> orderingDict = new Dictionary<ObjectId, string>();
                foreach (ObjectId btrId in acadBt)
                {
                    if (!IsValidObjectId(btrId))
                    {
                        continue;
                    }

                    using (BlockTableRecord myTable = ts.GetObject(btrId, OpenMode.ForRead) as BlockTableRecord)
                    {
                        // Layout records (model and paper space) and anonymous records are skipped
                        // here; anonymous records still count, through their parent definition's
                        // GetAnonymousBlockIds.
                        if (myTable == null || myTable.IsLayout || myTable.IsAnonymous)
                        {
                            continue;
                        }

                        // ObjectIds from one block table are distinct, so this Add never meets a
                        // duplicate key.
                        orderingDict.Add(btrId, GetBlockTableRecordNameByObjectId(btrId));
                    }
                }

                // add alphanumeric sorting to the dictionary values
                foreach (KeyValuePair<ObjectId, string> pair in orderingDict.OrderBy(x => x.Value,
                             new CvxAlphanumericStringComparer()))
                {
                    // The first pass kept only ids and names, so each record is opened again here,
                    // now in the sorted name order.
                    ObjectId acObjectId = pair.Key;
                    using (BlockTableRecord myTable = ts.GetObject(acObjectId, OpenMode.ForRead) as BlockTableRecord)
                    {
                        if (myTable == null)
                        {
                            continue;
                        }

                        // Block references count
                        int blockRefsCount = GetBlockReferenceCountByBlockId(ts, myTable, directOnly, forceValidity);

                        // With ignoreUnreferencedBlocks set, a definition whose direct and
                        // anonymous-record references add up to zero is left out; when it is
                        // false, every named non-layout record appears, even with a count of 0.
                        if (ignoreUnreferencedBlocks)
                        {
                            if (blockRefsCount == 0)
                            {
                                continue;
                            }
                        }

                        KeyValuePair<string, string[]> btrPair =
                            GetBlockTableRecordDetailsByBlockTableRecord(ts, myTable, directOnly, forceValidity,
                                lStyle, blockRefsCount);
                        returnValueDict.Add(acObjectId, btrPair);
                    }
                }

                return returnValueDict;
            }
        }

        /// <summary>
        /// Total number of references to a definition: the count the record returns for itself,
        /// plus the count returned by each valid anonymous record from GetAnonymousBlockIds, with
        /// all calls given the same directOnly and forceValidity. For example, 3 direct references
        /// plus anonymous records holding 2 and 1 references give 6. Anonymous ids that are invalid
        /// or do not open as a BlockTableRecord add nothing.
        /// </summary>
        internal static int GetBlockReferenceCountByBlockId(Transaction ts, BlockTableRecord acadBtr, bool directOnly,
            bool forceValidity)
        {
            int blockRefsCount = 0;

            blockRefsCount += acadBtr.GetBlockReferenceIds(directOnly, forceValidity).Count;

            using (ObjectIdCollection btrIds = acadBtr.GetAnonymousBlockIds())
            {
                foreach (ObjectId id in btrIds)
                {
                    if (!IsValidObjectId(id))
                    {
                        continue;
                    }

                    using (BlockTableRecord btr = ts.GetObject(id, OpenMode.ForRead) as BlockTableRecord)
                    {
                        if (btr == null)
                        {
                            continue;
                        }

                        using (ObjectIdCollection blockIds = btr.GetBlockReferenceIds(directOnly, forceValidity))
                        {
                            blockRefsCount += blockIds.Count;
                        }
                    }
                }

                return blockRefsCount;
            }
        }

        /// <summary>
        /// Turns one block definition into display strings in a fixed column order: name, reference
        /// count, dynamic, explodable, has preview, has attributes, comments and handle. Boolean
        /// columns go through CvxStringConversions.ConvertBooleanToString with the caller's
        /// LayoutStyle, and the count is the blockRefsCount passed in; it is not counted again
        /// here.
        /// </summary>
        internal static KeyValuePair<string, string[]> GetBlockTableRecordDetailsByBlockTableRecord(Transaction ts,
            BlockTableRecord myTable, bool directOnly, bool forceValidity, LayoutStyle lStyle, int blockRefsCount)
        {
            string[] vals = new string[]
            {
                // table name
                myTable.Name,
                // referenced count
                blockRefsCount.ToString(),
                // is dynamic
                CvxStringConversions.ConvertBooleanToString(myTable.IsDynamicBlock, lStyle),
                // is explodable
                CvxStringConversions.ConvertBooleanToString(myTable.Explodable, lStyle),
                // has preview
                CvxStringConversions.ConvertBooleanToString(myTable.HasPreviewIcon, lStyle),
                // has attributes
                CvxStringConversions.ConvertBooleanToString(myTable.HasAttributeDefinitions, lStyle),
                // description
                myTable.Comments,
                // AutoCAD Handle
                myTable.Handle.ToString(),
            };

            // The handle string is both the pair's key and the last column, so callers have it for
            // lookup and for display.
            KeyValuePair<string, string[]> btrPair
                = new KeyValuePair<string, string[]>(myTable.Handle.ToString(), vals);

            return btrPair;
        }

        /// <summary>
        /// Applies the same filters as GetBlockTableRecordsFromBlockTable (valid id, not a layout,
        /// not anonymous, and optionally at least one reference), but returns only the ids, in
        /// block table order, with no name sorting and no detail strings. Returns an empty list if
        /// the block table does not open.
        /// </summary>
        internal static List<ObjectId> GetBlockTableObjectIds(Transaction ts, bool directOnly, bool forceValidity,
            bool ignoreUnreferencedBlocks)
        {
            List<ObjectId> btrIds = new List<ObjectId>();

            using (BlockTable acadBt
                   = ts.GetObject(CadApp.DocumentManager.MdiActiveDocument.Database.BlockTableId, OpenMode.ForRead)
                       as BlockTable)
            {
                if (acadBt == null)
                {
                    return btrIds;
                }

                foreach (ObjectId btrId in acadBt)
                {
                    if (!IsValidObjectId(btrId))
                    {
                        continue;
                    }

                    using (BlockTableRecord myTable = ts.GetObject(btrId, OpenMode.ForRead) as BlockTableRecord)
                    {
                        if (myTable == null || myTable.IsLayout || myTable.IsAnonymous)
                        {
                            continue;
                        }

                        // Block references count
                        int blockRefsCount = GetBlockReferenceCountByBlockId(ts, myTable, directOnly, forceValidity);

                        if (ignoreUnreferencedBlocks)
                        {
                            if (blockRefsCount == 0)
                            {
                                continue;
                            }
                        }

                        btrIds.Add(btrId);
                    }
                }

                return btrIds;
            }
        }

        /// <summary>
        /// Lists every reference to a definition as CvxBlockReference objects. References to the
        /// record itself come first with an empty AnonymousName; references to each of its
        /// anonymous records follow, with that record's name as AnonymousName. Every entry carries
        /// the parent definition's name and Units, including entries placed through an anonymous
        /// record. Returns an empty list if btrId does not open as a BlockTableRecord.
        /// </summary>
        internal static List<CvxBlockReference> GetBlockReferencesByBtrId(Transaction ts, ObjectId btrId,
            bool directOnly, bool forceValidity, LayoutStyle lStyle, ObjectId comparedId)
        {
            List<CvxBlockReference> returnValueList = new List<CvxBlockReference>();

            using (BlockTableRecord btr = ts.GetObject(btrId, OpenMode.ForRead) as BlockTableRecord)
            {
                if (btr == null)
                {
                    return returnValueList;
                }

                // The name is read once, so every entry reports the parent definition's name,
                // whether it is a direct reference or one through an anonymous record.
                string btrName = btr.Name;

                using (ObjectIdCollection blockIds = btr.GetBlockReferenceIds(directOnly, forceValidity))
                {
                    foreach (ObjectId id in blockIds)
                    {
                        if (!IsValidObjectId(id))
                        {
                            continue;
                        }

                        using (BlockReference acDBBlkRef = ts.GetObject(id, OpenMode.ForRead) as BlockReference)
                        {
                            if (acDBBlkRef != null)
                            {
                                // Direct references pass string.Empty as the anonymous name, which
                                // is how callers tell them apart from references through anonymous
                                // records.
                                CvxBlockReference cvxBlockReference
                                    = GetBlockReferenceDetails(ts, acDBBlkRef, btrName, string.Empty, btr.Units);
                                returnValueList.Add(cvxBlockReference);
                            }
                        }
                    }
                }

                // Anonymous records belonging to this definition. Each one's own name fills
                // AnonymousName, so entries from different anonymous records can be told apart.
                using (ObjectIdCollection btrIds = btr.GetAnonymousBlockIds())
                {
                    foreach (ObjectId btrId2 in btrIds)
                    {
                        if (!IsValidObjectId(btrId2))
                        {
                            continue;
                        }

                        using (BlockTableRecord btr2 = ts.GetObject(btrId2, OpenMode.ForRead) as BlockTableRecord)
                        {
                            if (btr2 == null)
                            {
                                continue;
                            }

                            using (ObjectIdCollection blockIds = btr2.GetBlockReferenceIds(directOnly, forceValidity))
                            {
                                foreach (ObjectId id in blockIds)
                                {
                                    using (BlockReference acDBBlkRef
                                           = ts.GetObject(id, OpenMode.ForRead) as BlockReference)
                                    {
                                        if (acDBBlkRef != null)
                                        {
                                            // btr2 supplies only the anonymous name; the units
                                            // stay those of the parent record btr.
                                            CvxBlockReference cvxBlockReference = GetBlockReferenceDetails(ts,
                                                acDBBlkRef, btrName, btr2.Name, btr.Units);
                                            returnValueList.Add(cvxBlockReference);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Runs once, after both direct and anonymous references are collected, so
                    // AddComparedObjectToBlockReferencesList gets the complete list together with
                    // comparedId and the caller's layout style.
                    AddComparedObjectToBlockReferencesList(ts, comparedId, returnValueList, lStyle);

                    return returnValueList;
                }
            }
        }

        /// <summary>
        /// Number of attribute references on a block reference, read from
        /// AttributeCollection.Count. Returns 0 for an invalid id or an object that is not a
        /// BlockReference, so 0 does not tell "no attributes" apart from "not a block reference".
        /// </summary>
        internal static int GetBlockReferenceAttributeCount(Transaction ts, ObjectId blockReferenceId)
        {
            int returnValue = 0;

            if (!IsValidObjectId(blockReferenceId))
            {
                return returnValue;
            }

            using (BlockReference acDBBlkRef
                   = ts.GetObject(blockReferenceId, OpenMode.ForRead) as BlockReference)
            {
                if (acDBBlkRef != null)
                {
                    returnValue = acDBBlkRef.AttributeCollection.Count;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Builds the CvxBlockReference row for one reference. Scale factors are divided by
        /// UnitFactor to take out the unit conversion: a stored X scale of 0.5 with UnitFactor
        /// 0.001 is reported as 500. UnitFactor is kept on the row as well, so the stored scale can
        /// be rebuilt from the reported one. BlockUnit is the integer value of the UnitsValue
        /// passed in, which callers here take from the parent definition. The property set count is
        /// read through the same transaction.
        /// </summary>
        internal static CvxBlockReference GetBlockReferenceDetails(Transaction ts, BlockReference c3dBlockRef,
            string blockName, string anonymousName, UnitsValue unitsValue)
        {
            CvxBlockReference returnValue = new CvxBlockReference(c3dBlockRef.ObjectId)
            {
                Name = blockName, AnonymousName = anonymousName, Coordinate = c3dBlockRef.Position,
                ScaleFactors = c3dBlockRef.ScaleFactors.MultiplyBy(1.0 / c3dBlockRef.UnitFactor),
                Rotation = c3dBlockRef.Rotation, UnitFactor = c3dBlockRef.UnitFactor,
                BlockUnit = (int)unitsValue,
                AutoCADHandle = c3dBlockRef.Handle.ToString(),
                PropertySetCount = getPropertySetCount(ts, c3dBlockRef)
            };

            return returnValue;
        }

        /// <summary>
        /// Collects the ObjectIds of all references to a definition and to its anonymous records,
        /// using the fixed acadBlocks flags rather than caller values; an id is kept only if it
        /// opens as a BlockReference. Returns an empty list for an invalid id or an object that is
        /// not a BlockTableRecord. Unlike GetBlockReferencesByBtrId, it returns ids only and builds
        /// no detail objects.
        /// </summary>
        internal static List<ObjectId> GetBlockReferenceObjectIdsByBlockTableRecord(Transaction ts,
            ObjectId btrObjectId)
        {
            List<ObjectId> returnValue = new List<ObjectId>();

            if (!IsValidObjectId(btrObjectId))
            {
                return returnValue;
            }

            using (BlockTableRecord btr = ts.GetObject(btrObjectId, OpenMode.ForRead) as BlockTableRecord)
            {
                if (btr == null)
                {
                    return returnValue;
                }

                // Ids from the record itself are added first and ids from each anonymous record
                // after them, so direct references come first in the list.
                foreach (ObjectId id in btr.GetBlockReferenceIds(acadBlocks_directOnly, acadBlocks_forceValidity))
                {
                    using (BlockReference acDBBlkRef = ts.GetObject(id, OpenMode.ForRead) as BlockReference)
                    {
                        if (acDBBlkRef != null)
                        {
                            returnValue.Add(id);
                        }
                    }
                }

                foreach (ObjectId btrId2 in btr.GetAnonymousBlockIds())
                {
                    if (!IsValidObjectId(btrId2))
                    {
                        continue;
                    }

                    using (BlockTableRecord btr2 = ts.GetObject(btrId2, OpenMode.ForRead) as BlockTableRecord)
                    {
                        if (btr2 == null)
                        {
                            continue;
                        }

                        using (ObjectIdCollection blockIds = btr2.GetBlockReferenceIds(acadBlocks_directOnly,
                                   acadBlocks_forceValidity))
                        {
                            foreach (ObjectId id in blockIds)
                            {
                                using (BlockReference acDBBlkRef = ts.GetObject(id, OpenMode.ForRead) as BlockReference)
                                {
                                    if (acDBBlkRef != null)
                                    {
                                        returnValue.Add(id);
                                    }
                                }
                            }
                        }
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Reads the attributes of one block reference in a transaction of its own on the active
        /// document's database; nothing is modified, so the transaction is never committed. Each
        /// key is the attribute's ObjectId, and each value pairs the handle string with nine
        /// columns: tag, value, MText content, the is-MText, invisible, constant, verifiable and
        /// preset flags, and the handle. An id that does not open as a BlockReference gives an
        /// empty dictionary.
        /// </summary>
        internal static Dictionary<ObjectId, KeyValuePair<string, string[]>> GetAttributesByBlockReferenceObjectId(
            ObjectId blockReferenceId, LayoutStyle lStyle)
        {
            Dictionary<ObjectId, KeyValuePair<string, string[]>> returnValue
                = new Dictionary<ObjectId, KeyValuePair<string, string[]>>();

            using (Transaction ts = CadApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                using (BlockReference acDBBlkRef = ts.GetObject(blockReferenceId, OpenMode.ForRead) as BlockReference)
                {
                    if (acDBBlkRef != null)
                    {
                        foreach (ObjectId id in acDBBlkRef.AttributeCollection)
                        {
                            if (!IsValidObjectId(id))
                            {
                                continue;
                            }

                            using (AttributeReference attrRef = ts.GetObject(id, OpenMode.ForRead) as AttributeReference)
                            {
                                if (attrRef != null)
                                {
                                    // A single-line attribute leaves the MText column empty; only
                                    // multiline attributes get the string form of MTextAttribute.
                                    string mtext = string.Empty;
                                    if (attrRef.IsMTextAttribute)
                                    {
                                        mtext = attrRef.MTextAttribute.ToString();
                                    }

                                    string[] vals = new string[]
                                    {
                                        // tag
                                        attrRef.Tag,
                                        // attribute value
                                        attrRef.TextString,
                                        // mtext
                                        mtext,
                                        // is mtext
                                        CvxStringConversions.ConvertBooleanToString(attrRef.IsMTextAttribute,
                                            lStyle),
                                        // is invisible
                                        CvxStringConversions.ConvertBooleanToString(attrRef.Invisible, lStyle),
                                        // is constant
                                        CvxStringConversions.ConvertBooleanToString(attrRef.IsConstant, lStyle),
                                        // is verifiable
                                        CvxStringConversions.ConvertBooleanToString(attrRef.IsVerifiable, lStyle),
                                        // is preset
                                        CvxStringConversions.ConvertBooleanToString(attrRef.IsPreset, lStyle),
                                        // handle
                                        attrRef.Handle.ToString(),
                                    };
                                    returnValue.Add(attrRef.ObjectId,
                                        new KeyValuePair<string, string[]>(attrRef.Handle.ToString(), vals));
                                }
                            }
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Writes new text into one attribute reference. The document lock is taken before the
        /// transaction starts, because the active document's database is changed here. Returns
        /// false for an invalid id or an object that is not an AttributeReference; in that case the
        /// transaction is disposed without Commit and the drawing is unchanged.
        /// </summary>
        internal static bool SetBlockAttributeValue(ObjectId myObjectId, string myValue)
        {
            if (!IsValidObjectId(myObjectId))
            {
                return false;
            }

            Document doc = CadApp.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
                {
                    using (AttributeReference attrRef
                           = ts.GetObject(myObjectId, OpenMode.ForWrite) as AttributeReference)
                    {
                        if (attrRef == null)
                        {
                            return false;
                        }

                        attrRef.TextString = myValue;

                        // Commit comes before the using blocks close; if the transaction were
                        // disposed without it, the new text would be discarded.
                        ts.Commit();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reads one numeric property of a block reference for display, in a transaction of its own
        /// that is never committed. Position components are returned as stored. Scale components
        /// are divided by UnitFactor, as in GetBlockReferenceDetails. Rotation is converted from
        /// radians to the displayed bearing through CvxUtilities with the layout style. Returns 0
        /// if the id does not open as a BlockReference or if myParamType is none of the values
        /// tested below.
        /// </summary>
        internal static double GetBlockReferencePropertyDouble(ObjectId blockId,
            BlockReferenceParams myParamType, LayoutStyle lStyle)
        {
            double returnValue = 0;

            using (Transaction ts = CadApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                using (BlockReference acBlkRef = ts.GetObject(blockId, OpenMode.ForRead) as BlockReference)
                {
                    if (acBlkRef != null)
                    {
                        if (myParamType == BlockReferenceParams.Easting)
                        {
                            returnValue = acBlkRef.Position.X;
                        }

                        if (myParamType == BlockReferenceParams.Northing)
                        {
                            returnValue = acBlkRef.Position.Y;
                        }

                        if (myParamType == BlockReferenceParams.Level)
                        {
                            returnValue = acBlkRef.Position.Z;
                        }

                        if (myParamType == BlockReferenceParams.ScaleX)
                        {
                            returnValue = acBlkRef.ScaleFactors.X / acBlkRef.UnitFactor;
                        }

                        if (myParamType == BlockReferenceParams.ScaleY)
                        {
                            returnValue = acBlkRef.ScaleFactors.Y / acBlkRef.UnitFactor;
                        }

                        if (myParamType == BlockReferenceParams.ScaleZ)
                        {
                            returnValue = acBlkRef.ScaleFactors.Z / acBlkRef.UnitFactor;
                        }

                        if (myParamType == BlockReferenceParams.Rotation)
                        {
                            returnValue = CvxUtilities.ConvertBearingInRadiansToDisplayedValue(acBlkRef.Rotation,
                                lStyle, false);
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Counterpart of GetBlockReferencePropertyDouble: locks the active document, opens the
        /// reference for write, changes the chosen component and commits. If the id does not open
        /// as a BlockReference, nothing is committed and the method returns without signalling it,
        /// since it has no return value.
        /// </summary>
        internal static void SetBlockReferencePropertyDouble(ObjectId blockId, BlockReferenceParams myParamType,
            double myDoubleValue, LayoutStyle lStyle)
        {
            Document doc = CadApp.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
                {
                    using (BlockReference acBlkRef = ts.GetObject(blockId, OpenMode.ForWrite) as BlockReference)
                    {
                        if (acBlkRef != null)
                        {
                            // Inverse of the division done on read: a displayed scale of 2 with
                            // UnitFactor 1000 is written back as 2000. Easting, Northing and Level
                            // take the raw input, and Rotation ignores it and
                            // converts the displayed bearing instead.
                            double userDoubleValue = myDoubleValue * acBlkRef.UnitFactor;

                            // Point3d coordinates cannot be set one at a time, so each position
                            // edit builds a new point from the two kept coordinates and the new
                            // value, then assigns it to Position.
                            if (myParamType == BlockReferenceParams.Easting)
                            {
                                acBlkRef.Position = new Point3d(myDoubleValue, acBlkRef.Position.Y,
                                    acBlkRef.Position.Z);
                            }

                            if (myParamType == BlockReferenceParams.Northing)
                            {
                                acBlkRef.Position = new Point3d(acBlkRef.Position.X, myDoubleValue,
                                    acBlkRef.Position.Z);
                            }

                            if (myParamType == BlockReferenceParams.Level)
                            {
                                acBlkRef.Position = new Point3d(acBlkRef.Position.X, acBlkRef.Position.Y,
                                    myDoubleValue);
                            }

                            // Scale3d is also replaced as a whole; the axes not being edited are
                            // copied from the stored ScaleFactors, which still include the unit
                            // factor, so only the edited axis is rescaled.
                            if (myParamType == BlockReferenceParams.ScaleX)
                            {
                                acBlkRef.ScaleFactors = new Scale3d(userDoubleValue, acBlkRef.ScaleFactors.Y,
                                    acBlkRef.ScaleFactors.Z);
                            }

                            if (myParamType == BlockReferenceParams.ScaleY)
                            {
                                acBlkRef.ScaleFactors = new Scale3d(acBlkRef.ScaleFactors.X, userDoubleValue,
                                    acBlkRef.ScaleFactors.Z);
                            }

                            if (myParamType == BlockReferenceParams.ScaleZ)
                            {
                                acBlkRef.ScaleFactors = new Scale3d(acBlkRef.ScaleFactors.X, acBlkRef.ScaleFactors.Y,
                                    userDoubleValue);
                            }

                            if (myParamType == BlockReferenceParams.Rotation)
                            {
                                // The reverse of the read path: the displayed bearing is converted
                                // back to radians with the same layout style.
                                acBlkRef.Rotation
                                    = CvxUtilities.ConvertBearingInDisplayUnitsToRadians(myDoubleValue, lStyle, false);
                            }

                            // Commit sits inside the null check, so a failed cast leaves the
                            // transaction to be discarded when it is disposed.
                            ts.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the definition name a user would recognise for a block reference. Null or
        /// invalid ids, and objects that are not block references, give an empty string. A dynamic
        /// block reference can point to an anonymous record, so the name is taken from
        /// DynamicBlockTableRecord, which leads back to the named definition.
        /// </summary>
        internal static string GetBlockReferenceNameById(ObjectId blockRefId)
        {
            if (blockRefId == ObjectId.Null || !IsValidObjectId(blockRefId))
            {
                return string.Empty;
            }

            string blockName = string.Empty;

            using (Transaction ts = CadApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                using (BlockReference acDBBlkRef = ts.GetObject(blockRefId, OpenMode.ForRead) as BlockReference)
                {
                    if (acDBBlkRef == null)
                    {
                        return blockName;
                    }

                    BlockTableRecord btr
                        = ts.GetObject(acDBBlkRef.DynamicBlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                    using (btr)
                    {
                        if (btr != null)
                        {
                            blockName = btr.Name;
                            return blockName;
                        }

                        // Fallback when DynamicBlockTableRecord does not open as a
                        // BlockTableRecord: the reference's own Name is used.
                        blockName = acDBBlkRef.Name;

                        return blockName;
                    }
                }
            }
        }

        /// <summary>
        /// Exact type comparison: only these three types match, so a derived type such as
        /// MInsertBlock, which inherits from BlockReference, returns false.
        /// </summary>
        internal static bool IsBlockRelatedType(Type type)
        {
            return type == typeof(AttributeReference) || type == typeof(BlockReference) ||
                   type == typeof(AttributeDefinition);
        }
    }
}
