/*
 * Wraps a Civil 3D catchment database object as a Dynamo node class and exposes its hydrology data
 * as getters and paired Set methods that return the same wrapper so calls can be chained. Most
 * setters upgrade the wrapped object to write mode, assign, then downgrade it back to read mode.
 * ByPoints and SetBoundary both send points through BoundaryCheck, which validates the ring,
 * closes it and converts it to AutoCAD points before any database change. Enum-valued settings are
 * read back as the enum name plus a localized description from the static dictionaries, and
 * written by case-insensitive parsing of a string.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Data;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.Civil.Settings;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using DocumentContext = Autodesk.AutoCAD.DynamoApp.Services.DocumentContext;

namespace Autodesk.Civil.DynamoNodes;

/// <summary>
///     Class which represents a Catchment
/// </summary>
[DynamoServices.RegisterForTrace]
public class Catchment : CivilObject
{
    /// <summary>
    /// Descriptions of the hydrograph shape types
    /// </summary>
    public static readonly ImmutableDictionary<object, string> ShapeTypeDictionary =
        ImmutableDictionary.CreateRange
        (new[]
         {
             KeyValuePair.Create<object, string>(HydrographShapeType.Curvilinear, Resources.Resources.CATCHMENT_HYDROGRAPHSHAPETYPE_CURVILINEAR),
             KeyValuePair.Create<object, string>(HydrographShapeType.Triangular, Resources.Resources.CATCHMENT_HYDROGRAPHSHAPETYPE_TRIANGULAR)
         });

    /// <summary>
    /// Keys are boxed enum values, so a lookup with a RunoffMethod value matches by value equality;
    /// RunoffMethod() reads it, and a method with no entry among these six makes that lookup throw
    /// KeyNotFoundException.
    /// </summary>
    public static readonly ImmutableDictionary<object, string> RunoffMethodDictionary =
        ImmutableDictionary.CreateRange
        (new[]
         {
             KeyValuePair.Create<object, string>(Autodesk.Civil.DatabaseServices.RunoffMethod.SoilConservationService, Resources.Resources.CATCHMENT_RUNOFFMETHOD_SOILCONSERVATIONSERVICE),
             KeyValuePair.Create<object, string>(Autodesk.Civil.DatabaseServices.RunoffMethod.TimeOfConcentration, Resources.Resources.CATCHMENT_RUNOFFMETHOD_TIMEOFCONCENTRATION),
             KeyValuePair.Create<object, string>(Autodesk.Civil.DatabaseServices.RunoffMethod.StormWaterManagementModel, Resources.Resources.CATCHMENT_RUNOFFMETHOD_SWMM),
             KeyValuePair.Create<object, string>(Autodesk.Civil.DatabaseServices.RunoffMethod.SantaBarbaraUrbanHydrograph, Resources.Resources.CATCHMENT_RUNOFFMETHOD_SANTABARBARAURBANHYDROGRAPH),
             KeyValuePair.Create<object, string>(Autodesk.Civil.DatabaseServices.RunoffMethod.Rational, Resources.Resources.CATCHMENT_RUNOFFMETHOD_RATIONAL),
             KeyValuePair.Create<object, string>(Autodesk.Civil.DatabaseServices.RunoffMethod.ModifiedRational, Resources.Resources.CATCHMENT_RUNOFFMETHOD_MODIFIEDRATIONAL)
         });

    /// <summary>
    /// Read by TimeOfConcentrationMethod() to pair each of the four calculation methods with its
    /// localized text; an unlisted method makes that lookup throw.
    /// </summary>
    public static readonly ImmutableDictionary<object, string> TimeOfConcentrationMethodDictionary = ImmutableDictionary.CreateRange
        (new[]
         {
             KeyValuePair.Create<object, string>(TimeOfConcentrationCalculationMethod.CalculationMethodTR55, Resources.Resources.CATCHMENT_TIMEOFCONCENTRATIONCALCULATIONMETHOD_CALCULATIONMETHODTR55),
             KeyValuePair.Create<object, string>(TimeOfConcentrationCalculationMethod.CalculationMethodUserDefined, Resources.Resources.CATCHMENT_TIMEOFCONCENTRATIONCALCULATIONMETHOD_CALCULATIONMETHODUSERDEFINED),
             KeyValuePair.Create<object, string>(TimeOfConcentrationCalculationMethod.CalculationMethodKirpich, Resources.Resources.CATCHMENT_TIMEOFCONCENTRATIONCALCULATIONMETHOD_CALCULATIONMETHODKIRPICH),
             KeyValuePair.Create<object, string>(TimeOfConcentrationCalculationMethod.CalculationMethodFAA, Resources.Resources.CATCHMENT_TIMEOFCONCENTRATIONCALCULATIONMETHOD_CALCULATIONMETHODFAA)
         });

    /// <summary>
    /// Looked up by InitialAbstraction() before its switch runs, so a type missing from these two
    /// entries throws KeyNotFoundException rather than reaching the switch's null branch.
    /// </summary>
    public static readonly ImmutableDictionary<object, string> InitialAbstractionTypeDictionary = ImmutableDictionary.CreateRange
        (new[]
         {
             KeyValuePair.Create<object, string>(InitialAbstractionType.Depth, Resources.Resources.CATCHMENT_INITIALABSTRACTIONTYPE_DEPTH),
             KeyValuePair.Create<object, string>(InitialAbstractionType.Fraction, Resources.Resources.CATCHMENT_INITIALABSTRACTIONTYPE_FRACTION)
         });

    /// <summary>
    /// isDynamoOwned is passed unchanged to CivilObject together with the database catchment.
    /// </summary>
    internal Catchment(Autodesk.Civil.DatabaseServices.Catchment catchment, bool isDynamoOwned)
        : base(catchment, isDynamoOwned)
    {
    }

    /// <summary>
    /// Cast with as, so it is null when AcObject is not a catchment; nearly every member below
    /// dereferences it directly.
    /// </summary>
    internal Autodesk.Civil.DatabaseServices.Catchment TheCatchment => AcObject as Autodesk.Civil.DatabaseServices.Catchment;

    /// <summary>
    /// Creates a catchment from boundary points
    /// </summary>
    /// <param name="catchmentGroup">The catchment group to which this belongs</param>
    /// <param name="name">Name of the catchment</param>
    /// <param name="boundaryPoints">The boundary of the catchment</param>
    /// <returns>Created catchment</returns>
    public static Catchment ByPoints(CatchmentGroup catchmentGroup, string name, List<Autodesk.DesignScript.Geometry.Point> boundaryPoints)
    {
        // Arguments are checked in this order: points, then group, then a name that must not be
        // null, empty or whitespace.
        ArgumentNullException.ThrowIfNull(boundaryPoints);
        ArgumentNullException.ThrowIfNull(catchmentGroup);
        ArgumentException.ThrowIfNullOrWhiteSpace(name);
        var doc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(Document.Current.AcDocument.Database);
        string layer = Civil3DUtility.GetDefaultLayerName(SettingsObjectLayerType.Catchment);
        // Uses the catchment style from the drawing's catchment settings, falling back to the
        // first catchment style in the document when no default is set.
        ObjectId styleId = doc.Settings.GetSettings<SettingsCatchment>().Styles.CatchmentStyleId.Value;
        if (styleId == ObjectId.Null)
            styleId = doc.Styles.CatchmentStyles[0];
        // Collects the names of every catchment in the drawing once, before construction, so both
        // delegates below see the same answer.
        List<string> extant = Selection.GetCivilObjectNames(RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Catchment)));
        bool nameIsUsed = extant.Contains(name);
        // The boundary is validated before anything is created, so a bad boundary throws without
        // touching the database.
        var pnts = BoundaryCheck(boundaryPoints);
        // The creation delegate returns null instead of calling Create when the name is already
        // taken, so no second catchment with that name is made; the update delegate reconfigures
        // an object handed to it.
        var catchment = CommonConstruct<Catchment, Autodesk.Civil.DatabaseServices.Catchment>(
            layer,
            Document.Current,
            ctx => nameIsUsed
                ? null
                : ctx.Transaction.GetObject(Autodesk.Civil.DatabaseServices.Catchment.Create(
                        name,
                        styleId,
                        catchmentGroup.InternalObjectId,
                        ObjectId.Null,
                        pnts),
                           OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Catchment,
            (ctx, aGroup, existing) =>
            {
                // A rename onto a name held by another catchment is rejected, while keeping the
                // object's own name passes even though that name is in the list; e.g. an object
                // named "C1" updated with name "C1" does not throw.
                if ((aGroup.Name != name) & nameIsUsed) throw new InvalidExpressionException(string.Format(Resources.Resources.CATCHMENT_BYPOINTS_CATCHMENT_0_ALREADY_EXISTS, name));

                aGroup.Name = name;
                aGroup.StyleId = styleId;
                // MoveCatchment is called only when the current group differs from the requested
                // one.
                if (aGroup.ContainingGroupId != catchmentGroup.InternalObjectId)
                    Autodesk.Civil.DatabaseServices.CatchmentGroup.MoveCatchment(aGroup.ObjectId, catchmentGroup.InternalObjectId);
                aGroup.BoundaryPolyline3d = pnts;
                // RecordGraphicsModified after replacing the boundary makes the drawing redraw the
                // new outline.
                aGroup.RecordGraphicsModified(true);
                return true;
            });
        // Reached when the name was taken and construction produced nothing, turning the null
        // result into the duplicate-name error.
        if (nameIsUsed && catchment is null)
            throw new InvalidExpressionException(string.Format(Resources.Resources.CATCHMENT_BYPOINTS_CATCHMENT_0_ALREADY_EXISTS, name));
        return catchment;
    }

    /// <summary>
    /// Returns the API's planimetric (2D) area.
    /// </summary>
    public double Area => TheCatchment.Area2d;

    public PolyCurve BoundaryCurve2D
    {
        get
        {
            // Converts the 2D boundary vertices, drops points closer than 1e-3 (including a
            // repeated closing vertex), then rebuilds a closed PolyCurve with the closing flag set
            // to true.
            var bdry = TheCatchment.BoundaryPolyline2d;
            List<Autodesk.DesignScript.Geometry.Point> pnts = [];
            foreach (var pt in bdry)
                pnts.Add(pt.ToDyn());
            pnts = Autodesk.DesignScript.Geometry.Point.PruneDuplicates(pnts.ToArray(), 1e-3).ToList();
            return PolyCurve.ByPoints(pnts, true);
        }
    }

    /// <summary>
    /// Sets the boundary of the catchment
    /// </summary>
    /// <param name="boundaryPoints">The new boundary of the catchment</param>
    /// <returns>The catchment</returns>
    public Catchment SetBoundary(List<Autodesk.DesignScript.Geometry.Point> boundaryPoints)
    {
        // Validation runs before UpgradeOpen, so an invalid boundary leaves the catchment
        // unchanged.
        var pnts = BoundaryCheck(boundaryPoints);
        // The wrapped object is normally held read-only; it is upgraded for the write and
        // downgraded afterwards.
        TheCatchment.UpgradeOpen();
        TheCatchment.BoundaryPolyline3d = pnts;
        TheCatchment.RecordGraphicsModified(true);
        TheCatchment.DowngradeOpen();
        return this;
    }

    private static Point3dCollection BoundaryCheck(List<Autodesk.DesignScript.Geometry.Point> boundaryPoints)
    {
        // Needs at least three points. The duplicate test runs on the caller's list at a 1e-3
        // tolerance before the closing point is added, so an input whose last point already
        // repeats the first is rejected as a duplicate.
        ArgumentOutOfRangeException.ThrowIfLessThan(boundaryPoints.Count, 3);
        if (boundaryPoints.Count != Autodesk.DesignScript.Geometry.Point.PruneDuplicates(boundaryPoints.ToArray(), 1e-3).Length)
            throw new InvalidOperationException(Resources.Resources.ALIGNMENT_BYPOINTS_DUPLICATE_POINTS_FOUND);
        // Appends the first point to close the ring; this changes the caller's list in place.
        if (boundaryPoints[0] != boundaryPoints[^1])
            boundaryPoints.Add(boundaryPoints[0]);
        // The closed list is tested as a Dynamo Polygon, and any self-intersection rejects the
        // boundary.
        if (Polygon.ByPoints(boundaryPoints).SelfIntersections().Any())
            throw new InvalidOperationException(Resources.Resources.CATCHMENT_BOUNDARY_SELFINTERSECTING);
        // Converts each Dynamo point to an AutoCAD Point3d for the catchment's 3D boundary.
        Point3dCollection pnts = new();
        foreach (var pnt in boundaryPoints)
            pnts.Add(pnt.ToAc());
        return pnts;
    }

    public int CompositeCurveNumber => TheCatchment.CompositeCurveNumber;

    /// <summary>
    /// Same upgrade, assign, downgrade pattern as the other setters, with no range check on the
    /// value.
    /// </summary>
    public Catchment SetCompositeCurveNumber(int compositeCurveNumber)
    {
        TheCatchment.UpgradeOpen();
        TheCatchment.CompositeCurveNumber = compositeCurveNumber;
        TheCatchment.DowngradeOpen();
        return this;
    }

    /// <summary>
    /// Same conversion as BoundaryCurve2D but from the 3D polyline, so vertex elevations are kept
    /// in the exported curve.
    /// </summary>
    protected override Geometry DoExportGeometry()
    {
        var bdry = TheCatchment.BoundaryPolyline3d;
        List<Autodesk.DesignScript.Geometry.Point> pnts = [];
        foreach (Autodesk.AutoCAD.Geometry.Point3d pt in bdry)
            pnts.Add(pt.ToDyn());
        pnts = Autodesk.DesignScript.Geometry.Point.PruneDuplicates(pnts.ToArray(), 1e-3).ToList();
        return PolyCurve.ByPoints(pnts, true);
    }

    public CatchmentGroup CatchmentGroup
    {
        get
        {
            // Returns null when the catchment is in no group; otherwise it opens the group
            // read-only in a short-lived DocumentContext and wraps it as not Dynamo-owned.
            if (TheCatchment.ContainingGroupId == ObjectId.Null)
                return null;
            using (DocumentContext ctx = new(TheCatchment.Database))
                return new CatchmentGroup(ctx.Transaction.GetObject(TheCatchment.ContainingGroupId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.CatchmentGroup, false);
        }
    }

    /// <summary>
    /// Moves the catchment with the static MoveCatchment call on object ids, so this setter does
    /// not upgrade the wrapped object itself.
    /// </summary>
    public Catchment SetCatchmentGroup(CatchmentGroup catchmentGroup)
    {
        ArgumentNullException.ThrowIfNull(catchmentGroup);
        Autodesk.Civil.DatabaseServices.CatchmentGroup.MoveCatchment(TheCatchment.ObjectId, catchmentGroup.InternalObjectId);
        return this;
    }

    public Autodesk.DesignScript.Geometry.Point DischargePoint => TheCatchment.DischargePoint.ToDyn();
    
    public FlowPath FlowPath
    {
        get
        {
            // A path with zero flow segments is reported as null instead of an empty FlowPath.
            var path = TheCatchment.FlowPath;
            if (path.FlowSegmentCount != 0)
                return new FlowPath(path, this);
            return null;
        }
    }

    /// <summary>
    /// sets flow path and flow path segment flow type and length
    /// </summary>
    /// <param name="pathPoints">first and last are entry points</param>
    /// <param name="segmentLengths">first segment is at start of flow path</param>
    /// <param name="segmentFlowTypes">first segment is at start of flow path</param>
    /// <returns>The catchment</returns>
    public Catchment SetFlowPath(
        List<Autodesk.DesignScript.Geometry.Point> pathPoints,
        [DefaultArgument("[]")]
        double[] segmentLengths = null,
        [DefaultArgument("[]")]
        string[] segmentFlowTypes = null)
    {
        // A flow path needs at least two points, and points within 1e-3 of each other are rejected
        // as duplicates.
        ArgumentOutOfRangeException.ThrowIfLessThan(pathPoints.Count, 2);
        if (pathPoints.Count != Autodesk.DesignScript.Geometry.Point.PruneDuplicates(pathPoints.ToArray(), 1e-3).Length)
            throw new InvalidOperationException(Resources.Resources.ALIGNMENT_BYPOINTS_DUPLICATE_POINTS_FOUND);
        Point3dCollection pnts = new();
        foreach (var pnt in pathPoints)
            pnts.Add(pnt.ToAc());
        // The catchment stays open for write through all the path and segment edits until
        // DowngradeOpen at the end.
        TheCatchment.UpgradeOpen();

        var path = TheCatchment.FlowPath;
        // After the new geometry is set, segmentFlowTypes[0] is applied to the segment at index 0
        // before any splitting.
        path.SetPath(pnts);
        if ((segmentFlowTypes is not null) && (segmentFlowTypes.Length != 0))
        {
            var segment = path.GetFlowSegmentAt(0);
            TR55FlowSegmentType ft = Enum.Parse<TR55FlowSegmentType>(segmentFlowTypes[0], true);
            segment.SetFlowType(ft);
        }

        // Each length is split off in turn against the remaining length. Example: path 100,
        // lengths [30, 50, 40]: 30 < 100 splits (70 left), 50 < 70 splits (20 left), 40 >= 20
        // stops the loop, so later lengths are ignored.
        if ((segmentLengths is not null) && (segmentLengths.Length != 0))
        {
            var flowpathrlen = TheCatchment.FlowPathLength;
            for (int i = 0; i < segmentLengths.Length; i++)
            {
                var seglen = segmentLengths[i];
                if (seglen >= flowpathrlen)
                    break;
                // Segment i temporarily gets the type from segmentFlowTypes[i + 1] for the
                // AddSegment call and then gets its old type back; this is why the type list is
                // offset by one from the length list.
                var segment = path.GetFlowSegmentAt(i);
                var oldType = segment.FlowType;
                var segmentType = oldType;
                if ((segmentFlowTypes is not null) && (segmentFlowTypes.Length > (i + 1)))
                    segmentType = Enum.Parse<TR55FlowSegmentType>(segmentFlowTypes[i + 1], true);
                segment.SetFlowType(segmentType);
                path.AddSegment(i, seglen);
                segment.SetFlowType(oldType);
                flowpathrlen -= seglen;
            }
        }
        TheCatchment.DowngradeOpen();
        return this;
    }

    /// <summary>
    /// Dictionary keys match the MultiReturn names exactly, which is how Dynamo maps them to output
    /// ports; all values are read straight from the catchment.
    /// </summary>
    [NodeCategory("Query")]
    [MultiReturn("Sheet Flow Segments", "Sheet Flow Travel Time", "Shallow Concentrated Flow Segments", "Shallow Concentrated Flow Travel Time", "Channel Flow Segments", "Channel Flow Travel Time", "Hydraulically Most Distant Length")]
    public Dictionary<string, object> FlowSegmentInfo()
        => new()
        {
            { "Sheet Flow Segments", TheCatchment.SheetFlowSegments },
            { "Sheet Flow Travel Time", TheCatchment.SheetFlowTravelTime },
            { "Shallow Concentrated Flow Segments", TheCatchment.ShallowFlowSegments },
            { "Shallow Concentrated Flow Travel Time", TheCatchment.ShallowFlowTravelTime },
            { "Channel Flow Segments", TheCatchment.ChannelFlowSegments },
            { "Channel Flow Travel Time", TheCatchment.ChannelFlowTravelTime },
            { "Hydraulically Most Distant Length", TheCatchment.FlowPathLength }
        };

    /// <summary>
    /// Converts the API's HydrologicallyMostDistantPoint to a Dynamo point.
    /// </summary>
    public Autodesk.DesignScript.Geometry.Point HydraulicallyMostDistantPoint => TheCatchment.HydrologicallyMostDistantPoint.ToDyn();

    [NodeCategory("Query")]
    [MultiReturn("Type", "Type Description", "Value")]
    public Dictionary<string, object> InitialAbstraction()
    {
        // Returns the type name, its description and either the depth or the fraction, depending
        // on which one the type selects.
        var type = TheCatchment.InitialAbstractionType;
        var typeDescr = InitialAbstractionTypeDictionary[TheCatchment.InitialAbstractionType];
        return type switch
            {
                InitialAbstractionType.Depth => new()
                {
                    { "Type", type.ToString() },
                    { "Type Description", typeDescr },
                    { "Value", TheCatchment.InitialAbstractionDepth }
                },
                InitialAbstractionType.Fraction => new()
                {
                    { "Type", type.ToString() },
                    { "Type Description", typeDescr },
                    { "Value", TheCatchment.InitialAbstractionFraction }
                },
                _ => null
            };
    }

        /// <summary>
        /// The type is parsed case-insensitively and assigned first, so the switch reads the new
        /// type and stores value in the matching field. An unknown name makes Enum.Parse throw.
        /// </summary>
        public Catchment SetInitialAbstraction(string type, double value)
    {
        TheCatchment.UpgradeOpen();
        TheCatchment.InitialAbstractionType = Enum.Parse<InitialAbstractionType>(type, true);
        switch (TheCatchment.InitialAbstractionType)
        {
            case InitialAbstractionType.Depth:
                TheCatchment.InitialAbstractionDepth = value;
                break;
            case InitialAbstractionType.Fraction:
                TheCatchment.InitialAbstractionFraction = value;
                break;
            default:
                throw new InvalidOperationException("Invalid initial abstraction type");
        }

        TheCatchment.DowngradeOpen();
        return this;
    }

    public bool IsExclusionary => TheCatchment.Exclusionary;

    public double Perimeter => TheCatchment.Perimeter2d;

    public PipeNetwork ReferencePipeNetwork
    {
        get
        {
            // Returns null when no pipe network is referenced; otherwise it opens the network
            // read-only and wraps it as not Dynamo-owned.
            if (TheCatchment.ReferencePipeNetworkId.IsNull)
                return null;
            using DocumentContext ctx = new(TheCatchment.Database);
            return new PipeNetwork(ctx.Transaction.GetObject(TheCatchment.ReferencePipeNetworkId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network, false);
        }
    }

    public CivilObject ReferenceDischargeObject
    {
        get
        {
            // Resolved through Civil3DUtility, so the wrapper type follows whatever object the id
            // points to.
            if (!TheCatchment.ReferenceDischargeObjectId.IsNull)
                return Civil3DUtility.GetCivilObjectById(TheCatchment.ReferenceDischargeObjectId);
            return null;
        }
    }

    /// <summary>
    /// Passing null stores ObjectId.Null, which clears the discharge reference.
    /// </summary>
    public Catchment SetReferenceDischargeObject(CivilObject? referenceDischargeObject)
    {
        TheCatchment.UpgradeOpen();
        TheCatchment.ReferenceDischargeObjectId = referenceDischargeObject?.InternalObjectId ?? ObjectId.Null;
        TheCatchment.DowngradeOpen();
        return this;
    }

    /// <summary>
    /// The as cast yields null when the resolved object is not a Surface.
    /// </summary>
    public Surface ReferenceSurface => Civil3DUtility.GetCivilObjectById(TheCatchment.ReferenceSurfaceId) as Surface;

    public Catchment SetReferenceSurface(Surface referenceSurface)
    {
        TheCatchment.UpgradeOpen();
        // A null surface stores ObjectId.Null and clears the reference.
        TheCatchment.ReferenceSurfaceId = referenceSurface?.InternalObjectId ?? ObjectId.Null;
        TheCatchment.DowngradeOpen();
        return this;
    }

    public double RunoffCoefficient => TheCatchment.RunoffCoefficient;

    /// <summary>
    /// Stored directly with no range check on the coefficient.
    /// </summary>
    public Catchment SetRunoffCoefficient(double runoffCoefficient)
    {
        TheCatchment.UpgradeOpen();
        TheCatchment.RunoffCoefficient = runoffCoefficient;
        TheCatchment.DowngradeOpen();
        return this;
    }

    /// <summary>
    /// Returns the enum name together with its localized text from RunoffMethodDictionary.
    /// </summary>
    [NodeCategory("Query")]
    [MultiReturn("Runoff Method", "Description")]
    public Dictionary<string, string> RunoffMethod() 
        => new()
        {
            { "Runoff Method", TheCatchment.RunoffMethod.ToString() },
            { "Description", RunoffMethodDictionary[TheCatchment.RunoffMethod] }
        };

    /// <summary>
    /// Case-insensitive parse, so "rational" and "Rational" select the same method.
    /// </summary>
    public Catchment SetRunoffMethod(string runoffMethod)
    {
        TheCatchment.UpgradeOpen();
        TheCatchment.RunoffMethod = Enum.Parse<Autodesk.Civil.DatabaseServices.RunoffMethod>(runoffMethod,true);
        TheCatchment.DowngradeOpen();
        return this;
    }

    public int ShapeFactor => TheCatchment.ShapeFactor;

    /// <summary>
    /// Upgrade, assign, downgrade, with no validation of the factor.
    /// </summary>
    public Catchment SetShapeFactor(int shapeFactor)
    {
        TheCatchment.UpgradeOpen();
        TheCatchment.ShapeFactor = shapeFactor;
        TheCatchment.DowngradeOpen();
        return this;
    }

    /// <summary>
    /// Returns the hydrograph shape name together with its text from ShapeTypeDictionary.
    /// </summary>
    [NodeCategory("Query")]
    [MultiReturn("Shape Type", "Description")]
    public Dictionary<string, string> ShapeType()
        => new()
        {
            { "Shape Type", TheCatchment.ShapeType.ToString() },
            { "Description", ShapeTypeDictionary[TheCatchment.ShapeType] }
        };

    /// <summary>
    /// The shape name is parsed case-insensitively against HydrographShapeType.
    /// </summary>
    public Catchment SetShapeType(string shapeType)
    {
        TheCatchment.UpgradeOpen();
        TheCatchment.ShapeType = Enum.Parse<HydrographShapeType>(shapeType, true );
        TheCatchment.DowngradeOpen();
        return this;
    }

    public double TimeOfConcentration => TheCatchment.TimeOfConcentration;

    /// <summary>
    /// Writes the time directly; the getter above returns the value the catchment reports.
    /// </summary>
    public Catchment SetTimeOfConcentration(double timeOfConcentration)
    {
        TheCatchment.UpgradeOpen();
        TheCatchment.TimeOfConcentration = timeOfConcentration;
        TheCatchment.DowngradeOpen();
        return this;
    }

    /// <summary>
    /// Pairs the calculation method's name with its description from
    /// TimeOfConcentrationMethodDictionary.
    /// </summary>
    [NodeCategory("Query")]
    [MultiReturn("Method", "Description")]
    public Dictionary<string, string> TimeOfConcentrationMethod()
        => new()
        {
            { "Method", TheCatchment.TimeOfConcentrationCalculationMethod.ToString() },
            { "Description", TimeOfConcentrationMethodDictionary[TheCatchment.TimeOfConcentrationCalculationMethod] }
        };

    /// <summary>
    /// The method name is parsed case-insensitively against TimeOfConcentrationCalculationMethod.
    /// </summary>
    public Catchment SetTimeOfConcentrationMethod(string method)
    {
        TheCatchment.UpgradeOpen();
        TheCatchment.TimeOfConcentrationCalculationMethod = Enum.Parse<TimeOfConcentrationCalculationMethod>(method,true);
        TheCatchment.DowngradeOpen();
        return this;
    }

    /// <summary>
    /// toString
    /// </summary>
    /// <returns>Text describing the catchment</returns>
    public override string ToString() => $"Catchment(Name = {TheCatchment.Name})";

    /// <summary>
    /// Marked obsolete in favor of ReferenceDischargeObject; returns null when unset, otherwise
    /// opens the structure read-only.
    /// </summary>
    [AcNodeObsolete("DEPRECATE_LEVEL_2_SINGLE", typeof(Resources.Resources), "Catchment.ReferenceDischargeObject")]
    public Structure ReferencePipeNetworkStructure
    {
        get
        {
            if (TheCatchment.ReferencePipeNetworkStructureId.IsNull)
                return null;
            using DocumentContext ctx = new(TheCatchment.Database);
            return new Structure(ctx.Transaction.GetObject(TheCatchment.ReferencePipeNetworkStructureId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Structure, false);
        }
    }
    /// <summary>
    /// Obsolete counterpart of SetReferenceDischargeObject; null clears the structure reference.
    /// </summary>
    [AcNodeObsolete("DEPRECATE_LEVEL_2_SINGLE", typeof(Resources.Resources), "Catchment.SetReferenceDischargeObject")]
    public Catchment SetReferencePipeNetworkStructure(Structure referenceStructure)
    {
        TheCatchment.UpgradeOpen();
        TheCatchment.ReferencePipeNetworkStructureId = referenceStructure?.InternalObjectId ?? ObjectId.Null;
        TheCatchment.DowngradeOpen();
        return this;
    }
}
