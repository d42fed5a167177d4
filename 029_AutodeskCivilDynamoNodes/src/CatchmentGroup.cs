/*
 * Wraps a Civil catchment group database object for Dynamo. Static nodes find groups in a drawing
 * by name, list all of them, or create a new one. Instance members read and change the group's
 * name and description and list its catchments. Each lookup walks the IDs returned by
 * CatchmentGroupCollection.GetCatchmentGroups inside a DocumentContext transaction and wraps each
 * match with isDynamoOwned set to false. Setters raise the wrapped object's open mode to write,
 * assign the value, lower it again, and return the same wrapper so calls can chain.
 */
using Autodesk.DesignScript.Runtime;
using AcTransaction = Autodesk.AutoCAD.DatabaseServices.Transaction;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Dynamo.Graph.Nodes;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using CivilDb = Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.DynamoNodes
{
    public class CatchmentGroup : ObjectBase
    {
        /// <summary>
        /// Casts the base AcObject, so this is null whenever the wrapped object is not a Civil
        /// catchment group.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.CatchmentGroup TheCatchmentGroup => AcObject as Autodesk.Civil.DatabaseServices.CatchmentGroup;

        internal CatchmentGroup(Autodesk.Civil.DatabaseServices.CatchmentGroup group, bool isDynamoOwned) : base(group, isDynamoOwned)
        {
        }

        /// <summary>
        /// Get-or-create: an existing group with this name is returned unchanged. Otherwise a new
        /// group is created in the active document's database, and null is returned if creation
        /// yields ObjectId.Null.
        /// </summary>
        public static CatchmentGroup ByName(string name)
        {
            var doc = Document.Current;    // Since there is not an ACDoc input, we will use the active document

            var group = GetCatchmentGroupByName(name, doc);

            if (group is not null) return group;

            var db = doc.AcDocument.Database;

            using (var DbContext = new DocumentContext(db))
            {
                var gId = CivilDb.CatchmentGroup.Create(db, name);

                if (gId == AcDb.ObjectId.Null) return null;

                // Only this path opens the group for write; the lookup methods open groups for
                // read.
                return new CatchmentGroup(DbContext.Transaction.GetObject(gId, OpenMode.ForWrite) as CivilDb.CatchmentGroup, isDynamoOwned: false);
            }
        }

        [NodeCategory("Actions")]
        public static IList<CatchmentGroup> GetCatchmentGroups(Document document)
        {
            // Returns an empty list when the drawing has no groups, and IDs that do not open as a
            // catchment group are skipped.
            var groups = new List<CatchmentGroup>();

            // A null document falls back to the active one.
            if (document == null) document = Document.Current;

            var db = document.AcDocument.Database;

            var gIds = CivilDb.CatchmentGroupCollection.GetCatchmentGroups(db);

            using (var dbContext = new DocumentContext(db))
            {
                foreach (ObjectId gId in gIds)
                {
                    var group = dbContext.Transaction.GetObject(gId, OpenMode.ForRead) as CivilDb.CatchmentGroup;

                    if (group != null)
                        groups.Add(new CatchmentGroup(group, isDynamoOwned: false));
                }

                return groups;
            }
        }

        [NodeCategory("Actions")]
        public static CatchmentGroup GetCatchmentGroupByName(string name, [DefaultArgument("null")] Document document = null)
        {
            if (document == null) document = Document.Current;

            var db = document.AcDocument.Database;

            var gIds = CivilDb.CatchmentGroupCollection.GetCatchmentGroups(db);

            using (var dbContext = new DocumentContext(db))
            {
                foreach (ObjectId gId in gIds)
                {
                    var group = dbContext.Transaction.GetObject(gId, OpenMode.ForRead) as CivilDb.CatchmentGroup;

                    // Uses ordinal, case-sensitive string equality; when several groups share a
                    // name, the first in collection order wins.
                    if (group != null && group.Name == name)
                        return new CatchmentGroup(group, isDynamoOwned: false);
                }

                // No match gives null, which ByName uses as its signal to create a group.
                return null;
            }
        }

        public string Description => TheCatchmentGroup.Description;

        public CatchmentGroup SetDescription(string description)
        {
            // Lookups hand out groups opened for read, so the open mode is raised only for the
            // assignment and then lowered again.
            TheCatchmentGroup.UpgradeOpen();
            TheCatchmentGroup.Description = description;
            TheCatchmentGroup.DowngradeOpen();

            return this;
        }

        public string Name => TheCatchmentGroup.Name;

        public CatchmentGroup SetName(string name)
        {
            TheCatchmentGroup.UpgradeOpen();
            TheCatchmentGroup.Name = name;
            TheCatchmentGroup.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Each read reopens every catchment ID under a new DocumentContext on the group's own
        /// database, producing fresh Catchment wrappers that Dynamo does not own.
        /// </summary>
        public IList<Catchment> Catchments
        {
            get
            {
                var gIds = TheCatchmentGroup.GetAllCatchmentIds();

                using (var dbContext = new DocumentContext(TheCatchmentGroup.Database))
                {
                    var catchments = new List<Catchment>();

                    foreach (ObjectId cId in gIds)
                    {
                        var catchment = dbContext.Transaction.GetObject(cId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Catchment;
                        catchments.Add(new Catchment(catchment, false));
                    }

                    return catchments;
                }
            }
        }

        /// <summary>
        /// Returns the first catchment whose name matches exactly, or null when none does.
        /// </summary>
        public Catchment CatchmentByName(string name)
        {
            var gIds = TheCatchmentGroup.GetAllCatchmentIds();

            using (var dbContext = new DocumentContext(TheCatchmentGroup.Database))
            {
                foreach (ObjectId cId in gIds)
                {
                    var catchment = dbContext.Transaction.GetObject(cId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Catchment;

                    if (catchment != null && catchment.Name == name) return new Catchment(catchment, false);
                }

                return null;
            }
        }

        public override string ToString()
        {
            // Reads the live name from the database object, so the text reflects any SetName call.
            return "CatchmentGroup(Name = " + TheCatchmentGroup.Name + ")";
        }
    }
}
