using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.Civil.Settings;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using Dynamo.Graph.Nodes;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using static Autodesk.Civil.DynamoNodes.Civil3DUtility;
using PolyCurve = Autodesk.DesignScript.Geometry.PolyCurve;
using Line = Autodesk.DesignScript.Geometry.Line;
using Arc = Autodesk.DesignScript.Geometry.Arc;
using Point = Autodesk.DesignScript.Geometry.Point;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Represents a Civil 3D Pipe object.
    /// </summary>
    [RegisterForTrace]
    public class Pipe : Part
    {
        #region Private constructors

        /// <summary>
        /// Constructor which takes in the entity class of Pipe.
        /// </summary>
        /// <param name="pipe"></param>
        /// <param name="isDynamoOwned"></param>
        internal Pipe(Autodesk.Civil.DatabaseServices.Pipe pipe, bool isDynamoOwned)
            : base(pipe, isDynamoOwned)
        {
        }

        #endregion

        internal Autodesk.Civil.DatabaseServices.Pipe ThePipe
        {
            get { return AcObject as Autodesk.Civil.DatabaseServices.Pipe; }
        }

        #region Public static constructors

        /// <summary>
        /// Constructs a Pipe given a centerline and the start and end inverts.
        /// </summary>
        /// <param name="pipeNetwork"></param>
        /// <param name="partFamilyName"></param>
        /// <param name="partSizeName"></param>
        /// <param name="centerline"></param>
        /// <param name="startInvert"></param>
        /// <param name="endInvert"></param>
        /// <returns></returns>
        public static Pipe ByInverts(
            PipeNetwork pipeNetwork,
            string partFamilyName,
            string partSizeName,
            Autodesk.DesignScript.Geometry.Curve centerline,
            double startInvert,
            double endInvert)
        {
            ArgumentNullException.ThrowIfNull(pipeNetwork, nameof(pipeNetwork));
            ArgumentException.ThrowIfNullOrWhiteSpace(partFamilyName, nameof(partFamilyName));
            ArgumentException.ThrowIfNullOrWhiteSpace(partSizeName, nameof(partSizeName));
            ArgumentNullException.ThrowIfNull(centerline, nameof(centerline));

            var layerName = GetDefaultLayerName(SettingsObjectLayerType.Pipe);

            (ObjectId partFamilyId, ObjectId partSizeId) =
                pipeNetwork.FindPart(partFamilyName, partSizeName);

            if (partFamilyId == ObjectId.Null || partSizeId == ObjectId.Null)
            {
                throw new InvalidOperationException(
                    string.Format(
                        Autodesk.Civil.DynamoNodes.Resources.Resources.PIPE_SWAP_FAILED_TO_GET_PART_SIZE,
                        partSizeName));
            }

            // A PolyCurve is accepted only when it wraps exactly one curve, which is then
            // unwrapped so the Line and Arc checks below can see its real type.
            if (centerline is PolyCurve pc)
            {
                if (pc.NumberOfCurves != 1)
                {
                    throw new InvalidOperationException(string
                        .Format(Autodesk.Civil.DynamoNodes.Resources.Resources.PIPE_BYINVERTS_INVALID_POLYCURVE,
                            pc.NumberOfCurves));
                }

                centerline = pc.Curves()[0];
            }

            PipeCurveGeometry curvePipe = null;

            // Only Line and Arc centrelines are supported; curvePipe stays null for a Line, and
            // that null is what later routes creation to AddLinePipe.
            if (!(centerline is Line))
            {
                if (centerline is Arc arc)
                {
                    // The arc is passed as its end points, radius, a clockwise flag from the
                    // downward normal, and a flag set when the sweep exceeds 180 degrees; the
                    // arc's own Z values are taken from its end points here, not from the invert
                    // inputs.
                    curvePipe = new PipeCurveGeometry(
                        arc.StartPoint.ToAc(),
                        arc.EndPoint.ToAc(),
                        arc.Radius,
                        arc.Normal.Z < 0,
                        arc.SweepAngle > 180);
                }
                else
                {
                    throw new InvalidOperationException(
                        string.Format(
                            Autodesk.Civil.DynamoNodes.Resources.Resources.PIPE_BYINVERTS_INVALID_CURVE,
                            centerline.GetType().Name));
                }
            }

            // Captured by the lambda so AddLinePipe's out value can be read back after the call.
            var newId = ObjectId.Null;

            var civilObject = Autodesk.AutoCAD.DynamoNodes.Object.CommonConstruct<Pipe, Autodesk.Civil.DatabaseServices.Pipe>(
                layerName,
                Document.Current,
                ctx1 =>
                {
                    // Get the Network object to add new pipe to.
                    var network = ctx1.Transaction.GetObject(pipeNetwork.ThePipeNetwork.Id, OpenMode.ForWrite) as Network;

                    if (curvePipe != null)
                    {
                        newId = network.AddCurvePipe(partFamilyId, partSizeId, curvePipe);
                        return newId.GetObject(OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Pipe;
                    }

                    // Straight pipe path. New pipes take the invert inputs directly as Z, while
                    // the update path below adds half the inner height, so the two paths place the
                    // stored Z differently.
                    var startPtAc = centerline.StartPoint.ToAc();
                    var endPtAc = centerline.EndPoint.ToAc();

                    // add inverts to start and end points
                    startPtAc = new Point3d(startPtAc.X, startPtAc.Y, startInvert);
                    endPtAc = new Point3d(endPtAc.X, endPtAc.Y, endInvert);

                    var geom = new LineSegment3d(startPtAc, endPtAc);

                    network!.AddLinePipe(partFamilyId, partSizeId, geom, out newId);
                    return newId.GetObject(OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Pipe;
                },
                (ctx1, pipe, existing) =>
                {
                    // Re-running with an existing pipe swaps the part first, so the inner height
                    // used for the invert offsets below belongs to the requested size.
                    pipe!.SwapPartFamilyAndSize(partFamilyId, partSizeId);
                    // A curved pipe can't be turned into a straight one or the reverse in place;
                    // returning false here tells CommonConstruct the existing pipe doesn't fit and
                    // a new one is needed.
                    if (pipe.SubEntityType == SubentityType.PressureCurve)
                    {
                        if (curvePipe == null) return false;

                        pipe.CurveGeometry = curvePipe;
                    }
                    else
                    {
                        if (curvePipe != null) return false;

                        pipe.StartPoint = centerline.StartPoint.ToAc();
                        pipe.EndPoint = centerline.EndPoint.ToAc();
                    }

                    // A pipe reused on re-run may sit in another network; it is moved into the
                    // requested one before its elevations are set.
                    if (pipeNetwork.InternalObjectId != pipe.NetworkId)
                    {
                        // move to the input pipe network
                        var network = ctx1.Transaction.GetObject(pipeNetwork.ThePipeNetwork.Id, OpenMode.ForWrite) as Network;
                        if (network == null) return false;
                        var idc = new ObjectIdCollection() { pipe.ObjectId };
                        network!.MoveParts(idc, pipeNetwork.InternalObjectId);
                    }

                    // On a re-run the stored point is the pipe centre, so each invert input is
                    // raised by half the inner height; e.g. invert 10.0 with inner height 0.6
                    // gives centre Z 10.3. This runs after any part swap so the height used is the
                    // new size's.
                    pipe.StartPoint = new Point3d(pipe.StartPoint.X, pipe.StartPoint.Y, startInvert + pipe.InnerHeight / 2);
                    pipe.EndPoint = new Point3d(pipe.EndPoint.X, pipe.EndPoint.Y, endInvert + pipe.InnerHeight / 2);

                    return true;
                });

            return civilObject;
        }


        /// <summary>
        /// Constructs a Pipe given the start and end structure.
        /// </summary>
        /// <param name="pipeNetwork"></param>
        /// <param name="partFamilyName"></param>
        /// <param name="partSizeName"></param>
        /// <param name="startStructure"></param>
        /// <param name="endStructure"></param>
        /// <param name="startInvert"></param>
        /// <param name="endInvert"></param>
        /// <returns></returns>
        public static Pipe ByStructures(
            PipeNetwork pipeNetwork,
            string partFamilyName,
            string partSizeName,
            Structure startStructure,
            Structure endStructure,
            double startInvert,
            double endInvert)
        {
            ArgumentNullException.ThrowIfNull(pipeNetwork, nameof(pipeNetwork));
            ArgumentException.ThrowIfNullOrWhiteSpace(partFamilyName, nameof(partFamilyName));
            ArgumentException.ThrowIfNullOrWhiteSpace(partSizeName, nameof(partSizeName));
            ArgumentNullException.ThrowIfNull(startStructure, nameof(startStructure));
            ArgumentNullException.ThrowIfNull(endStructure, nameof(endStructure));

            // Comparing object ids rather than references catches two wrappers of the same
            // structure.
            if (startStructure.InternalObjectId == endStructure.InternalObjectId)
            {
                throw new ArgumentException(
                    Autodesk.Civil.DynamoNodes.Resources.Resources.PIPE_BYSTRUCTURES_START_AND_END_SAME);
            }

            var layerName = GetDefaultLayerName(SettingsObjectLayerType.Pipe);

            (ObjectId partFamilyId, ObjectId partSizeId) =
                pipeNetwork.FindPart(partFamilyName, partSizeName);

            if (partFamilyId == ObjectId.Null || partSizeId == ObjectId.Null)
            {
                throw new InvalidOperationException(
                    string.Format(
                        Autodesk.Civil.DynamoNodes.Resources.Resources.PIPE_SWAP_FAILED_TO_GET_PART_SIZE,
                        partSizeName));
            }

            var startPtAc = startStructure.Location.ToAc();
            var endPtAc = endStructure.Location.ToAc();

            // adjust inverts on start and end points
            startPtAc = new Point3d(startPtAc.X, startPtAc.Y, startInvert);
            endPtAc = new Point3d(endPtAc.X, endPtAc.Y, endInvert);

            var line = new LineSegment3d(startPtAc, endPtAc);

            var civilObject = Autodesk.AutoCAD.DynamoNodes.Object.CommonConstruct<Pipe, Autodesk.Civil.DatabaseServices.Pipe>(
                layerName,
                Document.Current,
                ctx =>
                {
                    var network = ctx.Transaction.GetObject(pipeNetwork.InternalObjectId, OpenMode.ForWrite) as Network;
                    ObjectId id = ObjectId.Null;
                    network!.AddLinePipe(partFamilyId, partSizeId, line, out id);

                    return id.GetObject(OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Pipe;
                },
                (ctx, pipe, existing) =>
                {
                    // Here the existing pipe's own network is opened to do the move, whereas
                    // ByInverts opens the target network.
                    if (pipeNetwork.InternalObjectId != pipe!.NetworkId)
                    {
                        var network = ctx.Transaction.GetObject(pipe.NetworkId, OpenMode.ForWrite) as Network;
                        if (network == null) return false;
                        var idc = new ObjectIdCollection() { pipe.ObjectId };
                        network.MoveParts(idc, pipeNetwork.InternalObjectId);
                    }

                    // The swap is skipped when family and size already match, so an unchanged
                    // re-run doesn't reset the part.
                    if (pipe.PartFamilyId != partFamilyId || pipe.PartSizeName != partSizeName)
                    {
                        pipe.SwapPartFamilyAndSize(partFamilyId, partSizeId);
                    }

                    // Structure locations give X and Y only; Z comes from the invert plus half the
                    // inner height, read after any swap above.
                    pipe.StartPoint = new Point3d(startStructure.Location.X, startStructure.Location.Y, startInvert + pipe.InnerHeight / 2);

                    pipe.EndPoint = new Point3d(endStructure.Location.X, endStructure.Location.Y, endInvert + pipe.InnerHeight / 2);

                    // Connections are made only when they differ. A failed connect is logged
                    // rather than thrown, so the pipe is still returned with its ends placed but
                    // unconnected.
                    if (pipe.StartStructureId != startStructure.InternalObjectId)
                    {
                        try
                        {
                            pipe.ConnectToStructure(ConnectorPositionType.Start,
                                startStructure.InternalObjectId,
                                true);
                        }
                        catch (Exception exception)
                        {
                            LogWarningMessageEvents.OnLogInfoMessage(exception.Message);
                        }
                    }

                    if (pipe.EndStructureId != endStructure.InternalObjectId)
                    {
                        try
                        {
                            pipe.ConnectToStructure(ConnectorPositionType.End,
                                endStructure.InternalObjectId,
                                true);
                        }
                        catch (Exception exception)
                        {
                            LogWarningMessageEvents.OnLogInfoMessage(exception.Message);
                        }
                    }

                    // Both structures are resized after connecting so their depth follows the new
                    // pipe inverts.
                    startStructure.ResizeByPipeDepths();
                    endStructure.ResizeByPipeDepths();

                    return true;
                });

            return civilObject;
        }

        /// <summary>
        /// Sets the start and end structure connection to this pipe.
        /// </summary>
        /// <param name="startStructure"></param>
        /// <param name="endStructure"></param>
        /// <returns></returns>
        public Pipe SetStructures(Structure startStructure, Structure endStructure)
        {
            // Two nulls pass, which disconnects both ends and leaves the pipe free.
            if (startStructure == endStructure && startStructure != null && endStructure != null)
            {
                throw new InvalidOperationException(
                    Autodesk.Civil.DynamoNodes.Resources.Resources.PIPE_SETSTRUCTURES_START_AND_END_STRUCTURES_CANNOT_BE_THE_SAME);
            }

            // Both ends are disconnected before any connect, so a structure that moves from one
            // end to the other doesn't clash with its old connection. The false argument connects
            // without moving the pipe end to the structure.
            this.ThePipe.UpgradeOpen();

            if (this.ThePipe.StartStructureId != ObjectId.Null)
            {
                this.ThePipe.Disconnect(ConnectorPositionType.Start);
            }

            if (this.ThePipe.EndStructureId != ObjectId.Null)
            {
                this.ThePipe.Disconnect(ConnectorPositionType.End);
            }

            if (startStructure != null)
            {
                this.ThePipe.ConnectToStructure(ConnectorPositionType.Start, startStructure.InternalObjectId, false);
            }

            if (endStructure != null)
            {
                this.ThePipe.ConnectToStructure(ConnectorPositionType.End, endStructure.InternalObjectId, false);
            }

            this.ThePipe.DowngradeOpen();

            return this;
        }

        #endregion

        #region Public Properties, Properties direct wrap ThePipe

        /// <summary>
        /// The Crosssection of the pipe
        /// </summary>
        public string CrossSectionalShape => ThePipe.CrossSectionalShape.ToString();

        /// <summary>
        /// Start point invert level(vertical distance of the invert level from the ground).
        /// </summary>
        public double StartInvert => ThePipe.StartPoint.Z - ThePipe.InnerHeight / 2;

        /// <summary>
        /// Set the start invert level
        /// </summary>
        /// <remarks>
        /// Use AdjustStructuresToSuitPipes via Part.SetProperties on the Structure object to configure 
        /// Structure to automatically adjust when connected to the end points
        /// </remarks>
        /// <seealso cref="Autodesk.Civil.DynamoNodes.Structure.SetProperties" />
        /// <param name="startInvert">start invert</param>
        public Pipe SetStartInvert(double startInvert)
        {
            // The pipe's stored start Z is its centre, so invert + half inner height gives the
            // centre; e.g. invert 5.0, inner height 0.4 gives Z 5.2. X and Y are kept.
            var endPoint =
                Point.ByCoordinates(ThePipe.StartPoint.X, ThePipe.StartPoint.Y, startInvert + ThePipe.InnerHeight / 2);
            SetStartPoint(endPoint);
            return this;
        }

        /// <summary>
        /// Start point invert crown
        /// </summary>
        public double StartCrown => ThePipe.StartPoint.Z + ThePipe.InnerHeight / 2;

        /// <summary>
        /// Set the start point invert crown
        /// </summary>
        /// <param name="startCrown">start invert crown</param>
        public Pipe SetStartCrown(double startCrown)
        {
            // Crown is the top of the inside, so the centre sits half the inner height below it;
            // e.g. crown 5.4, inner height 0.4 gives Z 5.2.
            var endPoint =
                Point.ByCoordinates(ThePipe.StartPoint.X, ThePipe.StartPoint.Y, startCrown - ThePipe.InnerHeight / 2);
            SetStartPoint(endPoint);
            return this;
        }

        /// <summary>
        /// End point invert level
        /// </summary>
        public double EndInvert => ThePipe.EndPoint.Z - ThePipe.InnerHeight / 2;

        /// <summary>
        /// Set the end point invert of the pipe
        /// </summary>
        /// <param name="endInvert">end point invert</param>
        public Pipe SetEndInvert(double endInvert)
        {
            // Same centre offset as the start invert, applied at the end point.
            var endPoint =
                Point.ByCoordinates(ThePipe.EndPoint.X, ThePipe.EndPoint.Y, endInvert + ThePipe.InnerHeight / 2);
            SetEndPoint(endPoint);
            return this;
        }

        /// <summary>
        /// End point invert crown
        /// </summary>
        public double EndCrown => ThePipe.EndPoint.Z + ThePipe.InnerHeight / 2;

        /// <summary>
        /// Set the end point invert crown of the pipe
        /// </summary>
        /// <param name="endCrown">end invert crown</param>
        public Pipe SetEndCrown(double endCrown)
        {
            // Same crown-to-centre offset as the start, applied at the end point.
            var endPoint =
                Point.ByCoordinates(ThePipe.EndPoint.X, ThePipe.EndPoint.Y, endCrown - ThePipe.InnerHeight / 2);
            SetEndPoint(endPoint);
            return this;
        }

        /// <summary>
        /// Resizes pipe with specified inner diameter. Use either inner diameter to resize circular pipe...
        /// ...or the inner width to resize a rectangular pipe.
        /// </summary>
        /// <param name="innerDiameterOrWidth"></param>
        /// <param name="useClosestSize"></param>
        public Pipe Resize(double innerDiameterOrWidth, bool useClosestSize = true)
        {
            ThePipe.UpgradeOpen();

            ThePipe.ResizeByInnerDiameterOrWidth(innerDiameterOrWidth, useClosestSize);

            ThePipe.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Bearing of the pipe
        /// </summary>
        public double Bearing => ThePipe.Bearing.ToDeg();

        /// <summary>
        /// End cover of the pipe
        /// </summary>
        public double EndCover => ThePipe.CoverOfEndpoint;

        /// <summary>
        /// Start cover of the pipe
        /// </summary>
        public double StartCover => ThePipe.CoverOfStartPoint;

        /// <summary>
        /// Gets a value indicating the end offset of the pipe in its associated alignment
        /// </summary>
        public double? EndOffset => this.ThePipe.RefAlignmentId == ObjectId.Null ? null : (double?)this.ThePipe.EndOffset;

        /// <summary>
        /// End point of the pipe
        /// </summary>
        public Point EndPoint => ThePipe.EndPoint.ToDyn();

        /// <summary>
        /// Gets a value indicating the end station of the pipe in its associated alignment
        /// </summary>
        public double? EndStation => this.ThePipe.RefAlignmentId == ObjectId.Null ? null : (double?)this.ThePipe.EndStation;

        /// <summary>
        /// The hydraulic grade line from in the downstream end
        /// </summary>
        public double HydraulicGradeLineDown => ThePipe.HydraulicGradeLineDown;

        /// <summary>
        /// The energy grade line from in the downstream end
        /// </summary>
        public double EnergyGradeLineDown => ThePipe.EnergyGradeLineDown;

        /// <summary>
        /// Sets designated energy grade line value for the downstream end of the pipe
        /// </summary>
        /// <param name="energyGradeLineDown">energy grade line</param>
        public Pipe SetEnergyGradeLineDown(double energyGradeLineDown)
        {
            ThePipe.UpgradeOpen();
            ThePipe.EnergyGradeLineDown = energyGradeLineDown;
            ThePipe.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// The energy grade line from in the upstream end
        /// </summary>
        public double EnergyGradeLineUp => ThePipe.EnergyGradeLineUp;

        /// <summary>
        /// Sets designated energy grade line value for the upstream end of the pipe
        /// </summary>
        /// <param name="energyGradeLineUp">energy grade line</param>
        public Pipe SetEnergyGradeLineUp(double energyGradeLineUp)
        {
            ThePipe.UpgradeOpen();
            ThePipe.EnergyGradeLineUp = energyGradeLineUp;
            ThePipe.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The flow rate of the pipe
        /// </summary>
        public double FlowRate => ThePipe.FlowRate;

        /// <summary>
        /// Sets flow rate of the pipe
        /// </summary>
        /// <param name="flowRate">flow rate</param>
        public Pipe SetFlowRate(double flowRate)
        {
            ThePipe.UpgradeOpen();
            ThePipe.FlowRate = flowRate;
            ThePipe.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The hydraulic grade line from in the upstream end
        /// </summary>
        public double HydraulicGradeLineUp => ThePipe.HydraulicGradeLineUp;

        /// <summary>
        /// Sets designated Hydraulic grade line value for the downstream end of the pipe
        /// </summary>
        /// <param name="hydraulicGradeLineDown">Hydraulic grade line</param>
        public Pipe SetHydraulicGradeLineDown(double hydraulicGradeLineDown)
        {
            ThePipe.UpgradeOpen();
            ThePipe.HydraulicGradeLineDown = hydraulicGradeLineDown;
            ThePipe.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The inner diameter of the wall of the Pipe.
        /// </summary>
        public double InnerDiameterOrWidth => ThePipe.InnerDiameterOrWidth;

        /// <summary>
        /// Sets designated Hydraulic grade line value for the upstream end of the pipe
        /// </summary>
        /// <param name="hydraulicGradeLineUp">Hydraulic grade line</param>
        public Pipe SetHydraulicGradeLineUp(double hydraulicGradeLineUp)
        {
            ThePipe.UpgradeOpen();
            ThePipe.HydraulicGradeLineUp = hydraulicGradeLineUp;
            ThePipe.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The inner height of the wall of the Pipe.
        /// </summary>
        public double InnerHeight => ThePipe.InnerHeight;

        /// <summary>
        /// The junction loss of the pipe
        /// </summary>
        public double JunctionLoss => ThePipe.JunctionLoss;

        /// <summary>
        /// Assign junction loss to the pipe
        /// </summary>
        /// <param name="junctionLoss">junction loss</param>
        public Pipe SetJunctionLoss(double junctionLoss)
        {
            ThePipe.UpgradeOpen();
            ThePipe.JunctionLoss = junctionLoss;
            ThePipe.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The pipe Max Cover property
        /// </summary>
        public double MaxCover => ThePipe.MaximumCover;

        /// <summary>
        /// The pipe min cover property
        /// </summary>
        public double MinCover => ThePipe.MinimumCover;

        /// <summary>
        /// The outer diameter of the wall of the Pipe.
        /// </summary>
        public double OuterDiameterOrWidth => ThePipe.OuterDiameterOrWidth;

        /// <summary>
        /// The outer height of the wall of the Pipe.
        /// </summary>
        public double OuterHeight => ThePipe.OuterHeight;

        /// <summary>
        /// Radius
        /// </summary>
        public double Radius => ThePipe.Radius;

        /// <summary>
        /// Sets the end point of the pipe
        /// </summary>
        /// <param name="endPoint"></param>
        public Pipe SetEndPoint(Point endPoint)
        {
            ThePipe.UpgradeOpen();
            try
            {
                //if the end does not belong to a structure then don't bother dismantling connections
                var structure = this.EndObject as Structure;
                // With a structure at this end, the pipe is disconnected first so the end can move
                // freely, then reconnected only if the new point still lies inside that structure;
                // otherwise it is left disconnected.
                if (structure is not null)
                {
                    ThePipe.Disconnect(ConnectorPositionType.End);
                    ThePipe.EndPoint = endPoint.ToAc();

                    // The reconnect may throw; the finally block still downgrades the open mode,
                    // but the pipe then stays disconnected at its new point.
                    if (structure!.IsPointInside(endPoint))
                    {
                        //try to reconnect the structure. This command may fail if the endpoint cannot be connected to the owning structure.
                        ThePipe.ConnectToStructure(ConnectorPositionType.End, structure.InternalObjectId, true);
                        structure.ResizeByPipeDepths();
                    }
                }
                else
                {
                    ThePipe.EndPoint = endPoint.ToAc();
                }
            }
            finally
            {
                ThePipe.DowngradeOpen();
            }

            return this;
        }

        /// <summary>
        /// Return period of the pipe
        /// </summary>
        public int ReturnPeriod => ThePipe.ReturnPeriod;

        /// <summary>
        /// Assign return period of the pipe
        /// </summary>
        /// <param name="returnPeriod">return period of the pipe</param>
        public Pipe SetReturnPeriod(int returnPeriod)
        {
            ThePipe.UpgradeOpen();
            ThePipe.ReturnPeriod = returnPeriod;
            ThePipe.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Slope of the pipe
        /// </summary>
        public double Slope => ThePipe.Slope;

        /// <summary>
        /// Gets a value indicating the start offset of the pipe in its associated alignment
        /// </summary>
        public double? StartOffset => this.ThePipe.RefAlignmentId == ObjectId.Null ? null : (double?)this.ThePipe.StartOffset;

        /// <summary>
        /// Start point
        /// </summary>
        public Point StartPoint => ThePipe.StartPoint.ToDyn();

        /// <summary>
        /// Set start point
        /// </summary>
        /// <param name="startPoint"></param>
        public Pipe SetStartPoint(Point startPoint)
        {
            ThePipe.UpgradeOpen();
            try
            {
                //if the start does not belong to a structure then don't bother dismantling connections
                var structure = this.StartObject as Structure;
                // Same disconnect, move and conditional reconnect as SetEndPoint, applied to the
                // start.
                if (structure is not null)
                {
                    ThePipe.Disconnect(ConnectorPositionType.Start);
                    ThePipe.StartPoint = startPoint.ToAc();

                    if (structure!.IsPointInside(startPoint))
                    {
                        //try to reconnect the structure. This command may fail if the endpoint cannot be connected to the owning structure.
                        ThePipe.ConnectToStructure(ConnectorPositionType.Start, structure.InternalObjectId, true);
                        structure.ResizeByPipeDepths();
                    }
                }
                else
                {
                    ThePipe.StartPoint = startPoint.ToAc();
                }
            }
            finally
            {
                ThePipe.DowngradeOpen();
            }

            return this;
        }

        /// <summary>
        /// Gets a value indicating the start station of the pipe in its associated alignment
        /// </summary>
        public double? StartStation => this.ThePipe.RefAlignmentId == ObjectId.Null ? null : (double?)this.ThePipe.StartStation;

        public double WallThickness => ThePipe.WallThickness;

        #endregion

        #region Public Properties

        /// <summary>
        /// The 2D centerline of the pipe (length 2D). Arc if the Radius is not 0. Otherwise, Line.
        /// </summary>
        public Autodesk.DesignScript.Geometry.Curve Centerline2D
        {
            get
            {
                var start = ThePipe.StartPoint;
                var end = ThePipe.EndPoint;
                var startPoint = Autodesk.DesignScript.Geometry.Point.ByCoordinates(start.X, start.Y);
                var endPoint = Autodesk.DesignScript.Geometry.Point.ByCoordinates(end.X, end.Y);
                // A radius of zero marks a straight pipe; Z is dropped so both curve types lie in
                // the XY plane.
                if (ThePipe.Radius == 0)
                {
                    return Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(startPoint, endPoint);
                }

                var arc2d = ThePipe.Curve2d;
                // Clockwise arcs get a downward normal so the arc built below sweeps the same way
                // as the pipe.
                var normal = arc2d.IsClockWise ? Autodesk.DesignScript.Geometry.Vector.ByCoordinates(0.0, 0.0, -1.0) : Autodesk.DesignScript.Geometry.Vector.ByCoordinates(0.0, 0.0, 1.0);
                var center = Autodesk.DesignScript.Geometry.Point.ByCoordinates(arc2d.Center.X, arc2d.Center.Y);
                // The sweep is taken as end angle minus start angle and converted to degrees for
                // DesignScript.
                var sweepAngle = arc2d.EndAngle - arc2d.StartAngle;
                return Autodesk.DesignScript.Geometry.Arc.ByCenterPointStartPointSweepAngle(center, startPoint, sweepAngle.ToDeg(), normal);
            }
        }

        /// <summary>
        /// The 3D centerline of the pipe (length 3D). Helix if the Radius is not 0. Otherwise, Line.
        /// </summary>
        public Autodesk.DesignScript.Geometry.Curve Centerline3D
        {
            get
            {
                if (ThePipe.Radius == 0)
                {
                    return Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(StartPoint, EndPoint);
                }

                var arc2d = ThePipe.CurveGeometry.GetArc2d();
                var startPoint2d = arc2d.StartPoint;
                var endPoint2d = arc2d.EndPoint;
                // The mid point is taken at half the end parameter, assuming the arc's parameter
                // starts at zero, giving a third point to rebuild the arc in DesignScript.
                var middlePoint2d = arc2d.EvaluatePoint(arc2d.GetParameterOf(endPoint2d) / 2);
                var arc = Autodesk.DesignScript.Geometry.Arc.ByThreePoints(startPoint2d.ToDyn(), middlePoint2d.ToDyn(), endPoint2d.ToDyn());

                // Ends within 0.0001 in Z are treated as level; the flat arc is lifted to the
                // start Z instead of building a helix.
                if (Math.Abs(ThePipe.StartPoint.Z - ThePipe.EndPoint.Z) < 0.0001)
                {
                    return arc.Translate(Autodesk.DesignScript.Geometry.Vector.ZAxis(), ThePipe.StartPoint.Z) as Autodesk.DesignScript.Geometry.Arc;
                }

                var rise = ThePipe.EndPoint.Z - ThePipe.StartPoint.Z;
                var sweepAngle = Math.Abs(arc.SweepAngle);
                // Helix.ByAxis takes rise per full turn, so the pipe's rise is scaled up by 360
                // over the sweep; e.g. a 0.5 rise over 90 degrees gives 2.0 per turn.
                rise *= 360.0 / sweepAngle;
                var normal = Autodesk.DesignScript.Geometry.Vector.ZAxis();
                // The helix axis runs through the arc centre and the curve starts at the arc
                // start, both at the pipe's start Z.
                var startPoint = Autodesk.DesignScript.Geometry.Point.ByCoordinates(arc.CenterPoint.X, arc.CenterPoint.Y, ThePipe.StartPoint.Z);
                var axisPoint = Autodesk.DesignScript.Geometry.Point.ByCoordinates(arc.StartPoint.X, arc.StartPoint.Y, ThePipe.StartPoint.Z);

                // For a clockwise arc the axis points down, and the rise is negated so the helix
                // still climbs in the pipe's true direction.
                if (arc2d.IsClockWise)
                {
                    normal = normal.Reverse();
                    rise = -rise;
                }

                var helix = Autodesk.DesignScript.Geometry.Helix.ByAxis(startPoint, normal, axisPoint, rise, sweepAngle);

                return helix;
            }
        }

        /// <summary>
        /// Returns the flow direction method of the pipe
        /// </summary>
        [MultiReturn(["Flow Direction Method", "Description"]), NodeCategory("Query")]
        public Dictionary<string, string> FlowDirectionMethod()
        {
            return new Dictionary<string, string>
            {
                {"Flow Direction Method", ThePipe.FlowDirectionMethod.ToString()},
                {
                    "Description",
                    FlowDirectionMethodTypeDictionary[ThePipe.FlowDirectionMethod]
                }
            };
        }

        /// <summary>
        /// Assign flow direction method of the pipe
        /// </summary>
        /// <param name="flowDirectionMethod">flow direction method</param>
        public Pipe SetFlowDirectionMethod(string flowDirectionMethod)
        {
            ThePipe.UpgradeOpen();
            // Parsing ignores case; an unknown name throws before the pipe property is changed,
            // but the pipe is then left open for write.
            ThePipe.FlowDirectionMethod = (FlowDirectionMethodType)Enum.Parse(typeof(FlowDirectionMethodType), flowDirectionMethod, true);
            ThePipe.DowngradeOpen();
            return this;
        }

        [IsVisibleInDynamoLibrary(false)]
        public static readonly ImmutableDictionary<object, string> FlowDirectionMethodTypeDictionary = new Dictionary<object, string>
        {
            { FlowDirectionMethodType.Bidirectional, Autodesk.Civil.DynamoNodes.Resources.Resources.FLOWDIRECTIONMETHOD_TYPE_BIDIRECTIONAL},
            { FlowDirectionMethodType.StartToEnd, Autodesk.Civil.DynamoNodes.Resources.Resources.FLOWDIRECTIONMETHOD_TYPE_STARTTOEND},
            { FlowDirectionMethodType.EndToStart, Autodesk.Civil.DynamoNodes.Resources.Resources.FLOWDIRECTIONMETHOD_TYPE_ENDTOSTART},
            { FlowDirectionMethodType.BySlope, Autodesk.Civil.DynamoNodes.Resources.Resources.FLOWDIRECTIONMETHOD_TYPE_BYSLOPE}
        }.ToImmutableDictionary();

        [AcNodeObsolete("DEPRECATE_LEVEL_2_SINGLE", typeof(Autodesk.Civil.DynamoNodes.Resources.Resources), new object[] { "Pipe.StartObject" })]
        public Structure StartStructure
        {
            get
            {
                // Shows null when no structure is attached; an attached object that isn't a
                // Structure also gives null below.
                if (ThePipe.StartStructureId == ObjectId.Null) { return null; }

                using (var ctx = new DocumentContext(AcDatabase))
                {
                    if (ctx.Transaction.GetObject(ThePipe.StartStructureId, OpenMode.ForRead) is Autodesk.Civil.DatabaseServices.Structure structure)
                    {
                        // False marks the wrapper as not owned by Dynamo, so it wraps an existing
                        // structure.
                        return new Structure(structure, false);
                    }

                    return null;
                }
            }
        }

        [AcNodeObsolete("DEPRECATE_LEVEL_2_SINGLE", typeof(Autodesk.Civil.DynamoNodes.Resources.Resources), new object[] { "Pipe.EndObject" })]
        public Structure EndStructure
        {
            get
            {
                if (ThePipe.EndStructureId == ObjectId.Null) { return null; }

                using (var ctx = new DocumentContext(AcDatabase))
                {
                    if (ctx.Transaction.GetObject(ThePipe.EndStructureId, OpenMode.ForRead) is Autodesk.Civil.DatabaseServices.Structure structure)
                    {
                        return new Structure(structure, false);
                    }

                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the start node of this pipe
        /// </summary>
        public CivilObject StartObject
        {
            get
            {
                // Unlike the obsolete structure getters, this returns whatever object the end
                // attaches to, not only Structures.
                return !ThePipe.StartObjectId.IsNull ? Civil3DUtility.GetCivilObjectById(ThePipe.StartObjectId) : null;
            }
        }

        /// <summary>
        /// Gets the end node of this pipe
        /// </summary>
        public CivilObject EndObject
        {
            get
            {
                return !ThePipe.EndObjectId.IsNull ? Civil3DUtility.GetCivilObjectById(ThePipe.EndObjectId) : null;
            }
        }

        /// <summary>
        /// Assigns the known flow
        /// </summary>
        /// <param name="knownFlow"></param>
        public Pipe SetKnownFlow(double knownFlow)
        {
            ThePipe.UpgradeOpen();
            ThePipe.KnownFlow = knownFlow;
            ThePipe.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The Known Flow of the pipe.                                        
        /// </summary>
        public double KnownFlow => ThePipe.KnownFlow;

        /// <summary>                                  
        /// Returns the length of the pipe.
        /// </summary>
        [NodeCategory("Query"), MultiReturn(["Length 2D", "Length 2D Center to Center",
            "Length 2D To Inside Edge", "Length 3D",
            "Length 3D Center to Center", "Length 3D To Inside Edge"])]
        public Dictionary<string, double> Length()
        {
            return new Dictionary<string, double>
            {
                {"Length 2D", ThePipe.Length2D},
                {"Length 2D Center to Center", ThePipe.Length2DCenterToCenter},
                {"Length 2D To Inside Edge", ThePipe.Length2DToInsideEdge},
                {"Length 3D", ThePipe.Length3D},
                {"Length 3D Center to Center", ThePipe.Length3DCenterToCenter},
                {"Length 3D To Inside Edge", ThePipe.Length3DToInsideEdge},
            };
        }

        /// <summary>
        /// Sets the start / end point Z-coordinate elevation matching a slope.
        /// If slope is a hard slope, opposite end is adjusted to satisfy hard slope.
        /// Otherwise, start / end point is adjusted to match the slope provided.
        /// </summary>
        /// <param name="slope"></param>
        /// <param name="holdStart">hold starting end elevation, by default is true.</param>
        public Pipe SetSlope(double slope, bool holdStart = true)
        {
            ThePipe.UpgradeOpen();
            try
            {
                //setting the structure to adjust usually has the problem of unintentionally increasing/decreasing
                //the pipe depth thus messing up the user story that setting slope should not change the coords of the 
                //start and end points
                if (holdStart)
                {
                    // The slope is applied by moving the opposite end, and only the structure at
                    // the moved end is resized to suit the new depth.
                    ThePipe.SetSlopeHoldStart(slope);

                    if (EndObject is Structure struc)
                    {
                        struc.ResizeByPipeDepths();
                    }
                }
                else
                {
                    ThePipe.SetSlopeHoldEnd(slope);

                    if (StartObject is Structure struc)
                    {
                        struc.ResizeByPipeDepths();
                    }
                }
            }
            finally
            {
                ThePipe.DowngradeOpen();
            }

            return this;
        }

        #endregion

        #region Internal methods

        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
        {
            var body = ThePipe.Solid3dBody;
            return body.ToSolid();
        }

        protected override CivilObject SetStyleImp(string styleName)
        {
            ThePipe.UpgradeOpen();

            var doc = CivilApplication.ActiveDocument;
            var pipe = this.ThePipe;

            // Style names are checked first so an unknown name gives the resource message rather
            // than a lookup error.
            if (!doc.Styles.PipeStyles.Contains(styleName))
            {
                throw new InvalidOperationException(
                   string.Format(Autodesk.Civil.DynamoNodes.Resources.Resources.Style_0_not_found, styleName));
            }
            pipe.StyleId = doc.Styles.PipeStyles[styleName];

            ThePipe.DowngradeOpen();

            return this;
        }

        #endregion

        public override string ToString()
        {
            return $"Pipe(Name = {ThePipe.Name}, Part Size = {ThePipe.PartSizeName})";
        }

        /// <summary>
        /// Swaps the current pipe to the new size
        /// </summary>
        /// <param name="partFamilyName"></param>
        /// <param name="partSizeName"></param>
        /// <param name="elevationsToHold">one of the following: Invert, StartOffset, StartCheckout, EndOffset, EndCheckout, BarrelHeight, Crown</param>
        public Pipe Swap(string partFamilyName, string partSizeName, string elevationsToHold = "Invert")
        {
            ThePipe.UpgradeOpen();
            // The hold type is set before the swap so the resize keeps the chosen elevation; the
            // string is parsed ignoring case.
            ThePipe.HoldOnResizeType = (HoldOnResizeType)Enum.Parse(typeof(HoldOnResizeType), elevationsToHold, true);
            (var partFamilyId, var partSizeId) = PipeNetwork.FindPart(partFamilyName, partSizeName);

            // Part lookup failure throws after the hold type was already set and the pipe opened
            // for write.
            if (partFamilyId == ObjectId.Null || partSizeId == ObjectId.Null)
            {
                throw new InvalidOperationException(
                    string.Format(
                        Autodesk.Civil.DynamoNodes.Resources.Resources.PIPE_SWAP_FAILED_TO_GET_PART_SIZE,
                        partSizeName));
            }

            ThePipe.SwapPartFamilyAndSize(partFamilyId, partSizeId);
            ThePipe.DowngradeOpen();

            return this;
        }
    }

}
