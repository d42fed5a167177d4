using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.DesignScript.Runtime;
using AcadDBObject = Autodesk.AutoCAD.DatabaseServices.DBObject;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.Runtime;
using Dynamo.Graph.Nodes;
using DynamoServices;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Represents an Autodesk Civil 3D point group.
    /// </summary>
    [RegisterForTrace]
    public class CogoPointGroup : ObjectBase
    {
        #region Private Properties

        private global::Autodesk.Civil.DatabaseServices.PointGroup TheCogoPointGroup
        {
            get { return AcObject as global::Autodesk.Civil.DatabaseServices.PointGroup; }
        }

        #endregion

        #region Private Constructors

        /// <summary>
        /// Protect constructor for internal use.
        /// </summary>
        /// <param name="aeccPointGroup">An instance of Autodesk.Civil.DatabaseServices.PointGroup</param>
        /// <param name="isDynamoOwned">If it is true, it means it is owned by Dynamo and cannot be deleted by node of Delete.</param>
        internal CogoPointGroup(global::Autodesk.Civil.DatabaseServices.PointGroup aeccPointGroup, bool isDynamoOwned) : base(aeccPointGroup, isDynamoOwned)
        {
        }

        #endregion

        #region Public Static Constructors

        /// <summary>
        /// Creates a CogoPointGroup of Civil 3D from a list of CogoPoints.
        /// </summary>
        /// <param name="cogoPoints">List of CogoPoints.</param>
        /// <param name="cogoPointGroupName">PointGroup name.</param>
        /// <param name="document">Autodesk.AutoCAD.DynamoNodes.Document to use.</param>
        /// <param name="description">Description.</param>
        /// <returns>An instance of Autodesk.Civil.DynamoNodes.CogoPointGroup</returns>
        public static CogoPointGroup ByCogoPoints(
            IList<CogoPoint> cogoPoints,
            string cogoPointGroupName,
            [DefaultArgument("null")] Document document = null,
            string description = ""
            )
        {
            // A null document falls back to the active one, so the node can be used without wiring
            // a document input.
            if (document == null)
            {
                document = Document.Current;
            }

            // A group needs at least one point, because CreateQuery returns null for an empty list
            // and no query could be built.
            if (cogoPoints == null || (cogoPoints.Count <= 0))
            {
                throw new System.Exception(Resources.Resources.EXCEPTION_MESSAGE_POINT_LIST_IS_EMPTY);
            }

            if (String.IsNullOrEmpty(cogoPointGroupName))
            {
                throw new System.ArgumentNullException(Resources.Resources.EXCEPTION_MESSAGE_POINT_GROUP_NULL);
            }

            // Points are matched by point number, not object id. A point listed twice appears
            // twice in the include string, for example "5,5".
            IList<uint> points = new List<uint>();

            foreach(CogoPoint pt in cogoPoints)
            {
                points.Add(pt.TheCogoPoint.PointNumber);
            }

            // The flag carries the duplicate-name result out of the lambda. The lambda returns
            // null instead of throwing, and the exception is raised only after CommonConstruct has
            // returned.
            bool hasPointGroupWithSameName = false;
            Func<DocumentContext, global::Autodesk.Civil.DatabaseServices.PointGroup> constructAction =
                ctx =>
                {
                    global::Autodesk.Civil.ApplicationServices.CivilDocument cdoc = global::Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database);

                    // Names must be unique in the drawing, so creating a new group under a taken
                    // name is refused rather than reusing that group.
                    if (cdoc.PointGroups.Contains(cogoPointGroupName))
                    {
                        hasPointGroupWithSameName = true;
                        return null;
                    }

                    return CreatePointGroup(points, cogoPointGroupName, cdoc, description);
                };

            Func<DocumentContext, global::Autodesk.Civil.DatabaseServices.PointGroup, bool, bool> transMutation =
                (ctx, pg, existing) =>
                {
                    // When the group already exists, it is updated in place: its query and
                    // description are replaced with the current inputs. Without an existing group
                    // the lambda changes nothing and reports success.
                    if (existing)
                    {
                        global::Autodesk.Civil.ApplicationServices.CivilDocument cdoc = global::Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database);

                        global::Autodesk.Civil.DatabaseServices.StandardPointGroupQuery query = CreateQuery(points);
                        // Unreachable for the lists accepted above. It still guards the
                        // CreateQuery contract of returning null on an empty list.
                        if (query == null)
                        {
                            return false;

                        }
                        pg.SetQuery(query);

                        pg.Description = description;

                        // A rename happens only when the new name is free. If another group
                        // already holds the name, the mutation returns false and the group keeps
                        // its old name.
                        if (pg.Name != cogoPointGroupName && !cdoc.PointGroups.Contains(cogoPointGroupName))
                        {
                            pg.Name = cogoPointGroupName;
                        }
                        else if (pg.Name != cogoPointGroupName && cdoc.PointGroups.Contains(cogoPointGroupName))
                        {
                            return false;
                        }
                    }

                    return true;
                };

            CogoPointGroup p = CommonConstruct<CogoPointGroup, global::Autodesk.Civil.DatabaseServices.PointGroup>(document, constructAction, transMutation);

            if (hasPointGroupWithSameName)
            {
                throw new System.Exception(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATED_POINT_GROUP_NAME);
            }

            return p;
        }

        /// <summary>
        /// Internal method for clone.
        /// </summary>
        /// <param name="obj">An instance of CogoPointGroup which is to be cloned.</param>
        /// <returns>An instance of Cloned CogoPointGroup</returns>
        internal static CogoPointGroup ByObject(CogoPointGroup obj)
        {
            // Returns null when the wrapped object is not a point group. The clone shares the same
            // database object and keeps the source's ownership flag.
            global::Autodesk.Civil.DatabaseServices.PointGroup aeccPG;

            if (obj.InternalDBObject is global::Autodesk.Civil.DatabaseServices.PointGroup)
            {
                aeccPG = obj.InternalDBObject as global::Autodesk.Civil.DatabaseServices.PointGroup;
                return new CogoPointGroup(aeccPG, obj.IsDynamoOwned);
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region Public Methods and Properties

        /// <summary>
        /// Gets the list of Civil 3D CogoPoints in this point group.
        /// </summary>           
        public IList<CogoPoint> CogoPoints
        {
            // Builds a new list on every read. Numbers that no longer resolve to a point are
            // skipped, so the count can be lower than PointsCount. With no document or no points
            // the result is empty, never null.
            get
            {
                IList<CogoPoint> cogoPoints = new List<CogoPoint>();

                global::Autodesk.Civil.ApplicationServices.CivilDocument cdoc = global::Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(TheCogoPointGroup.Database);
                if (cdoc != null) 
                {
                    global::Autodesk.Civil.DatabaseServices.CogoPointCollection pts = cdoc.CogoPoints;

                    if (pts != null) 
                    {
                        if (pts.Count > 0) 
                        {
                            uint[] ptNumbers = TheCogoPointGroup.GetPointNumbers();

                            if (ptNumbers != null && ptNumbers.Length > 0) 
                            {
                                foreach (uint number in ptNumbers) 
                                {
                                    var ptId = pts.GetPointByPointNumber(number);

                                    if (ptId.IsValid) 
                                    {
                                        global::Autodesk.Civil.DatabaseServices.CogoPoint pt = ptId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as global::Autodesk.Civil.DatabaseServices.CogoPoint;
                                        if (pt != null) 
                                        {
                                            // The wrappers are created with ownership false, so
                                            // deleting them through a node does not erase the
                                            // points.
                                            cogoPoints.Add(new CogoPoint(pt, false));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return cogoPoints;
            }
        }

        #endregion

        #region Private Static Methods

        /// <summary>
        /// Constructs a PointGroup. REMARK: Upon failure returns NULL and does not throw.
        /// </summary>
        /// <param name="points">The point numbers for the group.</param>
        /// <param name="groupName">Name of the group formatted under the Civil3D naming conventions.</param>
        /// <param name="civilDocument">The civil document in which to contruct the group.</param>
        /// <param name="description">The description.</param>
        private static global::Autodesk.Civil.DatabaseServices.PointGroup CreatePointGroup(IList<uint> points, string groupName, global::Autodesk.Civil.ApplicationServices.CivilDocument civilDocument, string description)
        {
            // The group is added to the collection before its query is set. If a later step fails,
            // null is returned after the Add.
            Autodesk.AutoCAD.DatabaseServices.ObjectId pgId = civilDocument.PointGroups.Add(groupName);

            if (!pgId.IsValid)
            {
                return null;
            }

            global::Autodesk.Civil.DatabaseServices.PointGroup pg = pgId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as global::Autodesk.Civil.DatabaseServices.PointGroup;

            if (pg == null)
            {
                return null;
            }

            // assign query to point group
            global::Autodesk.Civil.DatabaseServices.StandardPointGroupQuery query = CreateQuery(points);

            if (query == null)
            {
                return null;
            }

            pg.SetQuery(query);

            //set point group description
            pg.Description = description;

            return pg;
        }

        /// <summary>
        /// Builds an include-by-number query. Example: points 3, 7, 12 give IncludeNumbers
        /// "3,7,12".
        /// </summary>
        private static global::Autodesk.Civil.DatabaseServices.StandardPointGroupQuery CreateQuery(IList<uint> points)
        {
            // Null or empty input yields null. Callers treat this as failure rather than as an
            // empty group.
            if (points == null || points.Count <= 0)
            {
                return null;
            }

            global::Autodesk.Civil.DatabaseServices.StandardPointGroupQuery query = new global::Autodesk.Civil.DatabaseServices.StandardPointGroupQuery();

            // The capacity is only an initial size; the builder grows as numbers are appended.
            StringBuilder ptNums = new StringBuilder(points.Count);

            foreach (uint num in points)
            {
                ptNums.Append(num.ToString());
                ptNums.Append(',');
            }

            // Drops the trailing comma left by the loop. This is safe only because the list is
            // known to be non-empty here.
            ptNums.Remove(ptNums.Length - 1, 1);

            query.IncludeNumbers = ptNums.ToString();
            return query;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The group is removed from the point group collection first, and then the base delete
        /// runs for the wrapped object.
        /// </summary>
        protected override void DoDelete(DocumentContext ctx)
        {
            Autodesk.AutoCAD.DatabaseServices.ObjectId pgId = AcadObjectId;

            global::Autodesk.Civil.ApplicationServices.CivilDocument cdoc = global::Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database);
            cdoc.PointGroups.Remove(pgId);

            base.DoDelete(ctx);
        }

        #endregion

        #region Public Methods and Properties

        /// <summary>
        /// Sets the description.
        /// </summary>
        /// <param name="description">The new description.</param>
        /// <returns>This CogoPointGroup.</returns>
        public CogoPointGroup SetDescription(string description)
        {
            // Null is rejected, but an empty string is accepted and clears the description.
            if (description == null)
            {
                throw new System.ArgumentNullException("description");
            }

            // The object is opened for write only when the value actually changes. DowngradeOpen
            // then returns it to read mode for later getters.
            if (TheCogoPointGroup.Description != description)
            {
                this.TheCogoPointGroup.UpgradeOpen();
                this.TheCogoPointGroup.Description = description;
                this.TheCogoPointGroup.DowngradeOpen();
            }

            return this;
        }




        /// <summary>
        ///     Return all the available point groups in Civil 3D. 
        /// </summary>
        /// <returns>List of existing point groups</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static IList<CogoPointGroup> GetCogoPointGroups(Document document = null)
        {
            // Every group is wrapped with ownership false, so none of them can be deleted through
            // a node.
            if (document == null)
            {
                document = Document.Current;
            }

            using (DocumentContext ctx = new DocumentContext(document.AcDocument))
            {
                IList<CogoPointGroup> pgs = new List<CogoPointGroup>();
                global::Autodesk.Civil.ApplicationServices.CivilDocument cdoc = global::Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database);

                if (cdoc == null)
                {
                    return pgs;
                }

                global::Autodesk.Civil.DatabaseServices.PointGroupCollection pgsId = cdoc.PointGroups;

                // if no point group in civil document
                if (pgsId.Count <= 0)
                {
                    return pgs;
                }

                // iterate through available point group.
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId pgId in pgsId)
                {
                    if (pgId.IsValid)
                    {
                        global::Autodesk.Civil.DatabaseServices.PointGroup pg = pgId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as global::Autodesk.Civil.DatabaseServices.PointGroup;
                        if (pg != null)
                        {
                            pgs.Add(new CogoPointGroup(pg, false));
                        }
                    }
                }

                return pgs;
            }
        }

        /// <summary>
        /// This node gets the point group by name input. It returns the first point group that matches the name.
        /// </summary>
        /// <param name="name">Point group name.</param>
        /// <param name="document">Autodesk.AutoCAD.DynamoNodes.Document to use.</param>
        /// <returns>Return the first civil 3d point group matching the name input.</returns>
        [NodeCategory("Actions")]
        public static CogoPointGroup GetCogoPointGroupByName(string name, [DefaultArgument("null")]Document document = null)
        {
            // Whitespace-only names are rejected as well as null and empty ones.
            if (String.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException("name");
            }

            if (document == null)
            {
                document = Document.Current;
            }

            using (DocumentContext ctx = new DocumentContext(document.AcDocument))
            {
                global::Autodesk.Civil.ApplicationServices.CivilDocument cdoc = global::Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database);

                if (cdoc == null)
                {
                    return null;
                }

                global::Autodesk.Civil.DatabaseServices.PointGroupCollection pgs = cdoc.PointGroups;

                if (pgs != null && pgs.Count > 0)
                {
                    // iterate through available point group.
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId pgId in pgs)
                    {
                        if (!pgId.IsValid)
                            continue;

                        global::Autodesk.Civil.DatabaseServices.PointGroup pg = pgId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as global::Autodesk.Civil.DatabaseServices.PointGroup;

                        if (pg == null)
                            continue;

                        // The comparison is exact and case-sensitive. The first match in
                        // collection order wins, and null is returned when nothing matches.
                        if (pg.Name == name)
                            return new CogoPointGroup(pg, false);
                    }

                }

                return null;
            }
        }



        /// <summary>
        /// Gets the description string of this CogoPointGroup.
        /// </summary>
        public string Description
        {
            get { return TheCogoPointGroup.Description; }
        }

        /// <summary>
        /// Gets the name of this CogoPointGroup.
        /// </summary>
        public string Name
        {
            get { return TheCogoPointGroup.Name; }
        }

        /// <summary>
        /// Sets the name of this CogoPointGroup.
        /// </summary>
        /// <param name="name">New text.</param>
        /// <returns>This CogoPointGroup.</returns>
        public CogoPointGroup SetName(string name)
        {
            // The object is upgraded to write mode for the rename and downgraded again afterwards,
            // matching the other setters.
            this.TheCogoPointGroup.UpgradeOpen();
            this.TheCogoPointGroup.Name = name;
            this.TheCogoPointGroup.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the number of point in this point group.
        /// </summary>
        public uint PointsCount
        {
            get
            {
                return this.TheCogoPointGroup.PointsCount;
            }
        }


        /// <summary>
        /// Update a point group.
        /// </summary>
        /// <returns>Updated CogoPointGroup</returns>
        public CogoPointGroup Update()
        {
            // Refreshes the group's point list, which can be stale when IsOutOfDate is true.
            this.TheCogoPointGroup.UpgradeOpen();
            this.TheCogoPointGroup.Update();
            this.TheCogoPointGroup.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Update description keys for a given point group.
        /// The method is equivalent to point group >> edit group description keys command.
        /// </summary>
        /// <returns>New CogoPointGroup</returns>
        public CogoPointGroup ApplyDescriptionKeys()
        {
            this.TheCogoPointGroup.UpgradeOpen();
            this.TheCogoPointGroup.ApplyDescriptionKeys();
            this.TheCogoPointGroup.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Check if the input point group is locked or unlocked. 
        /// </summary>
        /// <returns>True if locked. False if unlocked.</returns>
        public bool IsLocked
        {
            get
            {
                return this.TheCogoPointGroup.IsLocked;
            }
        }

        /// <summary>
        /// Check if the input point group is out of date, which means points list attached to 
        /// point group is changed when point group is not active (by editing point or point
        /// description). Use "Update" method to acquire up-to-date point group.
        /// </summary>
        /// <returns>True if OutOfDate. False if not.</returns>
        public bool IsOutOfDate
        {
            get
            {
                return this.TheCogoPointGroup.IsOutOfDate;
            }
        }

        /// <summary>
        /// Get the point group construction method of this node
        /// </summary>
        public string QueryString
        {
            get { return this.TheCogoPointGroup.GetQuery().QueryString; }
        }

        /// <summary>
        /// Set whether to lock the input point group or not. 
        /// </summary>
        /// <returns>The CogoPointGroup with "IsLocked = true" or "IsLocked = false"</returns>
        public CogoPointGroup SetLocked(bool locked)
        {
            // The same upgrade, set, downgrade pattern is used here; the lock state is written
            // even when it is unchanged.
            this.TheCogoPointGroup.UpgradeOpen();
            this.TheCogoPointGroup.IsLocked = locked;
            this.TheCogoPointGroup.DowngradeOpen();
            return this;
        }
        #endregion

        #region Overrides Functions

        public override string ToString()
        {
            return $"CogoPointGroup(Name = {this.TheCogoPointGroup.Name}, Points = {this.TheCogoPointGroup.PointsCount})";
        }

        #endregion
    }
}
