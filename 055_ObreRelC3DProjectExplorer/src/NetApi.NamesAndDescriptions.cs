/*
 * Provides the project explorer's operations on drawing objects, as part of the static partial
 * NetApi class. It runs Civil 3D property commands chosen by an object's class, renames objects
 * with duplicate-name handling that depends on the type, and reads and writes descriptions. It
 * also erases objects and answers questions about paper space and data shortcut references.
 * Methods that write lock the active document and work inside one transaction, while the readers
 * only open a transaction. User messages go through MessageBox with strings from Localizer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using DBObject = Autodesk.AutoCAD.DatabaseServices.DBObject;
using Entity = Autodesk.Civil.DatabaseServices.Entity;


namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Static class for api
    /// </summary>
    static partial class NetApi
    {
        /// <summary>
        /// Picks a Civil 3D properties command from the object's runtime class and hands the
        /// command string to ProjectExplorerApplication.RunCommand. The id itself is never passed
        /// on; only its class decides which command runs. The tests run in a fixed order and the
        /// first hit returns, so later tests are skipped. An object whose class matches no test
        /// runs nothing.
        /// </summary>
        static void OpenCivil3dPropertiesDialog(ObjectId entityId, int pointCount)
        {
            // Comparing ObjectClass with RXObject.GetClass matches one exact runtime class, not
            // its base classes.
            if (entityId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
            {
                ProjectExplorerApplication.RunCommand(
                        "_AeccEditAlignmentProperties");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(typeof(Profile)))
            {
                ProjectExplorerApplication.RunCommand(
                        "_AeccEditProfileProperties");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(Network)))
            {
                ProjectExplorerApplication.RunCommand(
                                "_AeccEditNetworkProperties");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(Structure)))
            {
                ProjectExplorerApplication.RunCommand(
                                "_AeccEditStructureProps");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(Pipe)))
            {
                ProjectExplorerApplication.RunCommand(
                                "_AeccEditPipeProperties");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(PressurePipeNetwork)))
            {
                ProjectExplorerApplication.RunCommand(
                            "_AeccEditPressureNetworkProps");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(PressurePipe)))
            {
                ProjectExplorerApplication.RunCommand(
                        "_AeccEditPressurePipeProps");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(PressureFitting)))
            {
                ProjectExplorerApplication.RunCommand(
                            "_AeccEditFittingProps");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(PressureAppurtenance)))
            {
                ProjectExplorerApplication.RunCommand(
                        "_AeccEditAppurtenanceProps");
                return;
            }

            // Site feature lines and surfaces are recognised through helper tests instead of a
            // single class comparison. The feature-line test runs before the parcel, catchment and
            // surface tests.
            if (IsSiteFeatureLineId(entityId))
            {
                ProjectExplorerApplication.RunCommand(
                            "_AeccFeatureLineProps");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(Parcel)))
            {
                ProjectExplorerApplication.RunCommand(
                                "_AeccEditParcelProperties");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                            typeof(Catchment)))
            {
                ProjectExplorerApplication.RunCommand(
                                "_AeccEditCatchmentAreaProps");
                return;
            }

            if (IsSurfaceId(entityId))
            {
                ProjectExplorerApplication.RunCommand(
                                "_AeccEditSurfaceProperties");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(Autodesk.Civil.DatabaseServices.Assembly)))
            {
                ProjectExplorerApplication.RunCommand(
                                "_AeccEditAssemblyProperties");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(Subassembly)))
            {
                ProjectExplorerApplication.RunCommand(
                                "_AeccEditSubassemblyProperties");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(Corridor)))
            {
                ProjectExplorerApplication.RunCommand(
                                "_AeccEditCorridorProperties");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(SampleLineGroup)))
            {
                ProjectExplorerApplication.RunCommand(
                            "_AeccEditSampleLineGroupProps");
                return;
            }

            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(SampleLine)))
            {
                ProjectExplorerApplication.RunCommand(
                            "_AeccEditSampleLinesProperties");
                return;
            }

            // Block references open the attribute editor command rather than a Civil 3D properties
            // dialog.
            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(BlockReference)))
            {
                ProjectExplorerApplication.RunCommand(
                            "_eattedit");
                return;
            }

            // A point group opens its properties only when the caller reports at least one point.
            // With a pointCount of 0 or below, the method ends without running any command. This
            // is the last test, so it needs no return.
            if (entityId.ObjectClass == RXObject.GetClass(
                                                typeof(PointGroup)) && pointCount > 0)
            {
                ProjectExplorerApplication.RunCommand(
                            "_AeccShowPointGroupProperties");
            }
        }


        /// <summary>
        /// Returns true only when the pattern in illegalChars matches somewhere in theName, so a
        /// pattern without ^ and $ accepts a name as soon as any part of it matches. When there is
        /// no match, the user sees a localized warning that contains the name, and false is
        /// returned. The Regex is built anew on every call, and an invalid pattern makes its
        /// constructor throw ArgumentException.
        /// </summary>
        internal static bool CheckObjectNameForIllegalCharacters(
                                    string theName, string illegalChars)
        {
            Regex asciiTestRegEx = new Regex(illegalChars);
            bool validName = asciiTestRegEx.IsMatch(theName);
            if (validName == false)
            {
                MessageBox.Show(string.Format(
                                Localizer.GetString("WARN_InvalidCharactersInName"),
                                theName),
                            Localizer.GetString("AAA_ProductName"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Renames one object after the character check, using a rule chosen by its type.
        /// Alignments take a unique name from Alignment.GetNextUniqueName, and profiles are checked
        /// against getProfileNamesFromAlignmentId. Parcels go through ComApi.SetParcelName, while
        /// point groups, COGO points and other Civil 3D entities rely on their setter throwing. The
        /// casts run in a fixed order and the first one that succeeds ends the method, so the
        /// generic Entity block only sees objects no earlier cast accepted.
        /// </summary>
        internal static bool SetObjectName(ObjectId entityId,
                                           string newObjectName,
                                           string illegalChars)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            bool renameSucceeded = false;
            if (CheckObjectNameForIllegalCharacters(
                                    newObjectName,
                                    illegalChars) == false)
            {
                // A rejected name returns false before the document is locked, so no transaction
                // is started.
                return renameSucceeded;
            }
            using (DocumentLock docLock = doc.LockDocument())
            {
                using (Transaction tr = doc.Database.TransactionManager.
                                        StartTransaction())
                {
                    // Loaded once and reused as a format string, with the name in place 0, by the
                    // profile, parcel, point group, COGO point and generic cases.
                    string alreadyExists = Localizer.GetString(
                                           "ERR_ObjectNameAlreadyExists");
                    // Alignment
                    using (Alignment thisAlign = tr.GetObject(
                                                        entityId,
                                                        OpenMode.ForWrite) as Alignment)
                    {
                        // Every block opens the same id for write and casts it with as. A using on
                        // null is allowed, so an object of another type leaves this variable null
                        // and control falls through to the next block.
                        if (thisAlign != null)
                        {
                            try
                            {
                                // GetNextUniqueName gives back newObjectName unchanged when that
                                // name is free. A different result means the name is taken, and
                                // the user is shown the suggested name and asked whether to use it
                                // instead.
                                string uniqueName = Alignment.GetNextUniqueName(
                                                                        newObjectName);
                                if (uniqueName != newObjectName)
                                {
                                    DialogResult dlgResult = MessageBox.Show(
                                            string.Format(Localizer.GetString(
                                                    "ERR_ObjectNameAlreadyExistsAutoRename"),
                                                    newObjectName) + System.Environment.NewLine +
                                                    System.Environment.NewLine + uniqueName,
                                            Localizer.GetString("AAA_ProductName"),
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button1);
                                    // Declining returns from inside the using blocks without a
                                    // Commit, so disposing the transaction discards it and the
                                    // alignment keeps its old name.
                                    if (dlgResult != DialogResult.Yes)
                                    {
                                        return renameSucceeded;
                                    }
                                }
                                // uniqueName equals newObjectName whenever the requested name was
                                // free.
                                thisAlign.Name = uniqueName;
                                renameSucceeded = true;
                            }
                            catch (System.ArgumentException)
                            {
                            }
                            // The Commit also runs after a swallowed ArgumentException; in that
                            // case no name was set and false is returned.
                            tr.Commit();
                            return renameSucceeded;
                        }
                    } // Profile
                    using (Profile thisProf = tr.GetObject(
                                                    entityId,
                                                    OpenMode.ForWrite) as Profile)
                    {
                        if (thisProf != null)
                        {
                            try
                            {
                                // Passes the profile's alignment id and its own id to the helper,
                                // then tests the new name with default string equality, so the
                                // comparison is case-sensitive.
                                if (getProfileNamesFromAlignmentId(
                                    tr, thisProf.AlignmentId, thisProf.ObjectId).
                                    Contains(newObjectName))
                                {
                                    MessageBox.Show(
                                        string.Format(alreadyExists, newObjectName),
                                        Localizer.GetString("AAA_ProductName"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1);
                                    // As with a declined alignment rename, returning here disposes
                                    // the transaction without committing it.
                                    return renameSucceeded;
                                }
                                thisProf.Name = newObjectName;
                                renameSucceeded = true;
                            }
                            catch (System.ArgumentException)
                            {
                            }
                            tr.Commit();
                            return renameSucceeded;
                        }
                    } // Parcel
                    using (Parcel thisParcel = tr.GetObject(entityId, OpenMode.ForWrite)
                                                as Parcel)
                    {
                        if (thisParcel != null)
                        {
                            // Parcels report success through the return value of
                            // ComApi.SetParcelName rather than an exception. A false result is
                            // shown to the user as a duplicate name, and the transaction is
                            // committed either way.
                            renameSucceeded = ComApi.SetParcelName(
                                                        thisParcel,
                                                        newObjectName);
                            
                            if(renameSucceeded == false)
                            {
                                MessageBox.Show(
                                        string.Format(alreadyExists, newObjectName),
                                        Localizer.GetString("AAA_ProductName"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1);
                            }
                            tr.Commit();
                            return renameSucceeded;
                        }
                    } // PointGroup
                    using (PointGroup thisPointGroup = tr.GetObject(
                                                            entityId,
                                                            OpenMode.ForWrite) as PointGroup)
                    {
                        if (thisPointGroup != null)
                        {
                            try
                            {
                                // Only an ArgumentException from this setter is reported as a
                                // duplicate name; any other exception leaves the method.
                                thisPointGroup.Name = newObjectName;
                                renameSucceeded = true;
                            }
                            catch (System.ArgumentException)
                            {
                                MessageBox.Show(
                                        string.Format(alreadyExists, newObjectName),
                                        Localizer.GetString("AAA_ProductName"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1);
                            }
                            tr.Commit();
                            return renameSucceeded;
                        }
                    } // CogoPoint
                    // Unlike the other blocks, the COGO point is opened through
                    // ObjectId.GetObject, which works within the database's top transaction, here
                    // tr.
                    using (CogoPoint thisPoint = entityId.GetObject(
                                                        OpenMode.ForWrite)
                                                as CogoPoint)
                    {
                        if (thisPoint != null)
                        {
                            try
                            {
                                thisPoint.PointName = newObjectName;
                                renameSucceeded = true;
                            }
                            catch
                            {
                                // This catch takes every exception type, so any failure of the
                                // PointName setter is shown as a duplicate name.
                                MessageBox.Show(
                                        string.Format(alreadyExists, newObjectName),
                                        Localizer.GetString("AAA_ProductName"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1);
                            }
                            tr.Commit();
                            return renameSucceeded;
                        }
                    }
                    // Everything else
                    using (Entity thisEntity = tr.GetObject(
                                                        entityId,
                                                        OpenMode.ForWrite) as Entity)
                    {
                        // This is the last fallback. Entity is the Civil 3D alias from the usings,
                        // so an object that is not a Civil 3D Entity fails the cast and leaves
                        // this block.
                        if (thisEntity != null)
                        {
                            try
                            {
                                thisEntity.Name = newObjectName;
                                renameSucceeded = true;
                            }
                            catch (System.ArgumentException)
                            {
                                MessageBox.Show(
                                        string.Format(alreadyExists, newObjectName),
                                        Localizer.GetString("AAA_ProductName"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1);
                            }
                            tr.Commit();
                            return renameSucceeded;
                        }
                    }
                }
            }
            // Reached only when no cast matched. The transaction is disposed without a Commit and
            // false is returned.
            return renameSucceeded;
        }

        /// <summary>
        /// Reads the description of only the first id and ignores the rest. An empty list, or a
        /// first object that is not a Civil 3D Entity, gives an empty string. For ids {A, B}, the
        /// result is A's description even when B's differs.
        /// </summary>
        internal static string GetObjectDescriptions(List<ObjectId>
                                                            myObjectIdList)
        {
            var strResponse = string.Empty;
            if (myObjectIdList.Count == 0)
            {
                return strResponse;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            // Nothing is written, so no document lock is taken and the transaction ends without a
            // Commit.
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                using (Entity item = tr.GetObject(myObjectIdList[0],
                                                    OpenMode.ForRead) as Entity)
                {
                    if (item == null)
                    {
                        return strResponse;
                    }
                    strResponse = item.Description;
                }
            }
            return strResponse;
        }

        /// <summary>
        /// Works like GetObjectDescriptions but casts the first object to PointGroup. Anything
        /// else, or an empty list, gives an empty string.
        /// </summary>
        internal static string GetPointGroupDescriptions(List<ObjectId>
                                                            myObjectIdList)
        {
            var strResponse = string.Empty;
            if (myObjectIdList.Count == 0)
            {
                return strResponse;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                using (PointGroup item = tr.GetObject(myObjectIdList[0],
                                                        OpenMode.ForRead) as PointGroup)
                {
                    if (item == null)
                    {
                        return strResponse;
                    }
                    strResponse = item.Description;
                }
            }
            return strResponse;
        }

        /// <summary>
        /// Sets one description on every listed object that passes IsValidObjectId and casts to a
        /// Civil 3D Entity, all within one transaction. success becomes true once any object takes
        /// the text. For three ids where one is invalid, one is not an Entity and one is updated,
        /// the result is true and that single change is committed. When no object is updated, the
        /// transaction is disposed uncommitted.
        /// </summary>
        internal static bool SetObjectDescriptions(List<ObjectId>
                                                            myObjectIds,
                                                string strDescription)
        {
            bool success = false;

            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId myObjectId in myObjectIds)
                    {
                        if (IsValidObjectId(myObjectId))
                        {
                            using (Entity thisEntity = tr.GetObject(myObjectId,
                                                                    OpenMode.ForWrite) as Entity)
                            {
                                if (thisEntity != null)
                                {
                                    // An ArgumentException from one setter skips only that object;
                                    // the loop continues with the next id.
                                    try
                                    {
                                        thisEntity.Description = strDescription;
                                        success = true;
                                    }
                                    catch (System.ArgumentException)
                                    {
                                    }
                                }
                            }
                        }
                    }
                    if (success)
                    {
                        tr.Commit();
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Single-object form of SetObjectDescriptions. An invalid id returns false before the
        /// document is locked; otherwise the change is committed only when the setter succeeded.
        /// </summary>
        internal static bool SetObjectDescription(ObjectId myObjectId, string strDescription)
        {
            bool success = false;
            if (!IsValidObjectId(myObjectId))
            {
                return success;
            }

            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    using (Entity thisEntity = tr.GetObject(myObjectId,
                                                        OpenMode.ForWrite) as Entity)
                    {
                        if (thisEntity != null)
                        {
                            try
                            {
                                thisEntity.Description = strDescription;
                                success = true;
                            }
                            catch (System.ArgumentException)
                            {
                            }
                        }
                    }
                    if (success)
                    {
                        tr.Commit();
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Builds a map from each value of the enum's type to its name; only the type of myEnum is
        /// used, not its value. Enum.GetNames and Enum.GetValues list the members in the same
        /// order, so index i pairs each name with its value. For example, enum { Left = 0, Right =
        /// 1 } gives {0: "Left", 1: "Right"}.
        /// </summary>
        internal static Dictionary<int, string> GetEnumAsDictionary(System.Enum myEnum)
        {
            Dictionary<int, string> dictionaryList =
                    new Dictionary<int, string>();
            string[] thenames = System.Enum.GetNames(myEnum.GetType());
            // This cast works for enums backed by int; an enum backed by another type such as long
            // or byte makes it throw InvalidCastException.
            int[] thevalues = (int[])System.Enum.GetValues(myEnum.GetType());

            for (int i = 0; i < thevalues.Length; i++)
            {
                // Dictionary.Add throws ArgumentException when two names share one value, so an
                // enum with aliased values cannot be converted.
                dictionaryList.Add(thevalues[i], thenames[i]);
            }
            return dictionaryList;
        }

        /// <summary>
        /// Returns true only when a layout tab is active and the editor's current viewport is the
        /// layout's own paper space viewport. On the Model tab TileMode is true, so the result is
        /// false. On a layout where a floating viewport is current, CurrentViewportObjectId names
        /// that viewport and differs from PaperSpaceVportId, so the result is also false.
        /// </summary>
        internal static bool IsInPaperSpace()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            bool isInTabMode = db.TileMode;
            if (isInTabMode)
                return false;
            // Both null checks must come before the final comparison, because two null ids would
            // compare equal and wrongly yield true.
            if (db.PaperSpaceVportId == ObjectId.Null)
                return false;
            if (ed.CurrentViewportObjectId == ObjectId.Null)
                return false;
            if (ed.CurrentViewportObjectId == db.PaperSpaceVportId)
                return true;
            return false;
        }

        /// <summary>
        /// Erases every listed object that passes IsValidObjectId, all in one transaction. Each
        /// object is opened as a DBObject, so non-entity objects can be erased as well. A failure
        /// on one id is swallowed and the loop moves on.
        /// </summary>
        internal static void EraseEntitiesByObjectIds(ObjectIdCollection entityIds)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId entityId in entityIds)
                    {
                        if (IsValidObjectId(entityId))
                        {
                            try
                            {
                                using (DBObject dbObject = tr.GetObject(entityId,
                                        OpenMode.ForWrite))
                                {
                                    dbObject.Erase();
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The Commit is unconditional, so the erasures that worked are kept even when
                    // others failed.
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Returns IsReferenceObject for a Civil 3D Entity and false for any object that fails the
        /// cast. The read-only transaction is never committed.
        /// </summary>
        internal static bool IsObjectReferencedFromDataShortcut(ObjectId id)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                using (Entity theEntity = tr.GetObject(id, OpenMode.ForRead) as Entity)
                {
                    if (theEntity != null)
                    {
                        return theEntity.IsReferenceObject;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the ids in order and stops at the first referenced one; an empty list returns
        /// false. Each check opens its own transaction, so for ids {A, B, C} where B is referenced,
        /// A and B are opened and C is not.
        /// </summary>
        internal static bool IsAnyObjectReferencedFromDataShortcut(List<ObjectId> myObjectIdList)
        {
            bool isAny = false;
            foreach (ObjectId item in myObjectIdList)
            {
                isAny = IsObjectReferencedFromDataShortcut(item);
                if (isAny)
                {
                    break;
                }
            }
            return isAny;
        }
    }
}
