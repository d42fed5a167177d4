/*
 * Reacts to drawing and document events for the explorer form. When an object is opened for
 * modify, it marks which explorer tabs and which dynamic object sets are now stale, and starts
 * timerObjectModified. The flags are only set here, never cleared, so the actual list refresh
 * happens elsewhere. The document callbacks load the form's collections when a drawing is
 * activated, and write them back to the drawing's named object dictionary before it is deactivated
 * or destroyed. Two helpers at the end apply shared display settings to toolbar drop-downs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        //Each callback are defined in ExplorerForm class. 
        //Events are subscribed in "subscribeToEventsInActiveDocument" method,
        //and unsubscribed in "unsubscribeFromEventsInActiveDocument" method,
        //callback functions are detached from each event, to clarify the codes.


        //Object Modified callback is complicated, so I write it as a form of function.
        void callback_ObjectOpenedForModify(object sender, ObjectEventArgs e)
        {
            // The object being opened for modify. Only its runtime type and its ObjectId or Handle
            // are used below.
            DBObject obj = e.DBObject;
            // GetType gives the exact runtime class, so each == typeof test below matches only
            // that class. Subclasses are caught only where a NetApi.Is...Type helper is also
            // consulted.
            Type type = obj.GetType();


            // Object sets are checked before the tab branches and for every modified object,
            // whatever its type. A set that directly contains this object is flagged even if no
            // branch below matches.
            for (int i = 0; i < objectSetsCollection.Count; i++)
            {
                // The index, not the set itself, is passed because the helper looks up both
                // objectSetsCollection and objectSetItemsCollection by the same position. The two
                // collections must stay index-aligned.
                SetObjectSetItemNeedsUpdateFlag(obj, i);
            }

            // The type branches are tested in order and each ends with return, so only the first
            // match sets tab flags. A type that matches no branch leaves the tab flags alone and
            // does not start timerObjectModified. An alignment or profile change marks every tab
            // except Assemblies, BaseSubassemblies and Surfaces.
            if (type == typeof(Autodesk.Civil.DatabaseServices.Alignment) ||
                type == typeof(Autodesk.Civil.DatabaseServices.Profile))
            {
                //Action "Create", "Delete" are executed by refreshing ListView by functions for each tab, in reaction to BECAMECURRENT event,
                //Or DOCLOCKMODECHANGE, TRANSACTIONMODIFIED and OBJECTMODIFIED event.
                bl_tabAlignments_NeedsUpdating = true;
                bl_tabAlignmentStations_NeedsUpdating = true;
                bl_tabAlignmentDesignEntities_NeedsUpdating = true;
                bl_tabAlignmentDesignPIs_NeedsUpdating = true;
                bl_tabProfileDesignEntities_NeedsUpdating = true;
                bl_tabProfileDesignPVIs_NeedsUpdating = true;
                bl_tabSuperelevation_NeedsUpdating = true;
                bl_tabCantCurves_NeedsUpdating = true;
                bl_tabCorridors_NeedsUpdating = true;
                bl_tabPointGroups_NeedsUpdating = true; //for Start, End, Offset Control.
                bl_tabFeatureLines_NeedsUpdating = true; //for Station Control
                bl_tabParcels_NeedsUpdating = true; //for Station Control
                bl_tabPipeNetworks_NeedsUpdating = true;
                bl_tabCatchments_NeedsUpdating = true;
                bl_tabStructures_NeedsUpdating = true; //for Station Control
                bl_tabPipes_NeedsUpdating = true;
                bl_tabPipeRun_NeedsUpdating = true;
                bl_tabPressureNetworks_NeedsUpdating = true;
                bl_tabPressurePipes_NeedsUpdating = true;
                bl_tabPressureFittings_NeedsUpdating = true;
                bl_tabPressureAppurtenances_NeedsUpdating = true;
                bl_tabPressurePipeRun_NeedsUpdating = true;
                bl_tabSampleLines_NeedsUpdating = true;
                bl_tabBlocks_NeedsUpdating = true;
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;

                // In creation mode, the modified object's Handle text is kept in
                // lastClickedListViewItemName. Most branches repeat this; the GeoLocationData,
                // property-set and Solid3d/Body branches do not.
                if (isInObjectCreationMode)
                {
                    lastClickedListViewItemName = obj.Handle.ToString();
                }

                // Starting the timer is the last step of every matching branch. By that point all
                // the flags it may rely on are already set.
                timerObjectModified.Start();
                return;
            }


            // Assembly and Subassembly changes also mark Corridors, because a corridor depends on
            // its assembly. Property-set and object-set tabs are marked in every branch.
            if (type == typeof(Autodesk.Civil.DatabaseServices.Assembly) ||
                type == typeof(Autodesk.Civil.DatabaseServices.Subassembly))
            {
                bl_tabAssemblies_NeedsUpdating = true;
                bl_tabBaseSubassemblies_NeedsUpdating = true;
                bl_tabCorridors_NeedsUpdating = true; //Corridor is dependent on Assembly.
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;

                if (isInObjectCreationMode)
                {
                    lastClickedListViewItemName = obj.Handle.ToString();
                }

                timerObjectModified.Start();
                return;
            }


            // Only the exact Corridor class matches here. Corridor-related types that
            // NetApi.IsCorridorRelatedType accepts in the object-set dispatch fall through this
            // chain unless a later branch matches.
            if (type == typeof(Autodesk.Civil.DatabaseServices.Corridor))
            {
                bl_tabCorridors_NeedsUpdating = true;
                bl_tabAssemblies_NeedsUpdating = true; //It's usually OK to check differences only on corridor modification.
                bl_tabBaseSubassemblies_NeedsUpdating = true;
                bl_tabSurfaces_NeedsUpdating = true;
                bl_tabSampleLines_NeedsUpdating = true;
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;

                if (isInObjectCreationMode)
                {
                    lastClickedListViewItemName = obj.Handle.ToString();
                }

                timerObjectModified.Start();
                return;
            }


            // A CogoPoint or PointGroup change touches only the Point Groups tab plus the two
            // shared tabs.
            if (type == typeof(Autodesk.Civil.DatabaseServices.PointGroup) ||
                type == typeof(Autodesk.Civil.DatabaseServices.CogoPoint))
            {
                bl_tabPointGroups_NeedsUpdating = true;
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;

                if (isInObjectCreationMode)
                {
                    lastClickedListViewItemName = obj.Handle.ToString();
                }

                timerObjectModified.Start();
                return;
            }

            // The exact Surface class or any type NetApi.IsSurfaceType accepts. This branch marks
            // the widest range of tabs: every flag named in this method except Assemblies and
            // BaseSubassemblies.
            if (type == typeof(Autodesk.Civil.DatabaseServices.Surface) ||
                NetApi.IsSurfaceType(type))
            {
                bl_tabAlignments_NeedsUpdating = true;
                bl_tabAlignmentStations_NeedsUpdating = true;
                bl_tabAlignmentDesignEntities_NeedsUpdating = true;
                bl_tabAlignmentDesignPIs_NeedsUpdating = true;
                bl_tabProfileDesignEntities_NeedsUpdating = true;
                bl_tabProfileDesignPVIs_NeedsUpdating = true;
                bl_tabSuperelevation_NeedsUpdating = true;
                bl_tabCantCurves_NeedsUpdating = true;
                bl_tabCorridors_NeedsUpdating = true;
                bl_tabPointGroups_NeedsUpdating = true;
                bl_tabSurfaces_NeedsUpdating = true;
                bl_tabFeatureLines_NeedsUpdating = true;
                bl_tabParcels_NeedsUpdating = true;
                bl_tabPipeNetworks_NeedsUpdating = true;
                bl_tabCatchments_NeedsUpdating = true;
                bl_tabStructures_NeedsUpdating = true;
                bl_tabPipes_NeedsUpdating = true;
                bl_tabPipeRun_NeedsUpdating = true;
                bl_tabPressureNetworks_NeedsUpdating = true;
                bl_tabPressurePipes_NeedsUpdating = true;
                bl_tabPressureFittings_NeedsUpdating = true;
                bl_tabPressureAppurtenances_NeedsUpdating = true;
                bl_tabPressurePipeRun_NeedsUpdating = true;
                bl_tabSampleLines_NeedsUpdating = true;
                bl_tabBlocks_NeedsUpdating = true;
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;

                if (isInObjectCreationMode)
                {
                    lastClickedListViewItemName = obj.Handle.ToString();
                }

                timerObjectModified.Start();
                return;
            }



            // Site, FeatureLine, Parcel and Grading share one branch. It marks alignment, profile,
            // site, network and block tabs, but not Surfaces or the individual pipe and pressure
            // part tabs.
            if (type == typeof(Autodesk.Civil.DatabaseServices.Site) ||
                type == typeof(Autodesk.Civil.DatabaseServices.FeatureLine) ||
                type == typeof(Autodesk.Civil.DatabaseServices.Parcel) ||
                type == typeof(Autodesk.Civil.DatabaseServices.Grading))
            {
                bl_tabAlignments_NeedsUpdating = true;
                bl_tabAlignmentStations_NeedsUpdating = true;
                bl_tabAlignmentDesignEntities_NeedsUpdating = true;
                bl_tabAlignmentDesignPIs_NeedsUpdating = true;
                bl_tabProfileDesignEntities_NeedsUpdating = true;
                bl_tabProfileDesignPVIs_NeedsUpdating = true;
                bl_tabSuperelevation_NeedsUpdating = true;
                bl_tabCantCurves_NeedsUpdating = true;
                bl_tabSampleLines_NeedsUpdating = true;
                bl_tabCorridors_NeedsUpdating = true;
                bl_tabPointGroups_NeedsUpdating = true;
                bl_tabFeatureLines_NeedsUpdating = true;
                bl_tabParcels_NeedsUpdating = true;
                bl_tabCatchments_NeedsUpdating = true;
                bl_tabPipeNetworks_NeedsUpdating = true;
                bl_tabPressureNetworks_NeedsUpdating = true;
                bl_tabBlocks_NeedsUpdating = true;
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;

                if (isInObjectCreationMode)
                {
                    lastClickedListViewItemName = obj.Handle.ToString();
                }

                timerObjectModified.Start();
                return;
            }


            // Catchment and CatchmentGroup changes affect only the Catchments tab plus the shared
            // ones.
            if (type == typeof(Autodesk.Civil.DatabaseServices.Catchment) ||
                type == typeof(Autodesk.Civil.DatabaseServices.CatchmentGroup))
            {
                bl_tabCatchments_NeedsUpdating = true;
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;

                if (isInObjectCreationMode)
                {
                    lastClickedListViewItemName = obj.Handle.ToString();
                }

                timerObjectModified.Start();
                return;
            }

            // The gravity Network class or any part type NetApi.IsNetworkPartType accepts.
            // Catchments is marked too, since it is listed alongside the pipe tabs here.
            if (type == typeof(Autodesk.Civil.DatabaseServices.Network) ||
                NetApi.IsNetworkPartType(type))
            {
                bl_tabPipeNetworks_NeedsUpdating = true;
                bl_tabStructures_NeedsUpdating = true;
                bl_tabPipes_NeedsUpdating = true;
                bl_tabPipeRun_NeedsUpdating = true;
                bl_tabCatchments_NeedsUpdating = true;
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;

                if (isInObjectCreationMode)
                {
                    lastClickedListViewItemName = obj.Handle.ToString();
                }

                timerObjectModified.Start();
                return;
            }

            // The pressure network class or any type NetApi.IsPressurePartType accepts. It marks
            // only the pressure tabs and the two shared ones.
            if (type == typeof(Autodesk.Civil.DatabaseServices.PressurePipeNetwork) ||
                NetApi.IsPressurePartType(type))
            {
                bl_tabPressureNetworks_NeedsUpdating = true;
                bl_tabPressurePipes_NeedsUpdating = true;
                bl_tabPressureFittings_NeedsUpdating = true;
                bl_tabPressureAppurtenances_NeedsUpdating = true;
                bl_tabPressurePipeRun_NeedsUpdating = true;
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;

                if (isInObjectCreationMode)
                {
                    lastClickedListViewItemName = obj.Handle.ToString();
                }

                timerObjectModified.Start();
                return;
            }

            // This test uses only the helper, with no exact-class comparison, and marks the
            // alignment tabs along with Sample Lines.
            if (NetApi.IsSampleLineGroupRelatedType(type))
            {
                bl_tabAlignments_NeedsUpdating = true;
                bl_tabAlignmentStations_NeedsUpdating = true;
                bl_tabSampleLines_NeedsUpdating = true;
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;

                if (isInObjectCreationMode)
                {
                    lastClickedListViewItemName = obj.Handle.ToString();
                }

                timerObjectModified.Start();
                return;
            }

            // BlockTableRecord or any type NetApi.IsBlockRelatedType accepts marks Blocks and the
            // shared tabs.
            if (type == typeof(Autodesk.AutoCAD.DatabaseServices.BlockTableRecord) ||
                NetApi.IsBlockRelatedType(type))
            {
                bl_tabBlocks_NeedsUpdating = true;
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;

                if (isInObjectCreationMode)
                {
                    lastClickedListViewItemName = obj.Handle.ToString();
                }

                timerObjectModified.Start();
                return;
            }

            // GeoLocationData marks Point Groups, per its inline comment. Unlike the Civil
            // branches, it never records a handle even in creation mode.
            if (type == typeof(Autodesk.AutoCAD.DatabaseServices.GeoLocationData))
            {
                bl_tabPointGroups_NeedsUpdating = true; //For Geo-location items for Point Group.
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;
                timerObjectModified.Start();
                return;
            }

            // A change to a property set or its definition marks every top-level object tab. The
            // sub-entity tabs, such as stations, PIs, pipes and structures, are not marked.
            if (type == typeof(Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition) ||
                type == typeof(Autodesk.Aec.PropertyData.DatabaseServices.PropertySet))
            {
                bl_tabAlignments_NeedsUpdating = true;
                bl_tabAssemblies_NeedsUpdating = true;
                bl_tabBaseSubassemblies_NeedsUpdating = true;
                bl_tabCorridors_NeedsUpdating = true;

                bl_tabPointGroups_NeedsUpdating = true;
                bl_tabSurfaces_NeedsUpdating = true;
                bl_tabFeatureLines_NeedsUpdating = true;
                bl_tabParcels_NeedsUpdating = true;

                bl_tabCatchments_NeedsUpdating = true;
                bl_tabPipeNetworks_NeedsUpdating = true;
                bl_tabPressureNetworks_NeedsUpdating = true;
                bl_tabSampleLines_NeedsUpdating = true;

                bl_tabBlocks_NeedsUpdating = true;
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;
                timerObjectModified.Start();
                return;
            }


            // Solid3d and Body have no tab of their own, so only the property-set and object-set
            // tabs are marked. This is the final branch; any other type ends the method with no
            // timer start.
            if (type == typeof(Autodesk.AutoCAD.DatabaseServices.Solid3d) ||
                type == typeof(Autodesk.AutoCAD.DatabaseServices.Body))
            {
                bl_tabPropertySetDefs_NeedsUpdating = true;
                bl_tabObjectSets_NeedsUpdating = true;
                timerObjectModified.Start();
                return;
            }
        }

        /// <summary>
        /// Decides whether one object set must be refreshed because obj changed. It runs for each
        /// index from the loop in callback_ObjectOpenedForModify. It only ever sets NeedsUpdating
        /// to true, so a flag raised by an earlier event survives until something else clears it.
        /// </summary>
        void SetObjectSetItemNeedsUpdateFlag(DBObject obj, int objectSetIndex)
        {
            Type type = obj.GetType();
            // Indexing is unchecked here. objectSetIndex must be below the Count of both
            // objectSetsCollection and objectSetItemsCollection.
            CvxObjectSet cvxObjectSet = objectSetsCollection[objectSetIndex];

            // Only sets whose action type is Dynamic react to edits; every other action type is
            // skipped before any item is inspected.
            if (cvxObjectSet.ActionType != ObjectSetActionType.Dynamic) return;

            // The direct-membership test runs first and does not return. A set can therefore be
            // flagged both here and by the type-specific test below, which is harmless because
            // both only assign true.
            SetNeedsUpdatingFlagForObjectIsModified(obj, objectSetIndex, cvxObjectSet);

            // Type dispatch runs in order and stops at the first match. Each helper flags the set
            // if it holds any item of a base type that depends on the modified kind of object. For
            // example, a modified CogoPoint flags a dynamic set holding at least one PointGroup
            // item.
            if (type == typeof(Autodesk.Civil.DatabaseServices.Alignment) ||
                type == typeof(Autodesk.Civil.DatabaseServices.Profile))
            {
                SetNeedsUpdatingFlagForAlignmentOrProfileIsModified(objectSetIndex, cvxObjectSet);
                return;
            }


            if (type == typeof(Autodesk.Civil.DatabaseServices.Assembly))
            {
                SetNeedsUpdatingFlagForAssemblyIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (type == typeof(Autodesk.Civil.DatabaseServices.Subassembly))
            {
                SetNeedsUpdatingFlagForSubassemblyIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            // The exact Assembly and Subassembly tests come before this helper, so those two
            // classes never reach the corridor-related handler, even if the helper would accept
            // them.
            if (NetApi.IsCorridorRelatedType(type))
            {
                SetNeedsUpdatingFlagForCorridorIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (type == typeof(Autodesk.Civil.DatabaseServices.CogoPoint))
            {
                SetNeedsUpdatingFlagForCogoPointIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (NetApi.IsSurfaceType(type))
            {
                SetNeedsUpdatingFlagForSurfaceIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (type == typeof(Autodesk.Civil.DatabaseServices.CatchmentGroup))
            {
                SetNeedsUpdatingFlagForCatchmentGroupIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (NetApi.IsNetworkPartType(type))
            {
                SetNeedsUpdatingFlagForNetworkPartIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (type == typeof(Autodesk.Civil.DatabaseServices.Network))
            {
                SetNeedsUpdatingFlagForNetworkIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (NetApi.IsPressurePartType(type))
            {
                SetNeedsUpdatingFlagForPressurePartIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (NetApi.IsSampleLineGroupRelatedType(type))
            {
                SetNeedsUpdatingFlagForSampleLineIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (type == typeof(Autodesk.Civil.DatabaseServices.Site))
            {
                SetNeedsUpdatingFlagForSiteIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (NetApi.IsBlockRelatedType(type))
            {
                SetNeedsUpdatingFlagForBlockIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (type == typeof(Autodesk.AutoCAD.DatabaseServices.GeoLocationData))
            {
                SetNeedsUpdatingFlagForGeoLocationDataIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            if (type == typeof(Autodesk.AutoCAD.DatabaseServices.Solid3d) ||
                type == typeof(Autodesk.AutoCAD.DatabaseServices.Body))
            {
                SetNeedsUpdatingFlagForSolidBodyIsModified(objectSetIndex, cvxObjectSet);
                return;
            }

            // A definition change can alter any object carrying that property set, so every
            // dynamic set reaching this line is flagged without looking at its items.
            if (type == typeof(Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition))
            {
                //Change in property set definition is not related to certain object.
                cvxObjectSet.NeedsUpdating = true;
                return;
            }

            if (type == typeof(Autodesk.Aec.PropertyData.DatabaseServices.PropertySet))
            {
                SetNeedsUpdatingFlagForPropertySetIsModified(objectSetIndex, cvxObjectSet);
                return;
            }
        }

        /// <summary>
        /// Flags the set when any item's ObjectId or ComparedId equals the modified object's
        /// ObjectId, then stops at the first hit. An empty item list leaves the flag unchanged.
        /// </summary>
        void SetNeedsUpdatingFlagForObjectIsModified(DBObject obj, int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.ObjectId == obj.ObjectId || objectSetItem.ComparedId == obj.ObjectId)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Alignment or profile edits flag sets holding Corridor, PipeNetwork, PressureNetwork or
        /// SampleLineGroup items. A set holding only AlignmentOrProfile items is flagged only by
        /// the direct-membership test.
        /// </summary>
        void SetNeedsUpdatingFlagForAlignmentOrProfileIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            //highly-related objects
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.Corridor ||
                    objectSetItem.BaseObjectType == CvxBaseObjectType.PipeNetwork ||
                    objectSetItem.BaseObjectType == CvxBaseObjectType.PressureNetwork ||
                    objectSetItem.BaseObjectType == CvxBaseObjectType.SampleLineGroup
                    )
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// An Assembly edit flags a set only if it holds at least one Corridor item.
        /// </summary>
        void SetNeedsUpdatingFlagForAssemblyIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.Corridor)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A Subassembly edit flags sets holding Assembly, Subassembly or Corridor items. A single
        /// matching item anywhere in the list is enough, after which the loop returns.
        /// </summary>
        void SetNeedsUpdatingFlagForSubassemblyIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.Assembly ||
                    objectSetItem.BaseObjectType == CvxBaseObjectType.Subassembly ||
                    objectSetItem.BaseObjectType == CvxBaseObjectType.Corridor)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A corridor-related edit flags sets holding Assembly or Subassembly items, the reverse
        /// direction of the assembly-to-corridor dependency above.
        /// </summary>
        void SetNeedsUpdatingFlagForCorridorIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.Assembly ||
                    objectSetItem.BaseObjectType == CvxBaseObjectType.Subassembly)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A CogoPoint edit flags sets that contain any PointGroup item, since group membership may
        /// change with the point.
        /// </summary>
        void SetNeedsUpdatingFlagForCogoPointIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.PointGroup)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Surface edits flag only sets with PipeNetwork or PressureNetwork items. Sets holding
        /// surface items themselves rely on the direct-membership test.
        /// </summary>
        void SetNeedsUpdatingFlagForSurfaceIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.PipeNetwork ||
                    objectSetItem.BaseObjectType == CvxBaseObjectType.PressureNetwork)

                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A CatchmentGroup edit flags sets with any Catchment item.
        /// </summary>
        void SetNeedsUpdatingFlagForCatchmentGroupIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (var objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.Catchment)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A gravity network part edit flags sets holding PipeNetwork or Catchment items.
        /// </summary>
        void SetNeedsUpdatingFlagForNetworkPartIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.PipeNetwork ||
                    objectSetItem.BaseObjectType == CvxBaseObjectType.Catchment)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Editing the network object itself flags only sets holding Catchment items. PipeNetwork
        /// items in the set are caught by the direct-membership test only when they reference this
        /// network by ObjectId or ComparedId.
        /// </summary>
        void SetNeedsUpdatingFlagForNetworkIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.Catchment)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A pressure part edit flags sets with any PressureNetwork item.
        /// </summary>
        void SetNeedsUpdatingFlagForPressurePartIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.PressureNetwork)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Sample-line-related edits flag sets holding AlignmentOrProfile or SampleLineGroup items.
        /// </summary>
        void SetNeedsUpdatingFlagForSampleLineIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.AlignmentOrProfile ||
                    objectSetItem.BaseObjectType == CvxBaseObjectType.SampleLineGroup
                    )
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A Site edit flags sets holding SiteParcel, SiteFeatureLine or AlignmentOrProfile items.
        /// </summary>
        void SetNeedsUpdatingFlagForSiteIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.SiteParcel ||
                    objectSetItem.BaseObjectType == CvxBaseObjectType.SiteFeatureLine ||
                    objectSetItem.BaseObjectType == CvxBaseObjectType.AlignmentOrProfile)

                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A block-related edit flags sets holding any BlockTableRecord item.
        /// </summary>
        void SetNeedsUpdatingFlagForBlockIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.BlockTableRecord)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A GeoLocationData edit flags sets holding PointGroup items, matching the Point Groups
        /// tab flag set in the event callback.
        /// </summary>
        void SetNeedsUpdatingFlagForGeoLocationDataIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.PointGroup)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Solid3d and Body edits flag sets that hold any PropertySetDefinition item, using the
        /// same test as the property-set handler below.
        /// </summary>
        void SetNeedsUpdatingFlagForSolidBodyIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.PropertySetDefinition)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A PropertySet edit flags sets with PropertySetDefinition items. Unlike a definition
        /// edit, sets without such items are left alone.
        /// </summary>
        void SetNeedsUpdatingFlagForPropertySetIsModified(int objectSetIndex, CvxObjectSet cvxObjectSet)
        {
            foreach (CvxObjectSetItem objectSetItem in objectSetItemsCollection[objectSetIndex])
            {
                if (objectSetItem.BaseObjectType == CvxBaseObjectType.PropertySetDefinition)
                {
                    cvxObjectSet.NeedsUpdating = true;
                    return;
                }
            }
        }


        /// <summary>
        /// Rebuilds the form for the newly active drawing, then reports counts through an ADP
        /// waypoint. The order matters: collections are read from the named object dictionary
        /// first, then the drawing contents are gathered, and only then are events subscribed and
        /// dynamic actions processed.
        /// </summary>
        void callback_DocumentActivated(object sender, DocumentCollectionEventArgs e)
        {
            // With no document there is nothing to load, so nothing is gathered and no events are
            // subscribed.
            if (e.Document == null) return;
            quickTable_WasUsedInThisSession = false;
            gatherObjectsFromNODtoForm();
            // A null first argument and an empty string are passed together with the explorer
            // layout style. This is the same layoutStyle_explorerUI value passed to initializeUI
            // in the teardown callbacks.
            gatherObjectsFromDWGtoForm(null, String.Empty, layoutStyle_explorerUI);
            subscribeToEventsInActiveDocument(e.Document);
            // The -1 argument is passed as-is. The returned count is used only as the
            // DynamicActionsUpdatedCount waypoint attribute.
            int dynamicCvxObjectSetActionCount = processDynamicObjectSetActions(-1);
            int railSpecificAlignmentCount = NetApi.GetRailSpecificAlignmentsCount();
            int propertySetDefinitionCount = NetApi.GetPropertySetDefinitionsCount();

            //ADP waypoint counter
            Autodesk.Civil.Internal.AdpWaypoint waypoint = new Autodesk.Civil.Internal.AdpWaypoint("CIV3D.PE.DocumentActivated");
            // Each tab page's Tag is unboxed with a direct int cast. A Tag that is not a boxed int
            // at this point throws: null gives NullReferenceException and any other type gives
            // InvalidCastException. Because these reads come after the gathering calls, the Tags
            // are read once that work has run.
            waypoint.addAttribute("AlignmentsCount", (int)tPageAlignments.Tag);
            waypoint.addAttribute("RailSpecificAlignmentsCount", railSpecificAlignmentCount);
            waypoint.addAttribute("AssembliesCount", (int)tPageAssemblies.Tag);
            waypoint.addAttribute("SubassembliesCount", (int)tPageBaseSubassemblies.Tag);
            waypoint.addAttribute("CorridorsCount", (int)tPageCorridors.Tag);
            waypoint.addAttribute("PointGroupsCount", (int)tPagePointGroups.Tag);
            waypoint.addAttribute("SurfacesCount", (int)tPageSurfaces.Tag);
            waypoint.addAttribute("FeatureLinesCount", (int)tPageFeatureLines.Tag);
            waypoint.addAttribute("ParcelsCount", (int)tPageParcels.Tag);
            waypoint.addAttribute("CatchmentsCount", (int)tPageCatchments.Tag);
            waypoint.addAttribute("PipeNetworksCount", (int)tPagePipeNetworks.Tag);
            waypoint.addAttribute("PressurePipeNetworksCount", (int)tPagePressureNetworks.Tag);
            waypoint.addAttribute("SampleLineGroupsCount", (int)tPageSampleLineGroups.Tag);
            waypoint.addAttribute("AutoCADBlocksCount", (int)tPageBlocks.Tag);
            waypoint.addAttribute("ObjectSetsCount", (int)tPageObjectSets.Tag);
            waypoint.addAttribute("DynamicActionsUpdatedCount", dynamicCvxObjectSetActionCount);
            waypoint.addAttribute("PropertySetDefinitionsCount", propertySetDefinitionCount);
            // reached() is called after every attribute is added, so the waypoint carries all
            // seventeen counts.
            waypoint.reached();
        }

        /// <summary>
        /// Saves and unloads the outgoing drawing's data. Each collection is written to the named
        /// object dictionary before it is cleared; reversing the two steps would write an empty
        /// collection.
        /// </summary>
        void callback_DocumentToBeDeactivated(object sender, DocumentCollectionEventArgs e)
        {
            if (e.Document == null) return;
            // Object sets, their items and the output history are handled as three separate
            // write-then-clear pairs. This is repeated identically in
            // callback_DocumentToBeDestroyed.
            NetApi.WriteObjectSetsToNOD(objectSetsCollection);
            objectSetsCollection.Clear();

            NetApi.WriteObjectSetItemsToNOD(objectSetItemsCollection);
            objectSetItemsCollection.Clear();

            NetApi.WriteReportVersionDirectoryToNOD(objectSetsOutputHistory);
            objectSetsOutputHistory.Clear();

            // Events are detached from the outgoing document before the UI is reset, so no modify
            // callback can mark flags against the cleared collections.
            unsubscribeFromEventsInActiveDocument(e.Document);
            // The first two boolean arguments are false and true, with the explorer layout style;
            // the same call appears in the destroy path. RedrawActiveView follows it.
            initializeUI(false, true, layoutStyle_explorerUI);
            RedrawActiveView();
        }

        /// <summary>
        /// Only checks for a null document and otherwise does nothing; loading happens in
        /// callback_DocumentActivated.
        /// </summary>
        void callback_DocumentBecameCurrent(object sender, DocumentCollectionEventArgs e)
        {
            if (e.Document == null) return;
        }

        /// <summary>
        /// Same sequence as the deactivation callback. It writes and clears the three collections,
        /// unsubscribes, resets the UI and redraws, so data is saved if the drawing is closed
        /// without being deactivated first.
        /// </summary>
        void callback_DocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            if (e.Document == null) return;
            NetApi.WriteObjectSetsToNOD(objectSetsCollection);
            objectSetsCollection.Clear();

            NetApi.WriteObjectSetItemsToNOD(objectSetItemsCollection);
            objectSetItemsCollection.Clear();

            NetApi.WriteReportVersionDirectoryToNOD(objectSetsOutputHistory);
            objectSetsOutputHistory.Clear();

            unsubscribeFromEventsInActiveDocument(e.Document);
            initializeUI(false, true, layoutStyle_explorerUI);
            RedrawActiveView();
        }

        /// <summary>
        /// After a document is destroyed, the form closes itself only when no active MDI document
        /// remains. Otherwise it stays open for the next activation.
        /// </summary>
        void callback_DocumentDestroyed(object sender, DocumentDestroyedEventArgs e)
        {
            if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument == null) Close();
        }

        //The followings are form initialization functions.
        void initializeDropDownProperties(ToolStripDropDownButton ddBtn)
        {
            // The drop-down shares the form's 16-pixel image list, so item ImageIndex and ImageKey
            // values resolve against imageList_16.
            ddBtn.DropDown.ImageList = imageList_16;
            // Caps the drop-down at 1000 by 650 pixels, so long lists scroll instead of growing
            // past that size.
            ddBtn.DropDown.MaximumSize = new Size(1000, 650);
        }

        void InitializeRadDropDownProperties(ToolStripRadDropDownList ddBtn)
        {
            // DropDownList style makes the control select-only, with no free text entry. Up to 18
            // items show before scrolling.
            ddBtn.RadDropDownList.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ddBtn.RadDropDownList.DefaultItemsCountInDropDown = 18;
            ddBtn.RadDropDownList.EnableKineticScrolling = true;
            ddBtn.RadDropDownList.BackColor = Color.Transparent;
            ddBtn.RadDropDownList.AutoSize = true;
            // Compatible text rendering is switched off on both the control and its list element,
            // so the closed box and the open list draw text the same way.
            ddBtn.RadDropDownList.UseCompatibleTextRendering = false;
            ddBtn.RadDropDownList.DropDownListElement.ListElement.UseCompatibleTextRendering = false;
            ddBtn.RadDropDownList.DropDownAnimationEnabled = false;
            // The closed box shows the selected item's image to the left of its text, with image,
            // element and text all centered vertically on the left. The image is zoomed to fit.
            ddBtn.RadDropDownList.DropDownListElement.EditableElement.TextImageRelation = TextImageRelation.ImageBeforeText;
            ddBtn.RadDropDownList.DropDownListElement.EditableElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ddBtn.RadDropDownList.DropDownListElement.EditableElement.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            ddBtn.RadDropDownList.DropDownListElement.EditableElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ddBtn.RadDropDownList.DropDownListElement.EditableElement.ImageLayout = ImageLayout.Zoom;
            // Every drop-down configured here shares the
            // ddPipeRunStructure_VisualListItemFormatting handler. Each call adds one more
            // subscription, so calling this twice on the same control runs the handler twice per
            // item.
            ddBtn.RadDropDownList.VisualListItemFormatting += new Telerik.WinControls.UI.VisualListItemFormattingEventHandler(ddPipeRunStructure_VisualListItemFormatting);
        }
    }
}
