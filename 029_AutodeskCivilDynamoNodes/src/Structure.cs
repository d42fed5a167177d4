using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using DynamoServices;
using System.Collections.Immutable;

using Resources = Autodesk.Civil.DynamoNodes.Resources.Resources;
using AcApp = Autodesk.AutoCAD.ApplicationServices;
using Point = Autodesk.DesignScript.Geometry.Point;

namespace Autodesk.Civil.DynamoNodes
{
    #nullable enable

    /// <summary>
    /// Dynamo node wrapper around a Civil 3D drainage structure. Every member reads or writes
    /// through TheStructure, so the wrapped database object must still be open when a node runs.
    /// </summary>
    [RegisterForTrace]
    public class Structure : Part
    {
        /// <summary>
        /// Yields null when the wrapped object is not a Civil 3D Structure, and every member below
        /// then throws NullReferenceException instead of returning a value.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.Structure TheStructure
            => AcObject as Autodesk.Civil.DatabaseServices.Structure;

        /// <summary>
        /// The flag is passed to the base Part, which decides from it whether this wrapper owns the
        /// database object. Wrappers built for read-only results, as in Connections, pass false.
        /// </summary>
        internal Structure(Autodesk.Civil.DatabaseServices.Structure structure, bool isDynamoOwned)
            : base(structure, isDynamoOwned) { }

        /// <summary>
        /// Gets the structure's bounding shape
        /// </summary>
        public string BoundingShape
            => TheStructure.BoundingShape.ToString();

