/*
 * Wraps a Civil 3D TIN surface for Dynamo and builds one from a named point group.
 * CreateFromPointGroup checks the document and the group before any surface work. It then gives
 * CommonConstruct one delegate that creates a surface and another that, when existing is true,
 * renames the bound surface and rebuilds it from the group. In both delegates HasSurface, which
 * opens its own document context, detects name clashes, and a captured flag turns a clash into an
 * exception after CommonConstruct returns.
 */
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.ApplicationServices;

using AeccDbMgd = Autodesk.Civil.DatabaseServices;
using DynamoServices;

using Autodesk.AutoCAD.DatabaseServices;

using System;
using System.Linq;
using System.IO;



namespace CoGoPoints
{
    /// <summary>
    /// Entry points for TIN Surface related operations.
    /// </summary>
    [RegisterForTrace]
    public class TinSurface : global::Autodesk.AutoCAD.DynamoNodes.Object
    {
        internal AeccDbMgd.TinSurface AeccTinSurface
        {
            // The as cast gives null when the wrapped object is not a TIN surface.
            get { return this.AcObject as AeccDbMgd.TinSurface;}
        }

        internal TinSurface(AeccDbMgd.TinSurface aeccTinSurface, bool isDynamoOwned)
            : base(aeccTinSurface, isDynamoOwned)
        {
        }

        /// <summary>
        /// Only TIN surfaces whose name is exactly equal to surfaceName count; other surface types
        /// with that name are skipped.
        /// </summary>
        private static bool HasSurface(string surfaceName, global::Autodesk.AutoCAD.DynamoNodes.Document document)
        {
            using (DocumentContext ctx = new DocumentContext(document.AcDocument))
            {
                CivilDocument civDoc = CivilDocument.GetCivilDocument(ctx.Database);
                ObjectIdCollection surfaceIds = civDoc.GetSurfaceIds();
                foreach (ObjectId objId in surfaceIds)
                {
                    var surface = objId.GetObject(OpenMode.ForRead) as AeccDbMgd.TinSurface;
                    if (surface != null && surface.Name == surfaceName)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Create new TIN surface from a user-defined point group
        /// </summary>
        /// <param name="surfaceName">User-defined surface name</param>
        /// <param name="pointGroupName">Name of the user-defined point group</param>
        /// <param name="document">A document contains user-defined point group</param>
        /// <returns>TIN surface created</returns>
        public static TinSurface CreateFromPointGroup(string surfaceName, string pointGroupName, Document document)
        {
            if (document == null)
                throw new ArgumentNullException("document");

            if (String.IsNullOrEmpty(pointGroupName))
                throw new Exception("The point group name is null.");

            CivilDocument civdoc = CivilDocument.GetCivilDocument(document.AcDocument?.Database);
            if (civdoc == null)
                throw new Exception("Invalid civil document");

            // The group is looked up before CommonConstruct, so a missing or invalid group throws
            // before any surface is created or changed. Both delegates then share pgId.
            if (civdoc.PointGroups == null || !civdoc.PointGroups.Contains(pointGroupName))
                throw new Exception("There is no point group called " + pointGroupName + " in the document.");

            ObjectId pgId = civdoc.PointGroups[pointGroupName];
            if (!pgId.IsValid)
                throw new Exception("Invalid point group");

            // Either delegate sets this on a name clash, and it is checked after CommonConstruct
            // returns.
            bool HasSurfaceWithSameName = false;

            var tinSurface = TinSurface.CommonConstruct<TinSurface, AeccDbMgd.TinSurface>(null, document,
                 (ctx) =>
                 {
                     // If a TIN surface already has this name, creation stops here instead of
                     // adding a second surface with the same name.
                     if (HasSurface(surfaceName, document))
                     {
                         HasSurfaceWithSameName = true;
                         return null;
                     }
                     ObjectId surfaceid = AeccDbMgd.TinSurface.Create(ctx.Database, surfaceName);
                     return ctx.Transaction.GetObject(surfaceid, OpenMode.ForWrite) as AeccDbMgd.TinSurface;
                 },
            (ctx, surface, existing) =>
            {
                if (existing == true)
                {
                    // Example: the bound surface is S1 and the call asks for S2. With no TIN
                    // surface named S2, the surface is renamed. Otherwise the flag is set and
                    // false is returned before its point groups or vertices change. When the names
                    // match, both steps are skipped.
                    if (surface.Name != surfaceName && HasSurface(surfaceName, document) == false)
                    {
                        surface.Name = surfaceName;
                    }
                    else
                    {
                        if (surface.Name != surfaceName && HasSurface(surfaceName, document) == true)
                        {
                            // There is another TIN surface with the same name, we are not allowed to update this node.
                            HasSurfaceWithSameName = true;
                            return false;
                        }
                    }

                    // When re-evaluating, we need to remove pre-exisiting point groups
                    for (int i = surface.PointGroupsDefinition.Count - 1; i >= 0; i--)
                    {
                        // Removing from the last index down keeps the remaining indices valid
                        // while the collection shrinks.
                        surface.PointGroupsDefinition.RemoveAt(i);
                    }

                    // Earlier vertices are cleared so they are not kept alongside the points from
                    // the re-added group.
                    surface.DeleteVertices(surface.Vertices);
                    surface.PointGroupsDefinition.AddPointGroup(pgId);
                }
                else
                {
                    // On the create path the group is added without clearing anything first.
                    surface.PointGroupsDefinition.AddPointGroup(pgId);
                }
                return true;
            });

            if (HasSurfaceWithSameName == true)
            {
                throw new Exception("The document has a surface with the same name.");
            }
            return tinSurface;
        }
    }
}
