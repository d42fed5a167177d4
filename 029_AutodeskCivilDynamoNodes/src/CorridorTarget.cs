/*
 * Wraps one subassembly target of a corridor baseline region for Dynamo. It keeps the target info,
 * the corridor's id, the region and the target's index within that region. Read members use the
 * stored target info, mapping target ids to Dynamo objects and enum values to resource
 * descriptions. The Set methods all follow one order: look up the corridor by id, open it for
 * write, fetch the region's target collection, change the entry at TargetIndex, write the whole
 * collection back, optionally rebuild, then downgrade the open. Each Set returns the same instance
 * so calls can chain, and none of them reassigns TheTarget.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;

namespace Autodesk.Civil.DynamoNodes
{
    public class CorridorTarget
    {
        /// <summary>
        /// This is the target info read by the query members. The Set methods work on a fresh
        /// collection from TheBaselineRegion and leave this field as it is.
        /// </summary>
        internal SubassemblyTargetInfo TheTarget;
        internal ObjectId CorridorId;
        

        internal Autodesk.Civil.DatabaseServices.BaselineRegion TheBaselineRegion;
        /// <summary>
        /// Gives this target's position in the collection returned by
        /// TheBaselineRegion.GetTargets(). Every Set method indexes that collection with it.
        /// </summary>
        internal int TargetIndex;

        internal CorridorTarget(SubassemblyTargetInfo ct, ObjectId corridorId, Autodesk.Civil.DatabaseServices.BaselineRegion baselineRegion, int targetIndex)
        {
            TheTarget = ct;
            CorridorId = corridorId;
            TheBaselineRegion = baselineRegion;
            TargetIndex = targetIndex;
        }

        public List<object> Objects
        {
            get
            {
                var objects = new List<object>();
                foreach (ObjectId oid in TheTarget.TargetIds)
                {
                    // Ids that do not resolve to an AutoCAD entity are skipped, so the list can be
                    // shorter than TargetIds.
                    if (AutoCADUtility.GetAutoCADObjectById(oid) is Autodesk.AutoCAD.DatabaseServices.Entity entity && entity != null)
                    {
                        objects.Add(AutoCADUtility.CreateDynamoObject(entity, false));
                    }
                }
                return objects;
            }
        }

        public string AssemblyGroupName
        {
            get { return TheTarget.AssemblyGroupName; }
        }

        public string DisplayName
        {
            get { return TheTarget.DisplayName; }
        }

        public string LogicalName
        {
            get { return TheTarget.LogicalName; }
        }

        public Subassembly Subassembly
        {
            get
            {
                string subassemblyName = TheTarget.SubassemblyName;
                // The subassembly is found by name through a selection query. The as cast gives
                // null when the result is not a Subassembly.
                return SelectionByQuery.ObjectOfTypeByName("Subassembly", subassemblyName) as Subassembly;
            }
        }

        /// <summary>
        /// The keys are boxed enum values. A lookup with TheTarget.TargetToOption boxes the same
        /// enum type, so equal members match. The values are resource strings used as descriptions.
        /// </summary>
        public static readonly ImmutableDictionary<object, string> TargetToOptionDictionary = new Dictionary<object, string>
        {
            { SubassemblyTargetToOption.Nearest, Resources.Resources.SUBASSEMBLY_TARGET_TO_OPTION_NEAREST },
            { SubassemblyTargetToOption.Farthest, Resources.Resources.SUBASSEMBLY_TARGET_TO_OPTION_FARTHEST },
            { SubassemblyTargetToOption.Flattest, Resources.Resources.SUBASSEMBLY_TARGET_TO_OPTION_FLATTEST },
            { SubassemblyTargetToOption.Steepest, Resources.Resources.SUBASSEMBLY_TARGET_TO_OPTION_STEEPEST }
        }.ToImmutableDictionary();

        public static readonly ImmutableDictionary<object, string> TargetTypeDictionary = new Dictionary<object, string>
        {
            { SubassemblyLogicalNameType.Alignment, Resources.Resources.SUBASSEMBLY_TARGET_LOGICAL_NAME_ALIGNMENT },
            { SubassemblyLogicalNameType.Elevation, Resources.Resources.SUBASSEMBLY_TARGET_LOGICAL_NAME_ELEVATION },
            { SubassemblyLogicalNameType.ElevationPipe, Resources.Resources.SUBASSEMBLY_TARGET_LOGICAL_NAME_ELEVATION_PIPE },
            { SubassemblyLogicalNameType.Offset, Resources.Resources.SUBASSEMBLY_TARGET_LOGICAL_NAME_OFFSET },
            { SubassemblyLogicalNameType.OffsetPipe, Resources.Resources.SUBASSEMBLY_TARGET_LOGICAL_NAME_OFFSET_PIPE },
            { SubassemblyLogicalNameType.Profile, Resources.Resources.SUBASSEMBLY_TARGET_LOGICAL_NAME_PROFILE },
            { SubassemblyLogicalNameType.Surface, Resources.Resources.SUBASSEMBLY_TARGET_LOGICAL_NAME_SURFACE }
        }.ToImmutableDictionary();

        /// <summary>
        /// Get target to option information
        /// </summary>
        /// <returns>A dictionary having a key "Target To Option" and a key "Description"</returns>
        [MultiReturn(new[] { "Target To Option", "Description" })]
        [NodeCategory("Query")]
        public Dictionary<string, string> TargetToOption()
        {
            string key = null;
            string description = null;

            // A failed lookup leaves key, description or both as null instead of throwing. For
            // example, an option outside the four listed keeps its name and gets a null
            // description.
            try
            {
                key = TheTarget.TargetToOption.ToString();
                description = TargetToOptionDictionary[TheTarget.TargetToOption];
            }
            catch
            {
                // Continue
            }

            return new Dictionary<string, string>
            {
                { "Target To Option", key },
                { "Description", description }
            };
        }

        /// <summary>
        /// Get target type information
        /// </summary>
        /// <returns>A dictionary having a key "Target Type" and a key "Description"</returns>
        [MultiReturn(new[] { "Target Type", "Description" })]
        [NodeCategory("Query")]
        public Dictionary<string, string> TargetType()
        {
            // There is no try block here, so a target type outside the seven dictionary entries
            // makes the indexer throw.
            return new Dictionary<string, string>
            {
                { "Target Type", TheTarget.TargetType.ToString() },
                { "Description", TargetTypeDictionary[TheTarget.TargetType] }
            };
        }

        /// <summary>
        /// Set target objects, use objects are target route and elevation
        /// Only works for subassembly direct connect with geometry point
        /// </summary>
        /// <param name="targetObjects"></param>
        /// <param name="rebuild"></param>
        /// <returns></returns>
        public CorridorTarget SetObjects(List<Autodesk.AutoCAD.DynamoNodes.Object> targetObjects, bool rebuild = false)
        {
            // A corridor id that no longer resolves to a corridor throws before anything is opened
            // for write.
            if (!(AutoCADUtility.GetAutoCADObjectById(CorridorId) is Autodesk.Civil.DatabaseServices.Corridor corridor))
            {
                throw new ArgumentException("CORRIDORTARGET_SETTARGETTOOPTION_INVALID_CORRIDOR_ID");
            }

            // The corridor is opened for write before its region targets change. DowngradeOpen at
            // the end returns it to read access.
            corridor.UpgradeOpen();

            var targetInfoCollection = TheBaselineRegion.GetTargets();
            var targetInfo = targetInfoCollection[TargetIndex];
            // The old ids are cleared and then replaced by a collection built from the given
            // objects' InternalObjectId values, in list order.
            targetInfo.TargetIds.Clear();

            var targetIdCollection = new ObjectIdCollection();
            foreach (var targetObject in targetObjects)
            {
                targetIdCollection.Add(targetObject.InternalObjectId);
            }
            targetInfo.TargetIds = targetIdCollection;

            // The edited collection is written back as a whole. The rebuild is optional, so the
            // corridor can be rebuilt once after several changes.
            TheBaselineRegion.SetTargets(targetInfoCollection);
            if (rebuild)
            {
                corridor.Rebuild();
            }

            corridor.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Set target to option
        /// </summary>
        /// <param name="targetToOption"></param>
        /// <param name="rebuild"></param>
        /// <returns></returns>
        public CorridorTarget SetTargetToOption(string targetToOption, bool rebuild = false)
        {
            // Parsing ignores case, so "flattest" and "Flattest" both give Flattest. An unknown
            // name makes Enum.Parse throw before the corridor is looked up.
            object eTargetToOption = Enum.Parse(typeof(SubassemblyTargetToOption), targetToOption, true);
            SubassemblyTargetToOption subassemblyTargetToOption;
            if (eTargetToOption is SubassemblyTargetToOption s)
            {
                subassemblyTargetToOption = s;
            }
            else
            {
                throw new ArgumentException(Resources.Resources.CORRIDORTARGET_SETTARGETTOOPTION_INVALID_TARGETTOOPTION);
            }

            if (!(AutoCADUtility.GetAutoCADObjectById(CorridorId) is Autodesk.Civil.DatabaseServices.Corridor corridor))
            {
                throw new ArgumentException("CORRIDORTARGET_SETTARGETTOOPTION_INVALID_CORRIDOR_ID");
            }

            corridor.UpgradeOpen();

            var targetInfoCollection = TheBaselineRegion.GetTargets();
            var targetInfo = targetInfoCollection[TargetIndex];
            // Only the TargetToOption of the entry at TargetIndex changes; the other entries go
            // back unchanged through SetTargets.
            targetInfo.TargetToOption = subassemblyTargetToOption;
            TheBaselineRegion.SetTargets(targetInfoCollection);

            if (rebuild)
            {
                corridor.Rebuild();
            }
            corridor.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Whether to use same side connection
        /// </summary>
        public bool UseSameSide
        {
            get { return TheTarget.UseSameSideTarget; }
        }

        /// <summary>
        /// Set to use same side connection
        /// </summary>
        /// <param name="useSameSide"></param>
        /// <param name="rebuild"></param>
        /// <returns></returns>
        public CorridorTarget SetUseSameSide(bool useSameSide, bool rebuild = false)
        {
            if (!(AutoCADUtility.GetAutoCADObjectById(CorridorId) is Autodesk.Civil.DatabaseServices.Corridor corridor))
            {
                throw new ArgumentException("CORRIDORTARGET_SETTARGETTOOPTION_INVALID_CORRIDOR_ID");
            }

            corridor.UpgradeOpen();

            var targetInfoCollection = TheBaselineRegion.GetTargets();
            // Only the same-side flag of the indexed entry is changed before the collection is
            // written back.
            targetInfoCollection[TargetIndex].UseSameSideTarget = useSameSide;
            TheBaselineRegion.SetTargets(targetInfoCollection);

            if (rebuild)
            {
                corridor.Rebuild();
            }

            corridor.DowngradeOpen();

            return this;
        }

        public override string ToString()
        {
            // Builds the label from the logical name and a by-name subassembly lookup, which is
            // repeated on every call.
            return $"CorridorTarget(Type = {LogicalName}, Subassembly = {Subassembly.Name})";
        }
    }
}