        /// <summary>
        /// Gets the Headwall Base Thickness property.
        /// </summary>
        /// <value>
        /// Height of the bottom part of the headwall and the wingwalls
        /// </value>
        /// <remarks>
        /// Returns Null if the structure isn't of the Precast FHWA Headwall [1839584] type
        /// </remarks>
        /// <seealso cref="HeadwallBaseWidth">
        public double? HeadwallBaseThickness
        {
            get
            {
                // The headwall values are reported only for this one part type. Any other type
                // yields null rather than the raw property, so the node output stays empty for
                // structures that have no headwall.
                if (this.TheStructure.PartType == Autodesk.Civil.DatabaseServices.PartType.PrecastFHWAHeadwall)
                {
                    return this.TheStructure.HeadwallBaseThickness;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the Headwall Base Width property.
        /// </summary>
        /// <value>
        /// Width of the bottom of the structure.
        /// </value>
        /// <remarks>
        /// The width of the bottom of the structure. Returns Null if the structure
        /// isn't of the Precast FHWA Headwall [1839584] type
        /// </remarks>
        /// <seealso cref="HeadwallBaseThickness">
        public double? HeadwallBaseWidth
        {
            get
            {
                // Same part type gate as HeadwallBaseThickness, and the two must stay in step so
                // both values are either present or null together.
                if (this.TheStructure.PartType == Autodesk.Civil.DatabaseServices.PartType.PrecastFHWAHeadwall)
                {
                    return this.TheStructure.HeadwallBaseWidth;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the structure's Inner Length property
        /// </summary>
        /// <value>
        /// The distance measured between the inside faces along the longer dimension
        /// of the structure.
        /// </value>
        /// <seealso cref="Length" />
        /// <seealso cref="Height" />
        public double? InnerLength
        {
            get
            {
                // Inner length only has meaning for rectangular bounding shapes. Round and other
                // shapes return null instead of the underlying value.
                if (this.TheStructure.BoundingShape == BoundingShapeType.Rectangular)
                {
                    return this.TheStructure.InnerLength;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the structure's Automatic Surface Adjustment property.
        /// </summary>
        /// <value>
        /// Instructs Civil 3D to automatically update the structure's rim to match
        /// the surface elevation at the structure's location plus or minus the Surface
        /// Adjustment Value whenever the surface is recomputed.
        /// </value>
        public bool AutomaticSurfaceAdjustment
        {
            get => this.TheStructure.AutomaticRimSurfaceAdjustment;
        }

        /// <summary>
        /// Gets the structure's Barrel Pipe Clearance property.
        /// </summary>
        /// <value>
        /// Amount of space to place between the largest pipes within the structure. Currently
        /// used by the Standard Circular pipe structure type only.
        /// </value>
        /// <seealso cref="SetVerticalPipeClearance(double)" />
        public double BarrelPipeClearance
        {
            get => this.TheStructure.BarrelPipeClearance;
        }

        /// <summary>
        /// Gets the structure's cone height.
        /// </summary>
        /// <value>
        /// Height of the cone section of the structure
        /// </value>
        /// <remarks>
        /// Applies only to precast structures with a bounding shape of Round or Basic Round Catch Basin
        /// </remarks>
        public double ConeHeight
            => this.TheStructure.ConeHeight;

        /// <summary>
        /// Gets the structure's Catchment's Total Area
        /// </summary>
        /// <value>
        /// The total are of catchments upstream of the of the structure
        /// </value>
        /// <remarks>
        /// This isn't a readily computable value. This shows us what was computed based
        /// on the catchments and the drainage results rules.
        /// </remarks>
        /// <seealso cref="SetCatchmentTotalArea(double)" />
        public double CatchmentTotalArea
        {
            get => this.TheStructure.CatchmentsArea;
        }

        /// <summary>
        /// Sets the structure's Catchment's Total Area property
        /// </summary>
        /// <param name="catchmentTotalArea">
        /// Total area of the upstream basin. This isn't a computable value
        /// within Civil's drainage systems. Instead it's derived by computation
        /// of the flow through the structure. The reported value would be
        /// whatever value resulted from that extrapolation of the computation.
        /// </param>
        /// <returns>
        /// This structure
        /// </returns>
        /// <seealso cref="CatchmentTotalArea"/>
        public Structure SetCatchmentTotalArea(double catchmentTotalArea)
        {
            // The object is normally held for read, so it is raised to write for the assignment
            // and lowered again straight afterwards. If the assignment throws, the downgrade is
            // skipped and the object stays open for write.
            this.TheStructure.UpgradeOpen();
            this.TheStructure.CatchmentsArea = catchmentTotalArea;
            this.TheStructure.DowngradeOpen();

            // Returning this lets Dynamo chain setter nodes one after another.
            return this;
        }

        /// <summary>
        /// Gets the structure's Catchment Runoff Coefficient property
        /// </summary>
        /// <value>
        /// A dimensionless coefficient that accounts for and quantifies losses in runoff due to infiltration, evaporation and detention.
        /// This is the total runoff coefficient for a computation - combining all of the runoff from all of the catchments
        /// </value>
        /// <remarks>
        /// This isn't a readily computable value. This shows us what was computed based
        /// on the catchments and the drainage results rules.
        /// This value is associated with the structure, which does not have the knowledge of which Catchment produces the runoff.
        /// Some design definitions may ignore or discard "impervious" catchments regardless of the reported value, others may not.
        /// </remarks>
        /// <seealso cref="SetCatchmentRunoffCoefficient(double)" />
        public double CatchmentRunoffCoefficient
        {
            get => this.TheStructure.CatchmentsRunoffCoefficient;
        }

        /// <summary>
        /// Sets the structure's Catchment Runoff Coefficient property
        /// </summary>
        /// <param name="catchmentRunoffCoefficient">
        /// A dimensionless coefficient that accounts for and quantifies losses in runoff
        /// due to infiltration, evaporation and detention.
        /// This is the total runoff coefficient for a computation - combining all of
        /// the runoff for all of the catchments.
        /// Value must be in the range [0, 1].
        /// </param>
        /// <returns>
        /// This structure
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// If a value outside of [0, 1] is passed to this function.
        /// </exception>
        /// <seealso cref="CatchmentRunoffCoefficient" />
        public Structure SetCatchmentRunoffCoefficient(double catchmentRunoffCoefficient)
        {
            // The range is inclusive at both ends, so exactly 0 and exactly 1 are accepted, and
            // the check runs before the object is opened for write. A NaN argument fails both
            // comparisons and is not rejected here.
            if (catchmentRunoffCoefficient < 0 || catchmentRunoffCoefficient > 1)
                throw new ArgumentOutOfRangeException(nameof(TheStructure.CatchmentsRunoffCoefficient),
                    string.Format(Resources.Resources.EXCEPTION_MESSAGE_RANGE, 0, 1));

            // Same upgrade, assign, downgrade pattern as the other setters, reached only once the
            // range check has passed.
            this.TheStructure.UpgradeOpen();
            this.TheStructure.CatchmentsRunoffCoefficient = catchmentRunoffCoefficient;
            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Gets the structure's Catchment TotalTime of Concentration property
        /// </summary>
        /// <value>
        /// Total time of concentration of all the catchments upstream of the structure.
        /// </value>
        /// <remarks>
        /// This isn't a readily computable value. This shows us what was computed based
        /// on the catchments and the drainage results rules.
        /// It is a derived value as a result of computation rules. It may come from any of the
        /// computations performed (Full, Local, etc) resulting in a Catchment.
        /// </remarks>
        /// <seealso cref="SetCatchmentTotalTimeOfConcentration" />
        public double CatchmentTotalTimeOfConcentration
        {
            get => this.TheStructure.CatchmentsTimeOfConcentration;
        }

        /// <summary>
        /// Sets the structure's Catchment Total Time of Concentration property
        /// </summary>
        /// <param name="catchmentTimeOfConcentration">
        /// Total time of concentration of all the catchments upstream of the structure.
        /// </param>
        /// <returns>
        /// This structure
        /// </returns>
        /// <remarks>
        /// This isn't a readily computable value. This stores what was computed based
        /// on the catchments and the drainage results rules so that software and systems
        /// can know what that value was.
        /// It is a derived value as a result of computation rules. It may come from any of the
        /// computations performed (Full, Local, etc) resulting in a Catchment.
        /// </remarks>
        /// <seealso cref="CatchmentTotalTimeOfConcentration" />
        public Structure SetCatchmentTotalTimeOfConcentration(double catchmentTimeOfConcentration)
        {
            this.TheStructure.UpgradeOpen();
            this.TheStructure.CatchmentsTimeOfConcentration = catchmentTimeOfConcentration;
            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Gets the structure's Cover
        /// </summary>
        /// <value>
        /// Name of the cover part for this structure. Summary information in the dependent
        /// grid.
        /// </value>
        /// <seealso cref="Frame" />
        /// <seealso cref="Grate" />
        public string Cover
            => this.TheStructure.Cover;

        /// <summary>
        /// Gets the structure's Floor Thickness property.
        /// </summary>
        /// <value>
        /// Thickness of the bottom slab of the manhole
        /// </value>
        public double FloorThickness
            => this.TheStructure.FloorThickness;

        /// <summary>
        /// Gets the structure's Frame property
        /// </summary>
        /// <value>
        /// Name of the frame part for this structure. Summaary information in the dependent
        /// grid
        /// </value>
        /// <seealso cref="Cover" />
        /// <seealso cref="Grate" />
        public string Frame
            => this.TheStructure.Frame;

        /// <summary>
        /// Gets the structure's Frame Diameter property
        /// </summary>
        /// <value>
        /// Outside diameter or width of the frame
        /// </value>
        /// <remarks>
        /// Applies only to structures with a round structure and frame bounding shape or rectangular structure bounding shape.
        /// </remarks>
        public double FrameDiameter
            => this.TheStructure.FrameDiameter;

        /// <summary>
        /// Gets the structure's Frame Height property
        /// </summary>
        /// <value>
        /// The frame's unit height. Probe the Kit Contents and clearance volumes for the structure if you need more information.
        /// </value>
        public double FrameHeight
            => this.TheStructure.FrameHeight;

        /// <summary>
        /// Gets the structure's inner diameter or width 
        /// </summary>
        /// <value>
        /// The distance measured between the lip of the largest pipe used in the structure.
        /// It also includes the 2 x wall thickness (usually 2 inches or 50.8 mm total), as measured CL to CL.
        /// </value>
        /// <seealso cref="InnerLength" />
        /// <see cref="OuterDiameterOrWidth" />
        public double InnerDiameterOrWidth
            => this.TheStructure.InnerDiameterOrWidth.Value;

        /// <summary>
        /// Gets the structure's Grate property
        /// </summary>
        /// <value>
        /// Name of the grate part for this structure
        /// </value>
        /// <seealso cref="Cover" />
        /// <seealso cref="Frame" />
        public string Grate
            => this.TheStructure.Grate;

        /// <summary>
        /// Gets the structure's height
        /// </summary>
        /// <value>
        /// Height from the floor to the top of the structure.
        /// Cone sections of structures need to have some additional math done against
        /// te cover, frame, and cone heights to find exactly where the top is, so someone
        /// should consider whether probing the kit contents is better than what's listed here.
        /// </value>
        public double Height
            => this.TheStructure.Height;

        /// <summary>
        /// Gets the structure's length 
        /// </summary>
        /// <value>
        /// The distance measured on the exterior faces of the longer dimension of the structure.
        /// </value>
        /// <seealso cref="InnerLength" />
        /// <see cref="OuterDiameterOrWidth" />
        public double? Length
        {
            get
            {
                // Length follows the same rectangular-only rule as InnerLength, so the two are
                // null together for non-rectangular shapes.
                if (this.TheStructure.BoundingShape == BoundingShapeType.Rectangular)
                {
                    return this.TheStructure.Length;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Determines if a specified location is inside the structure
        /// </summary>
        /// <param name="point">The location to test.</param>
        /// <returns>True if the structure contains the point specified, False otherwise.</returns>
        [IsVisibleInDynamoLibrary(false)]
        public bool IsPointInside(Point point)
        {
            // The point test runs with the object opened for write, and it is lowered again before
            // the result is returned.
            this.TheStructure.UpgradeOpen();
            var result = this.TheStructure.IsPointInsideStructureRegion(point.ToAc());
            this.TheStructure.DowngradeOpen();

            return result;
        }

        /// <summary>
        /// Gets the structure's offset
        /// </summary>
        /// <value>
        /// Offset from the alignment where the structure is placed. Alignment is referenced by
        /// the station property.
        /// Returns null if the structure isn't located along an Alignment
        /// </value>
        public double? Offset
        {
            get
            {
                // Offset and Station both hinge on the reference alignment. With no alignment,
                // null is returned instead of whatever value the underlying property holds.
                return this.TheStructure.RefAlignmentId != ObjectId.Null
                    ? this.TheStructure.Offset
                    : null;
            }
        }

        /// <summary>
        /// Gets the structure's top of the highest pipe
        /// </summary>
        /// <value>
        /// Depth to the top of the highest pipe in the structure
        /// </value>
        public double DepthToUpperPipeTop
            => this.TheStructure.PipeUpperTopDepth;

        /// <summary>
        /// Gets the structure's Rim Elevation
        /// </summary>
        /// <value>
        /// Elevation of the rim of the part
        /// </value>
        public double RimElevation
            => this.TheStructure.RimElevation.Value;

        /// <summary>
        /// Gets the top of the lowest pipe
        /// </summary>
        /// <returns>Depth to the lowest pipe in the structure</returns>
        public double DepthToLowestPipeBottom
            => this.TheStructure.PipeLowestBottomDepth;

        /// <summary>
        /// Gets the structures' Rim to Sump height
        /// </summary>
        /// <value>
        /// Distance of the sump below the rim of the structure
        /// </value>
        /// <seealso cref="SetRimToSumpHeight(double)" />
        public double RimToSumpHeight
            => this.TheStructure.RimToSumpHeight.Value;

        /// <summary>
        /// Resizes the structure by pipe depths
        /// </summary>
        /// <returns>This structure</returns>
        /// <remarks>
        /// Position the structure vertically so that it encloses all attached connecting pipes.
        /// This function will change the dimensions of the structure.
        /// </remarks>
        /// <throws>
        /// Throws a warning if the structure couldn't resize based on the pipe depths.
        /// </throws>
        public Structure ResizeByPipeDepths()
        {
            // The resize runs with the object open for write. The downgrade happens before the
            // result is checked, so a failed resize still leaves the object back at read.
            this.TheStructure.UpgradeOpen();
            bool result = this.TheStructure.ResizeByPipeDepths();
            this.TheStructure.DowngradeOpen();

            // A failed resize does not throw. It logs an info message and returns null, so later
            // nodes in the graph receive null instead of the structure.
            if (!result)
            {
                LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.STRUCTURE_RESIZEBYPIPEDEPTHS_ERROR_RESIZING_STRUCTURE);

                return null;
            }

            return this;
        }

        /// <summary>
        /// Sets the rim elevation of the structure
        /// </summary>
        /// <param name="rimElevation">Elevation of the rim</param>
        /// <returns>This structure</returns>
        /// <seealso cref="RimElevation" />
        public Structure SetRimElevation(double rimElevation)
        {
            this.TheStructure.UpgradeOpen();
            this.TheStructure.RimElevation = rimElevation;
            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Sets the structure's automatic rim surface adjustment property
        /// </summary>
        /// <param name="automaticRimSurfaceAdjustment">
        /// True if Civil 3D should automatically adjust the structures' rims, False otherwise.
        /// </param>
        /// <returns>This structure</returns>
        /// Instructs Civil 3D to automatically update the network to match the surface elevation at
        /// the structures' location plus or minus the Surface Adjustment value whenever the
        /// surface is recomputed.
        /// <seealso cref="AutomaticSurfaceAdjustment" />
        /// <seealso cref="SetSurfaceAdjustmentValue(double)">
        public Structure SetAutomaticSurfaceAdjustment(bool automaticRimSurfaceAdjustment)
        {
            this.TheStructure.UpgradeOpen();
            this.TheStructure.AutomaticRimSurfaceAdjustment = automaticRimSurfaceAdjustment;
            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Sets the rim to sump height of the structure
        /// </summary>
        /// <param name="rimToSumpHeight">Distance of the sump below the rim of the structure</param>
        /// <returns>This structure</returns>
        /// <seealso cref="RimToSumpHeight" />
        public Structure SetRimToSumpHeight(double rimToSumpHeight)
        {
            this.TheStructure.UpgradeOpen();
            this.TheStructure.RimToSumpHeight = rimToSumpHeight;
            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Sets the structures' Sump Depth property
        /// </summary>
        /// <param name="sumpDepth">Depth below the invert to a point</param>
        /// <returns>This structure</returns>
        /// <remarks>
        /// Deprecated. This property is used internally for parts and should not otherwise need
        /// to be manipulated on structures.
        /// </remarks>
        /// <is_obsolete>2021.7, for internal use only</is_obsolete>
        /// <seealso cref="SetSumpElevation(double)" />
        /// <seealso cref="SumpControlMethod" />
        /// <seealso cref="SetSumpControlMethod(string)" />
        public Structure SetSumpDepth(double sumpDepth)
        {
            this.TheStructure.UpgradeOpen();
            this.TheStructure.SumpDepth = sumpDepth;
            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Sets the structures' Sump Elevation property
        /// </summary>
        /// <param name="sumpElevation">Absolute elevation of the point</param>
        /// <returns>This structure</returns>
        /// <remarks>
        /// Deprecated. This property is used internally for parts and should not otherwise need
        /// to be manipulated on structures.
        /// </remarks>
        /// <is_obsolete>2021.7, for internal use only</is_obsolete>
        /// <seealso cref="SetSumpDepth(double)" />
        /// <seealso cref="SumpControlMethod" />
        /// <seealso cref="SetSumpControlMethod(string)" />
        public Structure SetSumpElevation(double sumpElevation)
        {
            this.TheStructure.UpgradeOpen();
            this.TheStructure.SumpElevation = sumpElevation;
            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Sets the structures' Surface Adjustment Value
        /// </summary>
        /// <param name="surfaceAdjustmentValue">
        /// Value to raise/lower the rim elevation to, when automatic rim surface adjustment is enabled
        /// </param>
        /// <returns>This structure</returns>
        /// <seealso cref="SurfaceAdjustmentValue" />
        /// <seealso cref="SetAutomaticSurfaceAdjustment(bool)" />
        public Structure SetSurfaceAdjustmentValue(double surfaceAdjustmentValue)
        {
            this.TheStructure.UpgradeOpen();
            this.TheStructure.SurfaceAdjustmentValue = surfaceAdjustmentValue;
            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Gets the structure's station
        /// </summary>
        /// <value>
        /// Station along the alignment where the structure is located
        /// Null if the structure isn't assigned to an alignment
        /// </value>
        public double? Station
        {
            get
            {
                // Uses the same alignment test as Offset, so Station and Offset are always null
                // together.
                return this.TheStructure.RefAlignmentId != ObjectId.Null
                    ? this.TheStructure.Station
                    : null;
            }
        }

        /// <summary>
        /// Gets the structure's Sump Depth
        /// </summary>
        /// <value>
        /// Depth below the invert to a point
        /// </value>
        /// <remarks>
        /// Deprecated. This property is used internally for parts and should not otherwise need
        /// to be manipulated on structures.
        /// </remarks>
        /// <is_obsolete>2021.7, for internal use only</is_obsolete>
        /// <seealso cref="SetSumpDepth(double)" />
        /// <seealso cref="SumpControlMethod" />
        /// <seealso cref="SetSumpControlMethod(string)" />
        public double SumpDepth
            => this.TheStructure.SumpDepth.Value;

        /// <summary>
        /// Gets the structures' Surface Adjustment Value
        /// </summary>
        /// <value>
        /// Value used to raise/lower the rim elevation, when automatic rim surface adjustment is enabled
        /// </value>
        /// <seealso cref="SetSurfaceAdjustmentValue(double)" />
        /// <seealso cref="SetAutomaticSurfaceAdjustment(bool)" />
        public double SurfaceAdjustmentValue
            => this.TheStructure.SurfaceAdjustmentValue;

        /// <summary>
        /// Gets the structure's Sump Elevation
        /// </summary>
        /// <value>
        /// Absolute elevation of the point
        /// </value>
        /// <remarks>
        /// Deprecated. This property is used internally for parts and should not otherwise need
        /// to be manipulated on structures.
        /// </remarks>
        /// <is_obsolete>2021.7, for internal use only</is_obsolete>
        /// <seealso cref="SetSumpElevation(double)" />
        /// <seealso cref="SumpControlMethod" />
        /// <seealso cref="SetSumpControlMethod(string)" />
        public double SumpElevation
            => this.TheStructure.SumpElevation.Value;

        /// <summary>
        /// Gets the structure's Surface Elevation
        /// </summary>
        /// <value>
        /// Position elevation of the attached surface. It's Null if there's no surface attached
        /// </value>
        public double? SurfaceElevationAtInsertionPoint
        {
            get
            {
                // Null when no surface is referenced, which keeps the raw value from being
                // reported for a structure with no surface.
                return this.TheStructure.RefSurfaceId != ObjectId.Null
                    ? this.TheStructure.SurfaceElevationAtInsertionPoint
                    : null;
            }
        }

        /// <summary>
        /// Gets the structure's Vertical Pipe Clearance
        /// </summary>
        /// <value>
        /// Amount of space to place between each vertical face of the largest adjacent
        /// public partsize's. Currently used by the Standard Rectangular pipe structure type only.
        /// </value>
        /// <seealso cref="SetVerticalPipeClearance(double)" />
        public double VerticalPipeClearance
            => this.TheStructure.VerticalPipeClearance;

        /// <summary>
        /// Gets the structure's Wall Thickness property.
        /// </summary>
        /// <value>
        /// Thickness of the wall of the structure, for structures with round and rectangular bounding shapes.
        /// </value>
        public double WallThickness
            => ((Autodesk.Civil.DatabaseServices.Part)this.TheStructure).WallThickness;

        /// <summary>
        /// Creates a new structure in the provided pipe network at the specified location.
        /// </summary>
        /// <param name="pipeNetwork">The pipesonder network to create the structure in.</param>
        /// <param name="partFamilyName">The name of the part family to create the structure with.</param>
        /// <param name="partSizeName">The name of the part size to create the structure with.</param>
        /// <param name="insertionPoint">The location to create the structure at.</param>
        /// <param name="rotation">The rotation to create the structure with. Defaults to 0.</param>
        /// <returns>The newly created Structure.</returns>
        public static Structure ByPoint(
            PipeNetwork pipeNetwork,
            string partFamilyName,
            string partSizeName,
            Point insertionPoint,
            double rotation = 0f
        )
        {
            // Inputs are validated before any database work starts. A family or size name that is
            // null, empty or only whitespace throws ArgumentException.
            ArgumentNullException.ThrowIfNull(pipeNetwork, nameof(pipeNetwork));
            ArgumentException.ThrowIfNullOrWhiteSpace(partFamilyName, nameof(partFamilyName));
            ArgumentException.ThrowIfNullOrWhiteSpace(partSizeName, nameof(partSizeName));
            ArgumentNullException.ThrowIfNull(insertionPoint, nameof(insertionPoint));

            // The structure layer default name is what gets passed to CommonConstruct as the style
            // name.
            string partStyleName = Civil3DUtility.GetDefaultLayerName(
                Autodesk.Civil.Settings.SettingsObjectLayerType.Structure
            );

            // Family and size are resolved by name in the target network's part list. Either one
            // can come back as ObjectId.Null when the name is not found.
            var (partFamilyId, partSizeId) = pipeNetwork.FindPart(partFamilyName, partSizeName);

            // The error message is built only from the size name, even when it is the family
            // lookup that failed.
            if (
                partFamilyId == ObjectId.Null
                || partSizeId == ObjectId.Null
            )
            {
                throw new InvalidOperationException(
                    string.Format(
                        Resources.Resources.PIPE_SWAP_FAILED_TO_GET_PART_SIZE,
                        partSizeName
                    )
                );
            }

            // CommonConstruct is given two delegates. The first creates a new structure; the
            // second updates an existing one when the node re-runs, and its bool result reports
            // whether that update succeeded.
            return CommonConstruct<Structure, Autodesk.Civil.DatabaseServices.Structure>(
                partStyleName,
                Document.Current,
                ctx =>
                {
                    // The network is opened for write inside the construct transaction because
                    // AddStructure changes it.
                    var network = ctx.Transaction
                        .GetObject(pipeNetwork.ThePipeNetwork.Id, OpenMode.ForWrite) as Network;

                    var id = ObjectId.Null;

                    // AddStructure fills id through the ref argument, and the angle is converted
                    // to radians before the call. id starts at ObjectId.Null, so a failed add
                    // leaves it null.
                    network.AddStructure(
                        partFamilyId,
                        partSizeId,
                        insertionPoint.ToAc(),
                        rotation.ToRad(),
                        ref id,
                        true
                    );

                    // The new structure is opened for write so the caller can go on changing it
                    // within the same transaction.
                    return id.GetObject(OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Structure;
                },
                (ctx, structure, existing) =>
                {
                    // On re-run the part family and size are swapped first, and location and
                    // rotation are then applied again, so changed node inputs take effect on the
                    // existing object.
                    structure.SwapPartFamilyAndSize(partFamilyId, partSizeId);

                    structure.Location = insertionPoint.ToAc();
                    structure.Rotation = rotation.ToRad();

                    // The structure is moved only when the network input now points to a different
                    // network than the one it currently belongs to.
                    if (pipeNetwork.InternalObjectId != structure.NetworkId)
                    {
                        var network = ctx.Transaction
                            .GetObject(pipeNetwork.ThePipeNetwork.Id, OpenMode.ForWrite) as Network;

                        // If the target network cannot be opened as a Network, false is returned
                        // so CommonConstruct can treat the update as failed.
                        if (network is null)
                        {
                            return false;
                        }

                        var objectIds = new ObjectIdCollection { structure.ObjectId };

                        // MoveParts takes a collection, so the single structure id is wrapped in
                        // one.
                        network.MoveParts(objectIds, pipeNetwork.InternalObjectId);
                    }

                    return true;
                }
            );
        }

        /// <summary>
        /// Replaces the structure with a new part Family and size.
        /// </summary>
        /// <param name="partFamilyName">The name of the new part family to create this structure as.</param>
        /// <param name="partSizeName">The name of the new part size to create this structure as.</param>
        /// <returns>This structure.</returns>
        public Structure Swap(string partFamilyName, string partSizeName)
        {
            // The object is raised to write before the lookup. If the part is not found, the throw
            // leaves it open for write because the downgrade is never reached.
            this.TheStructure.UpgradeOpen();

            // The lookup uses the structure's own network, not a network passed in by the caller.
            var (partFamilyId, partSizeId) = this.PipeNetwork.FindPart(partFamilyName, partSizeName);

            if (
                partFamilyId == ObjectId.Null
                || partSizeId == ObjectId.Null
            )
            {
                throw new InvalidOperationException(
                    string.Format(
                        Resources.Resources.PIPE_SWAP_FAILED_TO_GET_PART_SIZE,
                        partSizeName
                    )
                );
            }

            this.TheStructure.SwapPartFamilyAndSize(partFamilyId, partSizeId);

            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Gets the structure's outer diameter or width 
        /// </summary>
        /// <value>
        /// The distance measured on the exterior faces of the largest pipe used
        /// in the structure.
        /// </value>
        /// <seealso cref="InnerLength" />
        /// <see cref="Length" />
        public double OuterDiameterOrWidth
            => this.TheStructure.DiameterOrWidth;

        #region Pressure Network Dependent Properties

        /// <summary>
        /// Gets the incoming and outgoing pipes connected to this structure
        /// </summary>
        /// <returns>A dictionary with "Incoming Pipes", "Outgoing Pipes" and "Pressure Pipes"</returns>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Incoming Pipes", "Outgoing Pipes", "Pressure Pipes" })]
        public Dictionary<string, object> Connections()
        {
            // A single context is shared by all the lookups below. Each pipe is opened for read
            // only, and each wrapper is built with ownership false so that disposing it does not
            // delete the pipe.
            using (var ctx = new DocumentContext(this.TheStructure.Database))
            {
                var incomingPipes = new List<Pipe>();
                var outgoingPipes = new List<Pipe>();
                var pressurePipes = new List<PressurePipe>();

                // Pressure pipes are listed separately and are not split by flow direction.
                foreach (var pressurePipeId in this.TheStructure.GetConnectedPressurePipeIds())
                {
                    var pressurePipe = ctx.Transaction.GetObject(
                        pressurePipeId,
                        OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePipe;

                    // Each id is assumed to open as a PressurePipe. A null from the cast is not
                    // skipped here, unlike in the gravity pipe loop below.
                    pressurePipes.Add(new PressurePipe(pressurePipe, false));
                }

                var connectedPipes = this.TheStructure.ConnectedPipesCount;

                // Gravity pipes are accessed by index. The same index i is passed to
                // IsConnectedPipeFlowingIn, so both calls must refer to the same connection order.
                for (var i = 0; i < connectedPipes; i++)
                {
                    var connectedPipeId = this.TheStructure.get_ConnectedPipe(i);

                    var connectedPipe = ctx.Transaction.GetObject(connectedPipeId, OpenMode.ForRead)
                        as Autodesk.Civil.DatabaseServices.Pipe;

                    // An id that does not open as a gravity Pipe is skipped, and it appears in
                    // neither list.
                    if (connectedPipe == null)
                    {
                        continue;
                    }

                    // Any connection that is not flowing in is classed as outgoing, including any
                    // pipe whose direction is undetermined.
                    if (this.TheStructure.IsConnectedPipeFlowingIn(i))
                    {
                        incomingPipes.Add(new Pipe(connectedPipe, false));
                    }
                    else
                    {
                        outgoingPipes.Add(new Pipe(connectedPipe, false));
                    }
                }

                return new Dictionary<string, object>
                {
                    { "Incoming Pipes", incomingPipes },
                    { "Outgoing Pipes", outgoingPipes },
                    { "Pressure Pipes", pressurePipes }
                };
            }
        }

        /// <summary>
        /// Gets energy grade lint elevation at this structure
        /// </summary>
        public double EnergyGradeLine
            => this.TheStructure.EnergyGradeLine;

        /// <summary>
        /// Gets the hydraulic grade line elevation at this structure
        /// </summary>
        public double HydraulicGradeLine
            => this.TheStructure.HydraulicGradeLine;

        /// <summary>
        /// Gets the known design flow through the structure
        /// </summary>
        public double KnownCapacity
            => this.TheStructure.KnownCapacity;

        /// <summary>
        /// Deprecated. This property is used internally for parts and should not otherwise need
        /// to be manipulated on structures.
        /// Gets the Sump Control Method. By default it's ByDepth
        /// </summary>
        /// <seealso cref="SetSumpDepth(double)" />
        /// <seealso cref="SetSumpElevation(double)" />
        /// <seealso cref="SetSumpControlMethod(string)" />
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Control Sump By", "Description" })]
        public Dictionary<string, string> SumpControlMethod()
        {
            // The lookup uses an indexer, so a ControlSumpBy value without an entry in the
            // dictionary throws KeyNotFoundException.
            return new Dictionary<string, string>
            {
                { "Control Sump By", TheStructure.ControlSumpBy.ToString() },
                {
                    "Description",
                    StructureControlSumpTypeDictionary[TheStructure.ControlSumpBy]
                }
            };
        }

        /// <summary>
        /// Sets the Sump Control Method. By default it's ByDepth
        /// </summary>
        /// <returns>This Structure</returns>
        /// <remarks>
        /// Deprecated. This property is used internally for parts and should not otherwise need
        /// to be manipulated on structures.
        /// </remarks>
        /// <is_obsolete>2021.7, for internal use only</is_obsolete>
        /// <seealso cref="SetSumpDepth(double)" />
        /// <seealso cref="SetSumpElevation(double)" />
        /// <seealso cref="SumpControlMethod" />
        public Structure SetSumpControlMethod(string sumpControlMethod)
        {
            this.TheStructure.UpgradeOpen();
            // Parsing ignores case, so "bydepth" is accepted. An unknown name throws
            // ArgumentException while the object is still open for write.
            this.TheStructure.ControlSumpBy
                = (StructureControlSumpType) Enum.Parse(
                    typeof(StructureControlSumpType),
                    sumpControlMethod,
                    true
                );
            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Set energy grade lint elevation at this structure.
        /// </summary>
        /// <param name="energyGradeLine">Elevation of the energy grade line</param>
        public Structure SetEnergyGradeLine(double energyGradeLine)
        {
            this.TheStructure.UpgradeOpen();
            this.TheStructure.EnergyGradeLine = energyGradeLine;
            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Sets the structure's hydraulic grade line elevation
        /// </summary>
        /// <param name="hydraulicGradeLine">Elevation of the hydraulic grade line</param>
        /// <returns>This structure</returns>
        public Structure SetHydraulicGradeLine(double hydraulicGradeLine)
        {
            this.TheStructure.UpgradeOpen();
            this.TheStructure.HydraulicGradeLine = hydraulicGradeLine;
            this.TheStructure.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Sets the structure's known capacity
        /// </summary>
        /// <returns>This structure</returns>
        public Structure SetKnownCapacity(double knownCapacity)
        {
            this.TheStructure.UpgradeOpen();
            this.TheStructure.KnownCapacity = knownCapacity;
            this.TheStructure.DowngradeOpen();

            return this;
        }

        #endregion Pressure Network Dependent Properties        

        /// <summary>
        /// The dictionary is keyed by object so that the boxed enum value can be used as the key.
        /// Any new StructureControlSumpType member needs an entry here, or SumpControlMethod will
        /// throw.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static readonly ImmutableDictionary<object, string> StructureControlSumpTypeDictionary =
            ImmutableDictionary.CreateRange(
                new[]
                {
                    KeyValuePair.Create<object, string>(
                        StructureControlSumpType.ByDepth,
                        Resources.Resources.STRUCTURECONTROLSUMP_TYPE_BYDEPTH),
                    KeyValuePair.Create<object, string>(
                        StructureControlSumpType.ByElevation,
                        Resources.Resources.STRUCTURECONTROLSUMP_TYPE_BYELEVATION)
                }
            );

        #region Export Geometry Overrides

        protected override Geometry DoExportGeometry()
        {
            // The exported geometry is the structure's 3D solid body converted to a Dynamo solid.
            return this.TheStructure.Solid3dBody.ToSolid();
        }

        #endregion Export Geometry Overrides

        #region Style Setting Implementation

        /// <summary>
        /// The style is taken from the active Civil document's structure styles, which may not be
        /// the database that holds this structure.
        /// </summary>
        protected override CivilObject SetStyleImp(string styleName)
        {
            this.TheStructure.UpgradeOpen();

            var doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            var structure = this.TheStructure;

            // style comes from the structures collection
            if (!doc.Styles.StructureStyles.Contains(styleName))
            {
                // An unknown style name throws while the object is open for write, and the
                // downgrade below is skipped.
                throw new InvalidOperationException(
                    string.Format(Resources.Resources.Style_0_not_found, styleName)
                );
            }

            structure.StyleId = doc.Styles.StructureStyles[styleName];
            this.TheStructure.DowngradeOpen();

            return this;
        }

        #endregion Style Setting Implementation

        #region public method overrides

        public override string ToString()
        {
            // The part size name is read separately because it may throw. When it does, the
            // fallback string leaves the size out.
            try
            {
                return $"Structure(Name = {this.TheStructure.Name}, Part Size = {this.TheStructure.PartSizeName})";
            }
            catch
            {
                return $"Structure(Name = {this.TheStructure.Name})";
            }
        }

        #endregion public method overrides
    }
}
