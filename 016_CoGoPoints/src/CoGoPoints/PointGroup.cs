/*
 * Wraps a Civil 3D point group for Dynamo and builds one whose members are an explicit list of
 * point numbers. CreateFromPoints checks its input, then gives CommonConstruct two delegates. One
 * adds a new group through CreatePointGroup. The other, when existing is true, replaces the query
 * of the group already bound to the node and renames it. Both build their query with CreateQuery
 * and record a name clash in a captured flag, which becomes an exception only after
 * CommonConstruct returns.
 */
using AeccDbMgd = Autodesk.Civil.DatabaseServices;
using DynamoServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.DynamoApp.Services;

using System;
using System.Collections.Generic;
using Autodesk.Civil.ApplicationServices;

namespace CoGoPoints
{
    /// <summary>
    /// A point group is a list of points that are 
    /// included according to user-defined criteria.
    /// </summary>
    [RegisterForTrace]
    public class PointGroup : ObjectBase
    {
        /// <summary>
        /// The internal Civil object.
        /// </summary>
        /// <returns>An instance of Civil.DatabaseServices.PointGroup</returns>
        private AeccDbMgd.PointGroup AeccPointGroup
        {
            // The as cast gives null rather than throwing when the wrapped object is not a Civil
            // point group.
            get { return AcObject as AeccDbMgd.PointGroup; }
        }

        internal PointGroup(AeccDbMgd.PointGroup aeccPointGroup, bool isDynamoOwned)
            : base(aeccPointGroup, isDynamoOwned)
        {
        }


        /// <summary>
        /// Create a new point group from a list of points 
        /// </summary>
        /// <param name="points">A list of points to add to the point group</param>
        /// <param name="pointGroupName">The user-defined name of Point group</param>
        /// <param name="document">The Document instance where to get points and create point group from</param>
        /// <returns></returns>
        public static PointGroup CreateFromPoints(IList<uint> points, string pointGroupName, Document document)
        {
            if (document == null)
                throw new ArgumentNullException("document");

            // A null or empty list is rejected here, so this method never reaches the null that
            // CreateQuery returns for such input.
            if (points == null || points.Count <= 0)
                throw new Exception("The point list is empty.");

            // Either delegate sets this when the requested name belongs to another group, and it
            // is read after CommonConstruct returns.
            bool hasPointGroupWithSameName = false;

            var pointGroup = PointGroup.CommonConstruct<PointGroup, AeccDbMgd.PointGroup>(document,
                (ctx) =>
                {
                    CivilDocument civDoc = CivilDocument.GetCivilDocument(ctx.Database);
                    // The group collection is checked by name, so a repeated name sets the flag
                    // instead of adding a second group.
                    if (civDoc.PointGroups.Contains(pointGroupName))
                    {
                        hasPointGroupWithSameName = true;
                        return null;
                    }

                    var pgId = CreatePointGroup(points, pointGroupName, civDoc);
                    return ctx.Transaction.GetObject(pgId, OpenMode.ForWrite) as AeccDbMgd.PointGroup;
                },
                (ctx, pg, existing) =>
                {
                    if (existing == true)
                    {
                        CivilDocument civDoc = CivilDocument.GetCivilDocument(ctx.Database);
                        var query = CreateQuery(points);
                        if (query == null)
                            return false;

                        pg.SetQuery(query);
                        // Example: the bound group is named A and the call asks for B. If no group
                        // B exists, the group is renamed. If B exists, the flag is set and false
                        // is returned, after the query has already been replaced. When the names
                        // match, nothing is renamed.
                        if (pg.Name != pointGroupName && !civDoc.PointGroups.Contains(pointGroupName))
                        {
                            pg.Name = pointGroupName;
                        }
                        else
                        {
                            if (pg.Name != pointGroupName && civDoc.PointGroups.Contains(pointGroupName))
                            {
                                hasPointGroupWithSameName = true;
                                return false;
                            }
                        }
                    }
                    return true;
                });

            if (hasPointGroupWithSameName)
            {
                throw new Exception("The document has a point group with the same name.");
            }

            return pointGroup;
        }


        /// <summary>
        /// The name of a point group
        /// </summary>
        public string Name
        {
            get { return AeccPointGroup.Name; }
        }

        private static ObjectId CreatePointGroup(IList<uint> points, string pointName, CivilDocument civilDocument)
        {
            // An empty group is added by name first; the query that decides its members is
            // attached only after the new object opens as a point group.
            var pointGroupId = civilDocument.PointGroups.Add(pointName);

            // Each failure path here returns ObjectId.Null rather than throwing.
            if (!pointGroupId.IsValid)
            {
                return ObjectId.Null;
            }

            if (!(pointGroupId.GetObject(OpenMode.ForWrite) is AeccDbMgd.PointGroup pg))
            {
                return ObjectId.Null;
            }

            var includeQuery = CreateQuery(points);
            if (includeQuery == null)
            {
                return ObjectId.Null;
            }

            pg.SetQuery(includeQuery);
            return pointGroupId;
        }

        static AeccDbMgd.StandardPointGroupQuery CreateQuery(IList<uint> points)
        {
            // This guard means the text always ends with a comma, so the Remove call below never
            // gets a negative index.
            if (points == null || points.Count <= 0)
                return null;

            AeccDbMgd.StandardPointGroupQuery includeQuery = new AeccDbMgd.StandardPointGroupQuery();
            // Each number is appended followed by a comma, and then the last comma is dropped: {5,
            // 12, 40} becomes "5,12,40," and then "5,12,40". Order and duplicates are kept as
            // given.
            string ptList = "";
            foreach (var ii in points)
            {
                ptList = ptList + ii.ToString() + ",";
            }
            ptList = ptList.Remove(ptList.Length - 1);
            includeQuery.IncludeNumbers = ptList;
            return includeQuery;
        }

        /// <summary>
        /// The group is removed from the document's point group collection by its id before the
        /// base deletion runs.
        /// </summary>
        protected override void DoDelete(DocumentContext ctx)
        {
            ObjectId pgId = this.AcadObjectId;
            CivilDocument cdoc = CivilDocument.GetCivilDocument(ctx.Database);
            cdoc.PointGroups.Remove(pgId);
            base.DoDelete(ctx);
        }
    }
}
