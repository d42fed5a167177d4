/*
 * Wraps a Civil 3D corridor as a Dynamo node type, with creation by name, queries of baselines,
 * surfaces, codes and settings, and actions that edit, rebuild or export the corridor. Nearly
 * every member goes through TheCorridor, which casts the wrapped AcObject. Most edits call
 * UpgradeOpen before changing the corridor and DowngradeOpen afterwards, so the object goes back
 * to read mode. Other database objects, such as target surfaces and exported solids, are opened
 * through a DocumentContext transaction. Results come back as new wrapper objects, Dynamo geometry
 * or lists, and most setters return the same Corridor so calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using DynamoServices;
using Document = Autodesk.AutoCAD.DynamoNodes.Document;
using Baseline = Autodesk.Civil.DynamoNodes.Baseline;
using Corridor_Civil = Autodesk.Civil.DatabaseServices.Corridor;
using Baseline_Civil = Autodesk.Civil.DatabaseServices.Baseline;
using BaselineRegion_Civil = Autodesk.Civil.DatabaseServices.BaselineRegion;
using TinSurface_Civil = Autodesk.Civil.DatabaseServices.TinSurface;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;
using Solid = Autodesk.AutoCAD.DynamoNodes.Solid;
using GeometrySolid = Autodesk.DesignScript.Geometry.Solid;
using Object = Autodesk.AutoCAD.DynamoNodes.Object;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Registered for Dynamo trace, so a node's earlier result can be bound to again when the graph
    /// re-executes.
    /// </summary>
    [RegisterForTrace]
    public class Corridor : CivilObject
    {
        /// <summary>
        /// Returns null when AcObject is not a Civil corridor; the members below dereference it
        /// without checking.
        /// </summary>
        internal Corridor_Civil TheCorridor
        {
            get
            {
                return AcObject as Corridor_Civil;
            }
        }

        internal Corridor(Corridor_Civil corridor, bool isDynamoOwned)
            : base(corridor, isDynamoOwned)
        {
        }

        /// <summary>
        /// Creates a corridor with the given name in the current document, or reuses one that was
        /// bound from an earlier run, and rejects names already taken by another corridor.
        /// </summary>
        public static Corridor ByName(string name)
        {
            // Null, empty and whitespace-only names all throw here, before any database access.
            ArgumentException.ThrowIfNullOrWhiteSpace(name);

            var civilDoc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(Document.Current.AcDocument.Database);
            var layerName = Civil3DUtility.GetDefaultLayerName(SettingsObjectLayerType.CorridorModel);

            // The existing corridors are scanned in a separate open-close transaction before
            // construction, so the duplicate flag is known before either delegate runs.
            var ocTransaction = Document.Current.AcDocument.Database.TransactionManager.StartOpenCloseTransaction();
            var duplicateName = false;
            // The loop does not stop at the first match; it only ever sets the flag to true.
            foreach (ObjectId id in civilDoc.CorridorCollection)
            {
                if (ocTransaction.GetObject(id, OpenMode.ForRead) is not Corridor_Civil corridor)
                    continue;
                if (corridor.Name != name) continue;
                duplicateName = true;
            }
            ocTransaction.Dispose();

            // The first delegate creates a new corridor, and the second one initializes the
            // corridor that was created or bound to; the flag links the two delegates to the check
            // after the call.
            var result = Object.CommonConstruct<Corridor, Corridor_Civil>(layerName, Document.Current,
                context =>
                {
                    // No new corridor is created when the name is already in use.
                    if (duplicateName)
                        return null;
                    var assemblyId = civilDoc.CorridorCollection.Add(name);
                    return context.Transaction.GetObject(assemblyId, OpenMode.ForWrite) as Corridor_Civil;
                },
                (context, aCorridor, existing) =>
                {
                    // The name is assigned only when it differs, for example when a corridor bound
                    // from an earlier run was called "A" and the input is now "B".
                    if (aCorridor.Name != name)
                    {
                        // Renaming to a name that another corridor already has is rejected; the
                        // message passes "Assembly" as the object kind.
                        if (duplicateName)
                            throw new ArgumentException(
                                string.Format(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATE_NAME, "Assembly", name));
                        // need to set this after the corridor has been added to the database.
                        aCorridor.Name = name;
                    }

                    // Clearing the flag marks a successful initialization, so the check after
                    // CommonConstruct does not throw.
                    duplicateName = false;
                    return true; // fully initialized
                }
            );

            // This still throws if the initializer never got past its own checks while a duplicate
            // name existed.
            if (duplicateName)
                throw new ArgumentException(
                    string.Format(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATE_NAME, "Assembly", name));

            return result;
        }

        #region Static low-level interface

        /// <summary>
        ///     Get all baselines of this corridor [API]
        /// </summary>
        public IList<Baseline> Baselines
        {
            // Each read builds new Baseline wrappers and passes each one its position in the
            // corridor's baseline collection.
            get
            {
                IList<Baseline> baselines = new List<Baseline>();
                // The count is read once, at the start of the loop.
                for (int baselineIndex = 0, size = TheCorridor.Baselines.Count; baselineIndex < size; baselineIndex++)
                    baselines.Add(new Baseline(TheCorridor.Baselines[baselineIndex], baselineIndex));
                return baselines;
            }
        }

        /// <summary>
        ///     Gets the tin surfaces assigned to this corridor
        /// </summary>
        public IList<TinSurface> Surfaces
        {
            get
            {
                var surfaces = new List<TinSurface>();
                // The transaction is only needed to open the surfaces that the corridor surfaces
                // point to.
                using var docContext = new DocumentContext(AcObject?.Database);
                foreach (CorridorSurface corridorSurface in TheCorridor.CorridorSurfaces)
                {
                    ObjectId surfaceId = corridorSurface.SurfaceId;
                    // Only TIN surfaces are returned; any other object found at a corridor
                    // surface's id is skipped.
                    if (docContext.Transaction.GetObject(surfaceId, OpenMode.ForRead) is not TinSurface_Civil dsSurface)
                        continue;
                    // These wrappers are created with true for the ownership flag, while
                    // SurfaceByName passes false.
                    surfaces.Add(new TinSurface(dsSurface, true));
                }

                return surfaces;
            }
        }


        /// <summary>
        ///     Gets the surface by name
        /// </summary>
        public TinSurface SurfaceByName(string surfaceName)
        {
            // Only null or empty names are rejected, so a whitespace-only name passes and simply
            // finds nothing.
            if (string.IsNullOrEmpty(surfaceName))
                throw new ArgumentException("name");
            using var docContext = new DocumentContext(AcObject?.Database);
            foreach (CorridorSurface corridorSurface in TheCorridor.CorridorSurfaces)
            {
                ObjectId surfaceId = corridorSurface.SurfaceId;
                if (docContext.Transaction.GetObject(surfaceId, OpenMode.ForRead) is not TinSurface_Civil dsSurface || dsSurface.Name != surfaceName) continue;
                return new TinSurface(dsSurface, false);
            }

            return null;
        }

        /// <summary>
        ///     Gets the baseline by its name
        /// </summary>
        public Baseline BaselineByName(string baselineName)
        {
            if (string.IsNullOrEmpty(baselineName))
                throw new ArgumentException("name");
            for (int baselineIndex = 0, size = TheCorridor.Baselines.Count; baselineIndex < size; baselineIndex++)
            {
                if (TheCorridor.Baselines[baselineIndex].Name == baselineName)
                    return new Baseline(TheCorridor.Baselines[baselineIndex], baselineIndex);
            }

            return null;
        }


        #region Functions

        /// <summary>
        ///     Rebuild Corridor
        /// </summary>
        /// <returns>Returns the corridor.</returns>
        public Corridor Rebuild()
        {
            // The corridor must be opened for write to rebuild, and is opened for read again
            // afterwards.
            using (new DocumentContext(AcDatabase))
            {
                // BEGIN_UPGRADE_OPEN
                TheCorridor.UpgradeOpen();
                TheCorridor.Rebuild();
                TheCorridor.DowngradeOpen();
                // END_UPGRADE_OPEN
            }

            return this;
        }

        /// <summary>
        /// Each optional argument that is not empty adds one property rule, and the corridor's own
        /// name is always a rule. For example, GetSolids("BL1") uses the rules CorridorName=Name
        /// and BaselineName=BL1.
        /// </summary>
        public IList<Solid> GetSolids([DefaultArgument("null")] string baselineName = null,
            [DefaultArgument("null")] string regionName = null,
            [DefaultArgument("null")] string assemblyName = null,
            [DefaultArgument("null")] string codeName = null,
            [DefaultArgument("null")] string side = null)
        {
            IList<Solid> ret = new List<Solid>();
            var rules = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(PropertySetUtils.CommonProperties.CorridorName, this.Name)
            };
            if (!string.IsNullOrEmpty(baselineName))
                rules.Add(new KeyValuePair<string,string>(PropertySetUtils.CommonProperties.BaselineName,baselineName));
            if (!string.IsNullOrEmpty(regionName))
                rules.Add(new KeyValuePair<string, string>(PropertySetUtils.CommonProperties.BaselineRegionName, regionName));
            if (!string.IsNullOrEmpty(assemblyName))
                rules.Add(new KeyValuePair<string, string>(PropertySetUtils.CommonProperties.AssemblyName, assemblyName));
            if (!string.IsNullOrEmpty(codeName))
                rules.Add(new KeyValuePair<string, string>(PropertySetUtils.CommonProperties.SubassemblyCode, codeName));
            if (!string.IsNullOrEmpty(side))
                rules.Add(new KeyValuePair<string, string>(PropertySetUtils.CommonProperties.Side, side));

            using var docContext = new DocumentContext(AcObject.Database);

            // Only solids in model space are searched.
            var blockModelSpace = AutoCADUtility.GetBlockByName(BlockTableRecord.ModelSpace, docContext.Document);

            foreach (Object block in SelectionByQuery.GetAllObjectsOfTypeByRXClass(RXObject.GetClass(typeof(Solid3d)), blockModelSpace))
            {
                // Objects that do not come back as Solid wrappers are skipped.
                if (block is not Solid solid)
                    continue;
                // A solid is kept when its property sets satisfy the whole rule list as checked by
                // ContainPropertiesInObject.
                if (PropertySetUtils.ContainPropertiesInObject(solid.InternalDBObject, rules))
                    ret.Add(solid);
            }

            return ret;
        }

        /// <summary>
        /// Copies region parameters from sourceRegion onto destinationRegion, and can then rebuild
        /// the destination's corridor.
        /// </summary>
        [NodeCategory("Actions")]
        public static Corridor MatchParameters(BaselineRegion sourceRegion, BaselineRegion destinationRegion,
            bool matchAssemblyAndTargets = true, bool matchFrequencies = true, bool rebuild = false)
        {
            ArgumentNullException.ThrowIfNull(sourceRegion, nameof(sourceRegion));
            ArgumentNullException.ThrowIfNull(destinationRegion, nameof(destinationRegion));

            // true/true gives All, true/false gives AssemblyAndTargets, false/true gives
            // Frequencies, and false/false also falls back to All.
            var match = matchAssemblyAndTargets switch
            {
                true when matchFrequencies => RegionMatchType.All,
                true => RegionMatchType.AssemblyAndTargets,
                false when matchFrequencies => RegionMatchType.Frequencies,
                _ => RegionMatchType.All,
            };

            destinationRegion.Match(sourceRegion, match);
            // The corridor returned is the destination region's, which may differ from the
            // source's.
            var corridor = destinationRegion.Baseline.Corridor;

            if (rebuild) corridor.Rebuild();

            return corridor;
        }

        /// <summary>
        /// Adds a baseline, or if one with the provided name exists, updates to use the provided alignment and profile.
        /// </summary>
        /// <param name="baselineName">The name of the new baseline</param>
        /// <param name="alignment">An alignment object</param>
        /// <param name="profile">A profile on the alignment</param>
        /// <returns>The new baseline</returns>
        public Baseline AddBaselineByAlignmentProfile(string baselineName, Alignment alignment, Profile profile,
            bool rebuild = false)
        {
            // Check inputs.
            ArgumentException.ThrowIfNullOrWhiteSpace(baselineName);
            ArgumentNullException.ThrowIfNull(alignment);
            ArgumentNullException.ThrowIfNull(profile);
            // The profile must belong to the given alignment, which is checked by comparing object
            // ids.
            if (profile.Alignment.InternalObjectId != alignment.InternalObjectId)
                throw new InvalidOperationException(string.Format(Resources.Resources.ERROR_INVALID_PROFILE, alignment.Name,
                    profile.Name));

            // Work-around until we can open the corridor as ForWrite.
            TheCorridor.UpgradeOpen();
            // count holds the index of the baseline being examined, and is used as the wrapper's
            // index.
            var count = 0;
            foreach (Baseline_Civil bl in TheCorridor.Baselines)
            {
                if (bl.Name.Equals(baselineName, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (bl.IsFeatureLineBased())
                        throw new InvalidOperationException(string.Format(
                            Resources.Resources.ERROR_EXISTING_FEATURELINE_BASELINE, baselineName));
                    bl.SetAlignmentAndProfile(alignment.InternalObjectId, profile.InternalObjectId);
                    if (rebuild) TheCorridor.Rebuild();
                    TheCorridor.DowngradeOpen();
                    return new Baseline(bl, count);
                }

                count++;
            }

            // No baseline with that name exists, so a new one is added.
            var theBaseline = TheCorridor.Baselines.Add(baselineName, alignment.InternalObjectId,
                profile.InternalObjectId);
            if (rebuild) TheCorridor.Rebuild();
            // get the index
            count = 0;
            foreach (Baseline_Civil bl in TheCorridor.Baselines)
            {
                if (bl.Name == theBaseline.Name)
                {
                    TheCorridor.DowngradeOpen();
                    return new Baseline(theBaseline, count);
                }

                count++;
            }

            // Work-around.
            TheCorridor.DowngradeOpen();
            // Returns null only if the new baseline cannot be found again by its name.
            return null;
        }

        /// <summary>
        /// Sets all surface targets to <paramref name="targetSurface"/>
        /// </summary>
        /// <param name="targetSurface">The target surface for all links</param>
        /// <returns>The corridor object</returns>
        public Corridor SetAllSurfaceTargets(Surface targetSurface, bool rebuild = false)
        {
            // Check inputs.
            if (targetSurface == null) throw new ArgumentNullException("targetSurface");

            // Work-around until we can open the corridor as ForWrite.
            TheCorridor.UpgradeOpen();
            foreach (Baseline_Civil baseline in TheCorridor.Baselines)
            {
                foreach (BaselineRegion_Civil region in baseline.BaselineRegions)
                {
                    // The targets are edited on the returned collection and then written back with
                    // SetTargets.
                    var targets = region.GetTargets();
                    foreach (SubassemblyTargetInfo info in targets)
                    {
                        // Targets that are not surfaces keep their current ids.
                        if (info.TargetType != SubassemblyLogicalNameType.Surface) continue;
                        // Any earlier list of surfaces for this target is replaced by a collection
                        // holding just this one id.
                        info.TargetIds = new ObjectIdCollection { targetSurface.InternalObjectId };
                    }

                    region.SetTargets(targets);
                }
            }

            if (rebuild) TheCorridor.Rebuild();

            // Work-around.
            TheCorridor.DowngradeOpen();

            return this;
        }

        /// <summary>
        ///     Returns the automatic rebuild setting of the corridor
        /// </summary>
        public bool AutomaticRebuild => TheCorridor.RebuildAutomatic;

        /// <summary>
        ///     Returns the code set style of the corridor
        /// </summary>
        public string CodeSetStyle => TheCorridor.CodeSetStyleName;

        /// <summary>
        ///     Gets whether the corridor is out of date due to a parameter change.
        /// </summary>
        public bool IsOutOfDate => TheCorridor.IsOutOfDate;

        /// <summary>
        ///     Returns the defined link codes in the corridor object.
        /// </summary>
        public IList<string> LinkCodes => TheCorridor.GetLinkCodes().ToList();

        /// <summary>
        ///     Gets the lock mode for the corridor.
        /// </summary>
        /// <returns>
        ///     RegionLockMode: The current regions lock mode.
        ///     Description: String description of the lock type.
        /// </returns>
        [MultiReturn(new[] { "Lock Mode", "Description" })]
        [NodeCategory("Query")]
        public Dictionary<string, string> RegionLockMode()
        {
            // The description is looked up in BaselineRegion's table, and the indexer throws
            // KeyNotFoundException if the current lock type has no entry in it.
            return new Dictionary<string, string>
            {
                { "Lock Mode", TheCorridor.RegionLockMode.ToString() },
                { "Description", BaselineRegion.CorridorRegionLockTypeDictionary[TheCorridor.RegionLockMode] }
            };
        }

        /// <summary>
        ///     Returns the defined point codes in the corridor object.
        /// </summary>
        public IList<string> PointCodes => TheCorridor.GetPointCodes().ToList();

        /// <summary>
        ///     Returns the defined shape codes in the corridor object.
        /// </summary>
        public IList<string> ShapeCodes => TheCorridor.GetShapeCodes().ToList();

        /// <summary>
        /// Each of these setters changes a single corridor property while the corridor is upgraded
        /// to write mode.
        /// </summary>
        public Corridor SetAutomaticRebuild(bool automaticRebuild)
        {
            TheCorridor.UpgradeOpen();
            TheCorridor.RebuildAutomatic = automaticRebuild;
            TheCorridor.DowngradeOpen();
            return this;
        }

        public Corridor SetCodeSetStyle(string codeSetStyleName)
        {
            TheCorridor.UpgradeOpen();
            TheCorridor.CodeSetStyleName = codeSetStyleName;
            TheCorridor.DowngradeOpen();
            return this;
        }

        public Corridor SetRegionLockMode(string regionLockMode)
        {
            TheCorridor.UpgradeOpen();
            // The name is parsed without regard to case; an unknown name or a null string makes
            // Enum.Parse throw.
            TheCorridor.RegionLockMode = (CorridorRegionLockType)System.Enum.Parse(typeof(CorridorRegionLockType), regionLockMode ,true);
            TheCorridor.DowngradeOpen();
            return this;
        }

        /// <summary>
        ///     Export corridor Solids
        /// </summary>
        /// <param name="baseline">Baseline [API]</param>
        /// <param name="startStation">Start Station [API]</param>
        /// <param name="endStation">End Station [API]</param>
        /// <returns>Returns a list of caps and ruled solids </returns>
        [NodeCategory("Actions")]
        public static IList<GeometrySolid> SolidsByRange(Baseline baseline, double startStation, double endStation,
            [DefaultArgument("[]")] string[] includedCodes = null,
            [DefaultArgument("[]")] string[] excludedCodes = null, bool sweptSolids = true)
        {
            ArgumentNullException.ThrowIfNull(baseline, nameof(baseline));
            // restrict the range to be within the baseline.
            if (startStation < baseline.TheBaseline.StartStation)
                startStation = baseline.TheBaseline.StartStation;
            if (endStation > baseline.TheBaseline.EndStation)
                endStation = baseline.TheBaseline.EndStation;
            // After clamping, an empty or reversed range such as 500 to 500 throws.
            ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(startStation, endStation);
            if (includedCodes == null)
                includedCodes = Array.Empty<string>();
            if (excludedCodes == null)
                excludedCodes = Array.Empty<string>();


            var solids = new List<GeometrySolid>();
            // Only shapes are exported, each one as a solid, and sweptSolids chooses whether those
            // solids are swept.
            var exportParams = new ExportCorridorSolidsParams
            {
                IncludedCodes = includedCodes,
                ExcludedCodes = excludedCodes,
                ExportLinks = false,
                ExportShapes = true,
                CreateSolidForShape = true,
                SweepSolidForShape = sweptSolids
            };
            var dbCorridor = baseline.Corridor.InternalDBObject as Corridor_Civil;
            foreach (BaselineRegion_Civil region in baseline.TheBaseline.BaselineRegions)
            {
                // Each region exports only where it overlaps the requested range. For example, a
                // region from 200 to 600 with a range of 100 to 400 exports 200 to 400, while a
                // region from 500 to 700 is skipped.
                var exportStart = Math.Max(region.StartStation, startStation);
                var exportEnd = Math.Min(region.EndStation, endStation);
                if (exportStart > exportEnd)
                    continue;
                ObjectIdCollection ids = region.ExportSolids(
                    exportParams,
                    exportStart,
                    exportEnd,
                    dbCorridor.Database
                );
                // Layers are collected separately for each region, so that region's layers are
                // cleaned up after its solids are converted.
                var layers = new HashSet<string>();
                using var cc = new DocumentContext(dbCorridor.Database);
                foreach (ObjectId id in ids)
                {
                    if (!id.IsValid)
                        continue;
                    // The layer is recorded for every valid exported entity, even those that are
                    // not Solid3d.
                    var entity = cc.Transaction.GetObject(id, OpenMode.ForRead) as Entity;
                    layers.Add(entity.Layer);
                    if (cc.Transaction.GetObject(id, OpenMode.ForWrite) is not Solid3d solid)
                        continue;
                    // After conversion the database solid is erased, so the geometry survives only
                    // as the Dynamo solid; other entities are left in place.
                    solids.Add(solid.ToSolid());
                    solid.Erase();
                }

                foreach (var layer in layers)
                {
                    // Any exception from a layer deletion is swallowed, so a layer that cannot be
                    // deleted is kept and the export goes on.
                    try
                    {
                        // We don't want to delete layers not created by this node.
                        Document.Current.LayerByName(layer).Delete();
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            return solids;
        }

        #endregion

        #region Utility

        public override string ToString()
        {
            return "Corridor(Name = " + Name + ")";
        }

        #endregion

        #region Deprecated

        /// <summary>
        ///     Helper function used to obtain the point, link and shape codes all at once.
        /// </summary>
        /// <returns>A dictionary</returns>
        [AcNodeObsolete("DEPRECATE_LEVEL_2_MULTI_OR", typeof(Resources.Resources), "Corridor.PointCodes, Corridor.LinkCodes",
            "Corridor.ShapeCodes")]
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Point Codes", "Link Codes", "Shape Codes" })]
        public Dictionary<string, object> Codes()
        {
            // Copies each code enumeration into a new list; the dictionary keys match the names in
            // MultiReturn.
            IList<string> pointCodes = new List<string>();
            IList<string> linkCodes = new List<string>();
            IList<string> shapeCodes = new List<string>();
            foreach (var pointCode in TheCorridor.GetPointCodes())
            {
                pointCodes.Add(pointCode);
            }

            foreach (var linkCode in TheCorridor.GetLinkCodes())
            {
                linkCodes.Add(linkCode);
            }

            foreach (var shapeCode in TheCorridor.GetShapeCodes())
            {
                shapeCodes.Add(shapeCode);
            }

            return new Dictionary<string, object>
            {
                { "Point Codes", pointCodes },
                { "Link Codes", linkCodes },
                { "Shape Codes", shapeCodes }
            };
        }

        #endregion

        #endregion
    }
}
