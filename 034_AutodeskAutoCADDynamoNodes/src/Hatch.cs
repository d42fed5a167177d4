using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.Geometry;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using System.Linq;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// A Hatch element in AutoCAD.
    /// </summary>
    [RegisterForTrace]
    public class Hatch : Object
    {
        internal Autodesk.AutoCAD.DatabaseServices.Hatch TheHatch => AcObject as Autodesk.AutoCAD.DatabaseServices.Hatch;

        internal Hatch(Autodesk.AutoCAD.DatabaseServices.Hatch acHatch, bool isDynamoOwned) : base(acHatch, isDynamoOwned) { }

        #region Public Constructors

        /// <summary>
        /// Create a new Hatch with the specified boundary curve.
        /// </summary>
        /// <param name="boundaryCurve">The Boundary Curve for Hatch.</param>
        /// <param name="patternName">The Hatch Pattern Name.</param>
        /// <param name="patternAngle">The Pattern Angle in degrees.</param>
        /// <param name="patternScale">The Pattern Scale.</param>
        /// <param name="layerName">The Layer Name to place the object.</param>
        /// <param name="block">The Block record space to place the object.</param>
        public static Hatch ByCurve(Autodesk.DesignScript.Geometry.Curve boundaryCurve,
                                    string patternName = "SOLID",
                                    double patternAngle = 0,
                                    double patternScale = 1.0,
                                    string layerName = "",
                                    [DefaultArgument("null")] Block block = null)
        {
            ArgumentNullException.ThrowIfNull(boundaryCurve, nameof(boundaryCurve));
            ArgumentException.ThrowIfNullOrEmpty(patternName, nameof(patternName));
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(patternScale, 0, nameof(patternScale));

            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            // Pattern name in AutoCAD is uppercase
            patternName = patternName.ToUpper();

            // The name is only rejected when a pattern file was found and does not list it. If no
            // pattern file is found, every name passes.
            if (!CheckPatternName(patternName))
            {
                throw new InvalidOperationException(
                    string.Format(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.HATCH_CHECKPATTERNNAME_PREDEFINED_PATTERN_0_NOT_FOUND, patternName));
            }

            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            // Only curves whose normal is exactly parallel to world Z are accepted. Any other
            // orientation falls through and reaches the non-planar exception.
            if ((boundaryCurve.Normal.ToAc().Equals(Vector3d.ZAxis) ||
                 boundaryCurve.Normal.ToAc().Equals(-Vector3d.ZAxis)))
            {
                var isPlanar = boundaryCurve.IsPlanar;

                if (isPlanar)
                {
                    return CommonConstruct<Hatch, Autodesk.AutoCAD.DatabaseServices.Hatch>(
                        layerName,
                        block,
                        (ctx) => new Autodesk.AutoCAD.DatabaseServices.Hatch(),
                        (ctx, hatch, existing) =>
                        {
                            hatch.PatternScale = patternScale;
                            hatch.PatternAngle = patternAngle.ToRad();
                            hatch.SetHatchPattern(HatchPatternType.PreDefined, patternName);
                            // Any loops left on the entity are cleared before the boundary is
                            // appended, so only the new boundary remains.
                            for (int i = 0; i < hatch.NumberOfLoops; i++)
                            {
                                hatch.RemoveLoopAt(i);
                            }
                            switch (boundaryCurve)
                            {
                                case Autodesk.DesignScript.Geometry.Circle circle:
                                    var circleLoop = new Curve2dCollection();
                                    circleLoop.Add(
                                        new CircularArc2d(circle.CenterPoint.ToAc2d(), circle.Radius));
                                    var circleEdgeTypes = new IntegerCollection();
                                    // The edge type code here must match the curve added to the
                                    // loop. Circle and ellipse loops each hold a single closed
                                    // arc.
                                    circleEdgeTypes.Add((int)HatchEdgeType.CircularArc);
                                    hatch.AppendLoop(HatchLoopTypes.External, circleLoop, circleEdgeTypes);
                                    break;

                                case Autodesk.DesignScript.Geometry.Ellipse ellipse:
                                    var ellipseLoop = new Curve2dCollection();
                                    ellipseLoop.Add(new EllipticalArc2d(ellipse.CenterPoint.ToAc2d(),
                                                                        ellipse.MajorAxis.ToAc2d(),
                                                                        ellipse.MinorAxis.ToAc2d(),
                                                                        ellipse.MajorAxis.Length,
                                                                        ellipse.MinorAxis.Length));
                                    var ellipseEdgeTypes = new IntegerCollection();
                                    ellipseEdgeTypes.Add((int)HatchEdgeType.EllipticalArc);
                                    hatch.AppendLoop(HatchLoopTypes.External, ellipseLoop, ellipseEdgeTypes);
                                    break;

                                default:
                                    var (points, bulges) = CurveToPointsAndBulges(boundaryCurve);

                                    Point2dCollection point2DCollection = new Point2dCollection();
                                    foreach (Point3d acPt in points)
                                    {
                                        point2DCollection.Add(new Point2d(acPt.X, acPt.Y));
                                    }

                                    // The vertices are projected onto XY by dropping Z. That is
                                    // only correct because the normal was checked to be along the
                                    // Z axis.
                                    hatch.AppendLoop(HatchLoopTypes.External | HatchLoopTypes.Polyline | HatchLoopTypes.Outermost,
                                                     point2DCollection,
                                                     bulges);
                                    break;
                            }

                            // The hatch is evaluated after the loops, scale and angle are set.
                            // Without this step the fill would not be built from the new boundary.
                            hatch.EvaluateHatch(true);

                            hatch.Draw();
                            return true;
                        });
                }
            }

            // This is reached both for non-planar curves and for curves that are not in the XY
            // plane.
            throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_CURVE_NON_PLANAR);
        }
        #endregion

        #region Internal Static Helpers

        /// <summary>
        /// Converts a Curve to a collection of Points and bulges for AutoCAD Hatch.
        /// </summary>
        /// <param name="curve">The Curve to convert.</param>
        /// <returns>A tuple containing Point3dCollection and bulges DoubleCollection.</returns>
        internal static (Point3dCollection points, Autodesk.AutoCAD.Geometry.DoubleCollection bulges) CurveToPointsAndBulges(Autodesk.DesignScript.Geometry.Curve curve)
        {
            Point3dCollection collection = new Point3dCollection();
            var bulges = new Autodesk.AutoCAD.Geometry.DoubleCollection();

            List<Autodesk.DesignScript.Geometry.Curve> curves = [];

            if (curve is Autodesk.DesignScript.Geometry.PolyCurve polyCurve)
            {
                foreach (Autodesk.DesignScript.Geometry.Curve subCurve in polyCurve.Curves())
                {
                    switch (subCurve)
                    {
                        case Autodesk.DesignScript.Geometry.Line l:
                            curves.Add(l);
                            break;
                        case Autodesk.DesignScript.Geometry.Arc a:
                            curves.Add(a);
                            break;
                        default:
                            curves.AddRange(subCurve.ApproximateWithArcAndLineSegments().ToList());
                            break;
                    }
                }
            }

            else
            {
                curves.AddRange(curve.ApproximateWithArcAndLineSegments().ToList());
            }

            foreach (Autodesk.DesignScript.Geometry.Curve crv in curves)
            {
                collection.Add(crv.StartPoint.ToAc());
                if (crv is Autodesk.DesignScript.Geometry.Arc arc)
                {
                    // A bulge is the tangent of a quarter of the included angle, so a 180 degree
                    // arc gives tan(45°) = 1. Multiplying by the normal's Z sign makes arcs drawn
                    // clockwise in plan get a negative bulge.
                    bulges.Add(Math.Tan(0.25 * arc.SweepAngle.ToRad()) * arc.Normal.Z);
                }
                else
                {
                    bulges.Add(0.0); // No bulge for straight segments
                }
            }

            // Each segment contributed only its start point, so the last end point is appended
            // here to close the vertex list. This also keeps one bulge per vertex. An empty curve
            // list would make Last throw.
            collection.Add(curves.Last().EndPoint.ToAc());
            bulges.Add(0.0); // No bulge for the last point

            return (collection, bulges);
        }


        #endregion

        #region Public Properties

        /// <summary>
        /// The Boundary Curves for this Hatch.
        /// </summary>
        public IList<Autodesk.DesignScript.Geometry.Curve> BoundaryCurves
        {
            get
            {
                var loopCount = TheHatch.NumberOfLoops;
                var curvesList = new List<Autodesk.DesignScript.Geometry.Curve>();
                for (int h = 0; h < loopCount; h++)
                {
                    var list = new List<Autodesk.DesignScript.Geometry.Curve>();
                    HatchLoop hatchLoop = TheHatch.GetLoopAt(h);

                    // Check if the loop is a polyline loop
                    if (TheHatch.LoopTypeAt(h).HasFlag(HatchLoopTypes.Polyline))
                    {   // Get the polyline
                        BulgeVertexCollection bulgeVertexCollection = TheHatch.GetLoopAt(h).Polyline;
                        int vertexCount = ((CollectionBase)bulgeVertexCollection).Count;

                        // Iterate over the polyline vertices
                        List<Autodesk.DesignScript.Geometry.Curve> polylineCurves = new List<Autodesk.DesignScript.Geometry.Curve>();
                        // Each segment runs to the vertex after it, wrapping to the first vertex.
                        // If the first vertex is repeated at the end, the closing segment is skipped.
                        int segmentCount = vertexCount < 2 || bulgeVertexCollection[0].Vertex.IsEqualTo(bulgeVertexCollection[vertexCount - 1].Vertex) ? vertexCount - 1 : vertexCount;
                        for (int b = 0; b < segmentCount; b++)
                        {
                            BulgeVertex currentVertex = bulgeVertexCollection[b];
                            double bulge = currentVertex.Bulge;

                            if (bulge == 0)
                            {
                                // If bulge is 0, it's a straight line
                                var start = currentVertex.Vertex.ToDyn();
                                var end = bulgeVertexCollection[(b + 1) % vertexCount].Vertex.ToDyn();
                                var line = Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(start, end);
                                // Straight segments are wrapped in a one-curve PolyCurve, while
                                // arcs are added as they are. The join below accepts both kinds.
                                polylineCurves.Add(PolyCurve.ByJoinedCurves([line]));
                            }
                            else
                            {
                                // If bulge is not 0, it's an arc
                                var start = currentVertex.Vertex.ToDyn().ToAc2d();
                                var end = bulgeVertexCollection[(b + 1) % vertexCount].Vertex.ToDyn().ToAc2d();

                                // Build the arc from the end points and the bulge
                                var arc = new CircularArc2d(start, end, bulge, false).ToArc();

                                polylineCurves.Add(arc);
                            }
                        }

                        var polyCurve = PolyCurve.ByJoinedCurves(polylineCurves);
                        list.Add(polyCurve);
                    }
                    else
                    {   // If not a polyline loop, iterate through the individual curves
                        Curve2dCollection curve2DCollection = hatchLoop.Curves;

                        List<Autodesk.DesignScript.Geometry.Curve> nonPolyLineCurves = new List<Autodesk.DesignScript.Geometry.Curve>();

                        foreach (object obj in curve2DCollection)
                        {
                            switch (obj)
                            {
                                case Line2d _:
                                    var line2d = (Line2d)obj;

                                    var line = Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(line2d.StartPoint.ToDyn(),
                                                                                                line2d.EndPoint.ToDyn());

                                    nonPolyLineCurves.Add(line);
                                    break;

                                case LineSegment2d _:
                                    var lineSegment2d = (LineSegment2d)obj;

                                    var lineSegment = Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(lineSegment2d.StartPoint.ToDyn(),
                                                                                                               lineSegment2d.EndPoint.ToDyn());
                                    nonPolyLineCurves.Add(lineSegment);
                                    break;

                                case CircularArc2d _:
                                    var arc2d = (CircularArc2d)obj;

                                    Autodesk.DesignScript.Geometry.Arc arc;
                                    // A closed arc cannot be given as start and end points, so it
                                    // becomes a circle.
                                    if (arc2d.IsClosed())
                                    {
                                        var circle = Autodesk.DesignScript.Geometry.Circle.ByCenterPointRadius(arc2d.Center.ToDyn(),
                                                                                                               arc2d.Radius);
                                        nonPolyLineCurves.Add(circle);
                                    }
                                    else
                                    {
                                        // Clockwise arcs are rebuilt with start and end swapped,
                                        // so the resulting Dynamo arc runs counter-clockwise over
                                        // the same span.
                                        arc = arc2d.IsClockWise
                                                ? Autodesk.DesignScript.Geometry.Arc.ByCenterPointStartPointEndPoint(arc2d.Center.ToDyn(),
                                                                                                                     arc2d.EndPoint.ToDyn(),
                                                                                                                     arc2d.StartPoint.ToDyn())
                                                : Autodesk.DesignScript.Geometry.Arc.ByCenterPointStartPointEndPoint(arc2d.Center.ToDyn(),
                                                                                                                     arc2d.StartPoint.ToDyn(),
                                                                                                                     arc2d.EndPoint.ToDyn());
                                        nonPolyLineCurves.Add(arc);
                                    }

                                    break;

                                // Elliptical arcs and splines in the loop are skipped, so those
                                // boundary pieces are missing from the result.
                                default:
                                    break;
                            }
                        }
                        list.AddRange(nonPolyLineCurves);
                    }
                    curvesList.AddRange(list);
                }
                return curvesList;
            }
        }
                                

        /// <summary>
        /// Computes the area of the Hatch.
        /// </summary>
        public double Area
        {
            get
            {
                try
                {
                    // Reading the area can throw, for example on an unevaluated boundary. That
                    // case yields NaN with a warning instead of failing the graph.
                    return TheHatch.Area;
                }
                catch
                {
                    LogWarningMessageEvents.OnLogWarningMessage(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_AREA_CANNOT_BE_CALCULATED);
                    return Double.NaN;
                }
            }
        }

        /// <summary>
        /// The center Z value, in the WCS of the Hatch.
        /// </summary>
        public double Elevation => TheHatch.Elevation;

        /// <summary>
        /// Set the Hatch Center Z Value.
        /// </summary>
        public Hatch SetElevation(double elevation)
        {
            // Each setter opens the entity for write and downgrades it afterwards, so it is left
            // open for read as it was found.
            TheHatch.UpgradeOpen();
            TheHatch.Elevation = elevation;
            TheHatch.RecordGraphicsModified(true);
            TheHatch.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The 2D origin for the hatch pattern.
        /// </summary>
        public Autodesk.DesignScript.Geometry.Point PatternOrigin => PointExtensions.ToDyn(TheHatch.Origin);

        /// <summary>
        /// The Rotation angle of the pattern fill.
        /// </summary>
        public double PatternAngle => AngleExtensions.ToDeg(TheHatch.PatternAngle);

        /// <summary>
        /// Set the Rotation angle of the pattern fill.
        /// </summary>
        public Hatch SetPatternAngle(double patternAngle)
        {
            TheHatch.UpgradeOpen();
            TheHatch.PatternAngle = patternAngle.ToRad();
            TheHatch.RecordGraphicsModified(true);
            TheHatch.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The option that doubles the density of the pattern lines
        /// by adding a second set at 90 degrees to the first.
        /// </summary>
        public bool IsPatternDouble => TheHatch.PatternDouble;

        /// <summary>
        /// Set the option that doubles the density of the pattern lines
        /// by adding a second set at 90 degrees to the first.
        /// </summary>
        public Hatch SetPatternDouble(bool patternDouble)
        {
            TheHatch.UpgradeOpen();
            TheHatch.PatternDouble = patternDouble;
            TheHatch.DowngradeOpen();
            // Setting the angle to its own value forces the display to redraw, because this setter
            // does not record graphics changes itself.
            SetPatternAngle(PatternAngle);    //hack to force regen.
            return this;
        }

        /// <summary>
        /// The Pattern Name.
        /// </summary>
        public string Pattern => TheHatch.PatternName;

        /// <summary>
        /// Pattern Scale.
        /// </summary>
        public double PatternScale => TheHatch.PatternScale;

        /// <summary>
        /// Set the Pattern Scale.
        /// </summary>
        public Hatch SetPatternScale(double patternScale)
        {
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(patternScale, 0, nameof(patternScale));
            TheHatch.UpgradeOpen();
            TheHatch.PatternScale = patternScale;
            TheHatch.DowngradeOpen();
            SetPatternAngle(PatternAngle);    //hack to force regen.
            return this;
        }

        /// <summary>
        /// The space between user-defined pattern lines.
        /// </summary>
        public double PatternSpacing => TheHatch.PatternSpace;

        /// <summary>
        /// Set the space between user-defined pattern lines.
        /// </summary>
        public Hatch SetPatternSpacing(double patternSpacing)
        {
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(patternSpacing, 0, nameof(patternSpacing));
            TheHatch.UpgradeOpen();
            TheHatch.PatternSpace = patternSpacing;
            TheHatch.DowngradeOpen();
            SetPatternAngle(PatternAngle);    //hack to force regen.
            return this;
        }

        /// <summary>
        /// The background color of the hatch.
        /// </summary>
        public object BackgroundColor => ObjectTools.GetColor(TheHatch.BackgroundColor);

        /// <summary>
        /// Check if the hatch is associative.
        /// </summary>
        public bool IsAssociative => TheHatch.Associative;

        /// <summary>
        /// The Hatch Pattern Type.
        /// </summary>
        public string PatternType => TheHatch.PatternType.ToString();

        #endregion

        #region Public Property Setters

        /// <summary>
        /// Set the hatch to be associative.
        /// </summary>
        public Hatch SetAssociative(bool associative)
        {
            TheHatch.UpgradeOpen();
            TheHatch.Associative = associative;
            TheHatch.RecordGraphicsModified(true);
            TheHatch.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Set the background color of the hatch.
        /// </summary>
        public Hatch SetBackgroundColor(object color)
        {
            ArgumentNullException.ThrowIfNull(color, nameof(color));

            TheHatch.UpgradeOpen();
            TheHatch.BackgroundColor = ObjectTools.SetColor(color);
            TheHatch.RecordGraphicsModified(true);
            TheHatch.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Set the 2D origin for the hatch pattern.
        /// </summary>
        public Hatch SetPatternOrigin(Autodesk.DesignScript.Geometry.Point patternOrigin)
        {
            ArgumentNullException.ThrowIfNull(patternOrigin, nameof(patternOrigin));

            TheHatch.UpgradeOpen();
            TheHatch.Origin = patternOrigin.ToAc2d();
            TheHatch.DowngradeOpen();
            SetPatternAngle(PatternAngle);    //hack to force regen.
            return this;
        }

        /// <summary>
        /// Set the Hatch Pattern.
        /// </summary>
        public Hatch SetPattern(string patternName)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(patternName, nameof(patternName));

            // Unlike ByCurve, the name is not checked against the pattern file here.
            patternName = patternName.ToUpper();

            TheHatch.UpgradeOpen();
            TheHatch.SetHatchPattern(HatchPatternType.PreDefined, patternName);
            TheHatch.EvaluateHatch(true);
            TheHatch.RecordGraphicsModified(true);
            TheHatch.DowngradeOpen();
            // This needs an active document, otherwise MdiActiveDocument is null and the call
            // throws.
            Application.DocumentManager.MdiActiveDocument.Editor.UpdateScreen();
            return this;
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// This checkPatternName method will determine if a given pattern name is
        /// has a definition loaded currently.
        /// </summary>
        /// <param name="patternName">The pattern name of the definition to check.</param>
        /// <returns>True if no pattern definition is found or the pattern name is in the list of predefined pattern definitions.</returns>
        private static bool CheckPatternName(string patternName)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(patternName, nameof(patternName));

            // An empty list means no pattern file was found, and then every name is allowed.
            if (GetPredefinedPatterns().Count == 0 || GetPredefinedPatterns().Contains(patternName))
            {
                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// GetPredefinedPatterns looks through the support folders for the pattern file that
        /// AutoCAD uses for its hatch patterns and reads the pattern names defined in it.
        /// </summary>
        /// <returns>Return a list of predefined pattern names that we can use.</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static IList<string> GetPredefinedPatterns()
        {
            // The support path may hold more than one folder
            var systemPatFile = Application.GetSystemVariable("ACADPREFIX").ToString();
            var patFileName = "";

            // The pattern file is chosen from the linear units setting
            object lunits = Application.GetSystemVariable("LUNITS");

            if (lunits is short varValue1)
            {
                // LUNITS values of 2 or less select acad.pat, and larger values select
                // acadiso.pat. If LUNITS is not a short, the file name stays empty and no file
                // will match.
                patFileName = (varValue1 <= 2) ? "acad.pat" : "acadiso.pat";
            }

            // We can split the multiple file paths up by the ';' separator
            foreach (string filePath in systemPatFile.Split(';'))
            {
                // We only want to get the pattern header lines in our *.pat file
                if (File.Exists(Path.Combine(filePath, patFileName)))
                {
                    // Pattern headers start with an asterisk. The name is the text before the
                    // first comma. Duplicate names are removed.
                    return File.ReadAllLines(Path.Combine(filePath, patFileName))
                                                       .Where(x => x.StartsWith("*", StringComparison.Ordinal))
                                                       .Select(x => x[1..])
                                                       .ToList()
                                                       .Select(pattern => pattern.IndexOf(',') >= 0 ? pattern[..pattern.IndexOf(',')] : pattern)
                                                       .Distinct()
                                                       .ToList();
                }
            }

            // An empty result means no pattern file was found on any ACADPREFIX folder.
            return [];
       }

        #endregion

        #region IGraphicItem implementation

        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
        {
            // The hatch has no preview geometry of its own; BoundaryCurves must be used instead.
            throw new NotImplementedException(string.Format(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_USE_NODE_INSTEAD, "Hatch.Geometry", "Hatch.BoundaryCurves"));
        }

        #endregion

        #region Object overrides

        /// <summary>
        /// Construct a string representation of an Hatch.
        /// </summary>
        public override string ToString()
        {
            return $"Hatch(Layer = {TheHatch.Layer}, Pattern = {TheHatch.PatternName})";
        }

        #endregion
    }
}
