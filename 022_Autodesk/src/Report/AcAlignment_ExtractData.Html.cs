/*
 * Writes a station-window geometry report for one Civil 3D alignment. It finds the .NET alignment
 * that matches the COM alignment's handle inside a transaction, then walks its entities from
 * FirstEntity through EntityAfter links until LastEntity. Each element that IsInRange accepts is
 * printed by type: single arcs with BC, centre, PI and curve data, lines, and multi-part curve
 * groups printed sub-element by sub-element through the Write*_Html helpers. Local flags carry
 * state from one iteration to the next: the previous exit bearing, the turn direction of the last
 * arc, and whether an opening point has been printed yet. After the loop it prints a closing
 * point, the total length and, for a closed alignment, its enclosed area.
 */
using System;
using System.Windows.Forms;
using Autodesk.AECC.Interop.Land;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Microsoft.VisualBasic.CompilerServices;
using Report.My.Resources;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

using va = Autodesk.AutoCAD.ApplicationServices;
using vb = Autodesk.AutoCAD.EditorInput;
using vc = Autodesk.AutoCAD.DatabaseServices;
using vd = Autodesk.AutoCAD.Geometry;
using ve = Autodesk.Civil.DatabaseServices;
using vf = Autodesk.AECC.Interop.Land;
namespace Report
{
    internal partial class AcAlignment_ExtractData
    {
        /// <summary>
        /// Returns true when the report section was written, and false when any exception escapes
        /// the inner handlers; lines already rendered to rw before a failure stay in the writer.
        /// dStaStart and dStaEnd set the window given to the range checker. dStaStart is also
        /// compared with the rounded starting station to decide whether the alignment's own start
        /// point opens the list, and dStaEnd with the rounded ending station to decide how the list
        /// is closed.
        /// </summary>
        public static bool ExtractData_Html(AeccAlignment oAlign, double dStaStart, double dStaEnd, ReportWriter rw)
        {
            // Exit bearing of the last printed element, as returned by GetElementDirection or
            // GetDirection. The next single arc compares its start direction with this value to
            // find a non-tangent joint, so it must be updated by every element that can come
            // before an arc.
            double dBearing = 0.0;
            bool rtn;
            // A second instance of this class is used only as the range filter: SetStaRange stores
            // the window once, and every element or sub-element below is printed only if IsInRange
            // accepts it.
            var gBreaks = new AcAlignment_ExtractData
                ();
            gBreaks.SetStaRange(dStaStart, dStaEnd);
            try
            {
                // Angle unit and precision from the drawing's ambient settings are used when the
                // curve Delta is formatted; values read here are fixed for the whole report, so a
                // settings change during the run has no effect.
                int AngleUnitPrecision = Conversions.ToInteger(ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Precision.Value);
                var AngleUnitType = (AeccAngleUnitType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Unit.Value;
                int AngleRounding = Conversions.ToInteger(ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Rounding.Value);
                int AngleFormat = Conversions.ToInteger(ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Format.Value);
                int AngleSign = Conversions.ToInteger(ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Sign.Value);
                // Number of decimals used to round the alignment's start and end stations before
                // they are compared with the window. Example: with precision 2, a starting station
                // of 0.004 rounds to 0.00 and matches a window that starts at 0.0, so the start
                // point is printed.
                int StationPrecision = Conversions.ToInteger(ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Precision.Value);
                // Handle lookup and the transaction both use the active document's database, so
                // oAlign must come from the drawing that is active when the report runs.
                Document ThisDrawing = Application.DocumentManager.MdiActiveDocument;
                var ThisDrawingEditor = ThisDrawing.Editor;
                // The transaction is started here and disposed by the using block below. The
                // Commit near the end is what keeps the polyline erase, because disposing an
                // AutoCAD transaction that was not committed aborts it.
                var diction = ThisDrawing.Database.TransactionManager.StartTransaction();
                // The COM handle is a hexadecimal string. Parsing it in base 16 gives the numeric
                // handle, for example "2A3" becomes 675, and GetObjectId turns that into the
                // ObjectId of the same alignment in the .NET API.
                long id = Convert.ToInt64(oAlign.Handle, 16);
                var Handle = new Handle(id);
                // The first argument asks GetObjectId not to create an id when the handle is not
                // found in this database.
                ObjectId ObjId = ThisDrawing.Database.GetObjectId(false, Handle, 0);
                // bStartCurve and bClockwise record whether the previous printed element was a
                // single arc and which way it turned, so the next single arc can be labelled
                // compound or reversing.
                bool bStartCurve = false;
                bool bClockwise = false;
                // dCurveEndBearing is the exit direction of the last printed single arc; a
                // following line compares its start with it. dCurveBrgAhead holds the current
                // arc's entry direction for the Direction Back line.
                double dCurveEndBearing = 0.0;
                double dCurveBrgAhead = 0.0;
                using (diction)
                {
                    // The direct cast throws if the handle belongs to an object that is not an
                    // alignment. The outer handler catches that and the method returns false.
                    var oAutoCADAlign = (Alignment)diction.GetObject(ObjId, OpenMode.ForRead);
                    if (oAutoCADAlign is not null)
                    {
                        // Entities are reached by id: FirstEntity starts the walk and each
                        // entity's EntityAfter gives the next one, so the report follows the chain
                        // of links.
                        var oEntityCollection = oAutoCADAlign.Entities;
                        AlignmentEntity oEntity = oEntityCollection.EntityAtId(oEntityCollection.FirstEntity);
                        // A blank line and the Begin label with the COM alignment's name open this
                        // alignment's section in the report.
                        rw.RenderLine("");
                        rw.RenderLine(ProjectResources.Str_Begin + " " + oAlign.Name);
                        // The start coordinate is printed here only when the window begins exactly
                        // at the rounded starting station. Otherwise only a curve group can print
                        // an opening coordinate later, through oBrng2.
                        if (Math.Round(oAlign.StartingStation, StationPrecision) == dStaStart)
                        {
                            // An offset of 0.0 places the point on the alignment itself. The
                            // report lists northing (Y) before easting (X), followed by the
                            // station text including any station equations.
                            oAlign.PointLocation(oAlign.StartingStation, 0.0, out double dX, out double dY);
                            rw.RenderLine("  N " + FormatCoordinate(dY, "") + "  E " + FormatCoordinate(dX, "") + "               " + oAlign.GetStationStringWithEquations(oAlign.StartingStation));
                            rw.RenderLine("");
                        }
                        // bFirst skips the tangency check for the first printed line or arc,
                        // because there is no earlier bearing to compare with. Curve groups do not
                        // clear it, so a single element printed after a group is still treated as
                        // first if no single element came before.
                        bool bFirst = true;
                        // Radial bearing text at the end of the last single arc. It is held so
                        // that a following line that does not leave the arc tangentially can print
                        // it without computing it again.
                        string sBrgAheadBear = "";
                        bool bLastElement = false;
                        // lElement is incremented for every entity visited, including ones outside
                        // the window or of types not handled below. The number in each label is
                        // therefore the element's position in the chain, not a count of printed
                        // elements; with the window covering only the third entity, its label
                        // reads (3).
                        short lElement = 1;
                        bool bEndTrim = false;
                        // oBrng2 is a boxed flag that stays true until something is printed.
                        // Single arcs and lines only clear it. Each curve-group sub-element that
                        // finds it still true first prints its own start point as the opening
                        // coordinate, then clears it.
                        var oBrng2 = (object)true;
                        // sHoldStation and dTrimPtStation take the text and ref value from
                        // LastAlignmentPoint for each printed curve-group sub-element, while
                        // dLastAlignPt takes the value for each printed single arc or line.
                        // Comparing dTrimPtStation with dLastAlignPt after the loop shows which
                        // kind of element was printed last.
                        string sHoldStation = "";
                        double dLastAlignPt = 0.0;
                        double dTrimPtStation = 0.0;
                        // When the window starts after the alignment start, or the alignment ends
                        // after the window end, the closing point comes from the last printed
                        // sub-element rather than from the alignment end.
                        if (Math.Round(oAlign.StartingStation, StationPrecision) < dStaStart | Math.Round(oAlign.EndingStation, StationPrecision) > dStaEnd)
                            bEndTrim = true;
                        // The do-while processes the first entity before any test, so the body
                        // runs at least once. The loop ends after the entity whose id equals
                        // LastEntity has been handled.
                        do
                        {
                            // Dispatch is by runtime type, and each branch checks the window with
                            // IsInRange before printing. An entity of a type not listed in this
                            // chain prints nothing but still uses up an element number.
                            if (oEntity is AlignmentArc)
                            {
                                // IsInRange accepts or rejects the whole arc. Everything printed
                                // below uses the arc's full geometry, including BC, EC, length and
                                // delta, not a part cut at the window edge.
                                if (gBreaks.IsInRange(oEntity))
                                {
                                    // Printing a single arc counts as the first printed element,
                                    // so later curve groups no longer print an opening coordinate.
                                    oBrng2 = (object)false;
                                    var ArcAlignEntity = (AlignmentArc)oEntity;
                                    // bStartCurve is set only by a printed single arc and cleared
                                    // by a printed line or SCS spiral out. This label compares the
                                    // current arc's turn with the previous arc's: the same
                                    // direction gives Compound Curve, the opposite gives Reversing
                                    // Curve.
                                    if (bStartCurve)
                                    {
                                        if (ArcAlignEntity.Clockwise == bClockwise)
                                            rw.RenderLine("  Compound Curve");
                                        else
                                            rw.RenderLine("  Reversing Curve");
                                        rw.RenderLine("");
                                    }

                                    // For each arc after the first printed element, its start
                                    // direction is compared with the previous exit bearing in
                                    // decimal degrees rounded to six places. A mismatch means the
                                    // arc does not start tangent, so the radial bearing at its
                                    // start is printed before the curve block.
                                    if (!bFirst)
                                    {
                                        double dciBear = Math.Round(Geometry.AngleToDecimalDegrees(GetElementDirection(ArcAlignEntity, true), 0), 6);
                                        double dprevBear = Math.Round(Geometry.AngleToDecimalDegrees(dBearing, 0), 6);
                                        // A difference of exactly 360 counts as no change: 0.0
                                        // against 360.0 gives Abs = 360 and prints nothing, while
                                        // 45.0 against 44.9 prints the radial bearing. The
                                        // comparisons are late-bound through the VisualBasic
                                        // Operators helpers and then converted back to bool.
                                        object bChkBearng = Conversions.ToBoolean(Operators.AndObject(dciBear != dprevBear, Operators.NotObject(Operators.CompareObjectEqual(Math.Abs(dciBear - dprevBear), 360, false))));
                                        if (Conversions.ToBoolean(bChkBearng))
                                        {
                                            rw.RenderLine(RadialBearing(ArcAlignEntity, false));
                                        }
                                    }
                                    else
                                    {
                                        bFirst = false;
                                    }

                                    string BearingDirection = "";

                                    // Suffix added after Delta: clockwise arcs are marked (RT) and
                                    // counter-clockwise arcs (LT).
                                    if (ArcAlignEntity.Clockwise)
                                    {
                                        BearingDirection = "(RT)";
                                    }
                                    else
                                    {
                                        BearingDirection = "(LT)";
                                    }

                                    // The PI and tangent length are computed inside the try below.
                                    // Any exception there, or a delta of exactly π, sets
                                    // bLessThan3_Degree so that PI and Tangent print as N/A and
                                    // the rest of the arc is still reported.
                                    double TangentLength = 0.0;
                                    double ChordLength = 0.0;
                                    double ChordBearing = 0.0;
                                    var IP_InPoint = default(vd.Point2d);
                                    var Left_LeftLine_Pt = default(vd.Point2d);
                                    var Right_RightLine_Pt = default(vd.Point2d);
                                    var LeftLine = new Autodesk.AutoCAD.DatabaseServices.Line();
                                    var RightLine = new Autodesk.AutoCAD.DatabaseServices.Line();
                                    var InIntersecPts = new Point3dCollection();
                                    // Length of the two construction lines. IntersectWith below
                                    // uses ExtendBoth, so only the lines' directions matter and
                                    // this length just has to be non-zero.
                                    double BuildLineLength = 100.0;
                                    double LeftB_Bearing = 0.0;
                                    double RightB_Bearing = 0.0;
                                    bool bLessThan3_Degree = false;
                                    try
                                    {
                                        // Chord length is printed as it is. Chord direction is
                                        // changed on the next line before it is formatted.
                                        ChordLength = ArcAlignEntity.ChordLength;
                                        ChordBearing = ArcAlignEntity.ChordDirection;
                                        // Subtracting from π/2 swaps both the reference axis and
                                        // the sense of rotation: a chord direction of 0 becomes
                                        // π/2, and π/2 becomes 0, before FormatDirection prints
                                        // it.
                                        ChordBearing = Math.PI / 2.0 - ChordBearing;
                                        // Only a delta of exactly π is excluded. The tangents at
                                        // the two ends of a half circle are parallel and have no
                                        // intersection that could serve as the PI; an exact-π
                                        // delta goes to the else-if branch and prints N/A.
                                        if (ArcAlignEntity.Delta < Math.PI | ArcAlignEntity.Delta > Math.PI)
                                        {
                                            // ExternalTangent is the value printed on the Tangent
                                            // line below.
                                            TangentLength = ArcAlignEntity.ExternalTangent;
                                            // The two quarter-turn angles change sign with the
                                            // arc's direction, so the construction below mirrors
                                            // itself between right and left curves.
                                            if (ArcAlignEntity.Clockwise)
                                            {
                                                LeftB_Bearing = Geometry.AngleToRadians(-90.0, 1);
                                                RightB_Bearing = Geometry.AngleToRadians(90.0, 1);
                                            }
                                            else
                                            {
                                                LeftB_Bearing = Geometry.AngleToRadians(90, 1);
                                                RightB_Bearing = Geometry.AngleToRadians(-90.0, 1);
                                            }

                                            // Each construction line starts at one arc end, BC or
                                            // EC, and runs to a point placed by
                                            // Geometry.Point_Angle_Distance from that end, the
                                            // centre and the quarter-turn angle. The extended
                                            // intersection of the two lines is what gets printed
                                            // as the PI.
                                            Left_LeftLine_Pt = Geometry.Point_Angle_Distance(ArcAlignEntity.StartPoint, ArcAlignEntity.CenterPoint, LeftB_Bearing, BuildLineLength, 0);
                                            Right_RightLine_Pt = Geometry.Point_Angle_Distance(ArcAlignEntity.EndPoint, ArcAlignEntity.CenterPoint, RightB_Bearing, BuildLineLength, 0);
                                            LeftLine = new Autodesk.AutoCAD.DatabaseServices.Line(new Point3d(ArcAlignEntity.StartPoint.X, ArcAlignEntity.StartPoint.Y, 0.0), new Point3d(Left_LeftLine_Pt.X, Left_LeftLine_Pt.Y, 0.0));
                                            RightLine = new Autodesk.AutoCAD.DatabaseServices.Line(new Point3d(ArcAlignEntity.EndPoint.X, ArcAlignEntity.EndPoint.Y, 0.0), new Point3d(Right_RightLine_Pt.X, Right_RightLine_Pt.Y, 0.0));
                                            // With ExtendBoth both lines are treated as unbounded,
                                            // so an intersection is found even though the segments
                                            // themselves are short. The first intersection point,
                                            // if any, becomes the PI with its Z dropped.
                                            LeftLine.IntersectWith(RightLine, Intersect.ExtendBoth, InIntersecPts, IntPtr.Zero, IntPtr.Zero);
                                            if (InIntersecPts.Count > 0)
                                            {
                                                IP_InPoint = new Point2d(InIntersecPts[0].X, InIntersecPts[0].Y);
                                            }
                                        }
                                        else if (ArcAlignEntity.Delta == Math.PI)
                                        {
                                            // A half circle skips the construction entirely, so
                                            // TangentLength stays 0.0 but is not printed, because
                                            // the N/A text is used instead.
                                            bLessThan3_Degree = true;
                                        }
                                    }

                                    catch (Exception ex)
                                    {
                                        // Any failure in the chord, tangent or intersection steps
                                        // falls back to the same N/A output as a half circle
                                        // instead of ending the report.
                                        bLessThan3_Degree = true;
                                    }

                                    // The arc block is bracketed by matching Curve (n) labels. It
                                    // prints BC, centre and PI coordinates, then the curve data,
                                    // then EC with its station; northing is always Y and easting
                                    // X.
                                    rw.RenderLine("Curve (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("  BC   N " + FormatCoordinate(ArcAlignEntity.StartPoint.Y, "") + "  E " + FormatCoordinate(ArcAlignEntity.StartPoint.X, "") + "          " + oAlign.GetStationStringWithEquations(ArcAlignEntity.StartStation));
                                    rw.RenderLine("  CTR  N " + FormatCoordinate(ArcAlignEntity.CenterPoint.Y, "") + "  E " + FormatCoordinate(ArcAlignEntity.CenterPoint.X, ""));
                                    if (bLessThan3_Degree)
                                        rw.RenderLine("  PI   N N/A  E N/A");
                                    else
                                        rw.RenderLine("  PI   N " + FormatCoordinate(IP_InPoint.Y, "") + "  E " + FormatCoordinate(IP_InPoint.X, ""));
                                    rw.RenderLine("");
                                    // Direction Back is the arc's direction at its start and
                                    // Direction Ahead its direction at its end. The second
                                    // argument of GetElementDirection selects the start (true) or
                                    // the end (false).
                                    dCurveBrgAhead = GetElementDirection(ArcAlignEntity, true);
                                    rw.RenderLine("    Direction Back  " + FormatDirection(dCurveBrgAhead, true));
                                    rw.RenderLine("      Radius    " + FormatDistance(ArcAlignEntity.Radius));
                                    // Delta uses the drawing's angle unit and precision, but a
                                    // fixed normal rounding, degree-minute-second format and
                                    // negative-sign style, with the (RT) or (LT) suffix appended.
                                    rw.RenderLine("      Delta     " + ReportFormat.FormatAngle(ArcAlignEntity.Delta, AngleUnitType, AngleUnitPrecision, AeccRoundingType.aeccRoundingNormal, AeccFormatType.aeccFormatDegreeMinuteSecond, AeccSignType.aeccSignNegative) + BearingDirection);
                                    rw.RenderLine("      Length    " + FormatDistance(ArcAlignEntity.Length));
                                    if (bLessThan3_Degree)
                                        rw.RenderLine("      Tangent   N/A");
                                    else
                                        rw.RenderLine("      Tangent   " + FormatDistance(TangentLength));
                                    // The chord line prints the converted chord direction next to
                                    // the chord length, both taken before the PI construction
                                    // could fail.
                                    rw.RenderLine("      Chord Direction    " + FormatDirection(ChordBearing, true) + "  Distance  " + FormatDistance(ChordLength));
                                    dCurveEndBearing = GetElementDirection(ArcAlignEntity, false);
                                    rw.RenderLine("    Direction Ahead " + FormatDirection(dCurveEndBearing, true));
                                    rw.RenderLine("");
                                    // EC is printed with its station, including any station
                                    // equations, so the block reads from start to end in station
                                    // order.
                                    rw.RenderLine("  EC   N " + FormatCoordinate(ArcAlignEntity.EndPoint.Y, "") + "  E " + FormatCoordinate(ArcAlignEntity.EndPoint.X, "") + "          " + oAlign.GetStationStringWithEquations(ArcAlignEntity.EndStation));
                                    rw.RenderLine("Curve (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                    // State for the next element: the exit bearing for a following
                                    // arc, the radial bearing at this arc's end for a following
                                    // non-tangent line, and the turn direction for compound or
                                    // reversing labels.
                                    dBearing = GetElementDirection(ArcAlignEntity, false);
                                    sBrgAheadBear = RadialBearing(ArcAlignEntity, true);
                                    bStartCurve = true;
                                    bClockwise = ArcAlignEntity.Clockwise;
                                    // LastAlignmentPoint records this arc's value in dLastAlignPt
                                    // for the test after the loop; the text it returns is not kept
                                    // for single arcs.
                                    LastAlignmentPoint(ArcAlignEntity, oAlign, ref dLastAlignPt);
                                }
                            }
                            else if (oEntity is AlignmentLine)
                            {
                                // A line in the window is printed as a whole, between matching
                                // Line (n) labels.
                                if (gBreaks.IsInRange(oEntity))
                                {
                                    oBrng2 = (object)false;
                                    var LineAlignEntity = (AlignmentLine)oEntity;
                                    rw.RenderLine("Line (" + Conversions.ToString(lElement) + ")");
                                    // The tangency check for a line uses dCurveEndBearing, the
                                    // exit of the last printed single arc, not dBearing. A line
                                    // after a curve group is therefore compared with the last
                                    // single arc's exit, or with 0.0 if no single arc has been
                                    // printed.
                                    if (!bFirst)
                                    {
                                        // Same six-decimal degree comparison as for arcs, where a
                                        // difference of exactly 360 counts as equal.
                                        double dCics = Math.Round(Geometry.AngleToDecimalDegrees(GetElementDirection(LineAlignEntity, true), 0), 6);
                                        double dprev = Math.Round(Geometry.AngleToDecimalDegrees(dCurveEndBearing, 0), 6);
                                        object bChkBear = Conversions.ToBoolean(Operators.AndObject(dCics != dprev, Operators.NotObject(Operators.CompareObjectEqual(Math.Abs(dCics - dprev), 360, false))));
                                        if (Conversions.ToBoolean(bChkBear))
                                        {
                                            // When the line does not leave the previous arc
                                            // tangentially, the radial bearing saved at that arc's
                                            // end is printed.
                                            rw.RenderLine(sBrgAheadBear);
                                        }
                                    }
                                    else
                                    {
                                        bFirst = false;
                                    }

                                    // CheckStationEquations_Html is given both alignments and the
                                    // writer, and is called between the opening and closing Line
                                    // (n) labels.
                                    CheckStationEquations_Html(oAutoCADAlign, LineAlignEntity, rw);
                                    // A line ends any run of single arcs, so the next arc is not
                                    // labelled compound or reversing.
                                    bStartCurve = false;
                                    rw.RenderLine("Line (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                    // The line's start direction becomes the exit bearing. For a
                                    // straight line the direction is the same along its whole
                                    // length, so start and end give the same value.
                                    dBearing = GetElementDirection(LineAlignEntity, true);
                                    FormatDirection(dBearing, true);
                                    // Records the line's value in dLastAlignPt, so the test after
                                    // the loop knows a single element was printed after any
                                    // curve-group sub-element before it.
                                    LastAlignmentPoint(LineAlignEntity, oAlign, ref dLastAlignPt);
                                }
                            }
                            else if (oEntity is AlignmentSCS)
                            {
                                // Curve groups print each sub-element in its own try block, so an
                                // exception in one sub-element does not stop the others. The first
                                // sub-element opens the Curve Group (n) label and sets this flag.
                                // The middle ones print only their body. The last one closes the
                                // label and records the exit bearing.
                                bool bStartSCS = false;
                                var SCSAlignEntity = (AlignmentSCS)oEntity;
                                try
                                {
                                    // A spiral in that falls in the window and is the first thing
                                    // printed in the whole report prints its start point as the
                                    // opening coordinate, before the group label.
                                    if (gBreaks.IsInRange(SCSAlignEntity.SpiralIn))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSAlignEntity.SpiralIn.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSAlignEntity.SpiralIn.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSAlignEntity.SpiralIn.StartStation));
                                            rw.RenderLine("");
                                        }
                                        // The first sub-element always opens the group label when
                                        // it is in range, after any opening coordinate.
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        WriteSpiral_Html(SCSAlignEntity.SpiralIn, oAutoCADAlign, rw);
                                        bStartSCS = true;
                                        // Each printed sub-element overwrites the held text and
                                        // value, so after the loop they describe the last group
                                        // sub-element printed.
                                        sHoldStation = LastAlignmentPoint(SCSAlignEntity.SpiralIn, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    // When the window starts inside the group, the spiral in is
                                    // skipped. The arc then prints the opening coordinate and also
                                    // opens the group label that the spiral in would have printed.
                                    if (gBreaks.IsInRange(SCSAlignEntity.Arc))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSAlignEntity.Arc.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSAlignEntity.Arc.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSAlignEntity.Arc.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteArc_Html(SCSAlignEntity.Arc, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(SCSAlignEntity.Arc, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure after the group was opened writes the closing
                                    // Curve Group label so the block stays bracketed. The blank
                                    // line is written whether or not the group was opened.
                                    if (bStartSCS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    // The spiral out closes the group, and its exit is the bearing
                                    // the next single arc is checked against.
                                    if (gBreaks.IsInRange(SCSAlignEntity.SpiralOut))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSAlignEntity.SpiralOut.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSAlignEntity.SpiralOut.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSAlignEntity.SpiralOut.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteSpiral_Html(SCSAlignEntity.SpiralOut, oAutoCADAlign, rw);
                                        // GetDirection with false gives the spiral out's exit
                                        // direction, which replaces dBearing.
                                        dBearing = GetDirection(SCSAlignEntity.SpiralOut, oAlign, false);
                                        // Only the SCS branch clears bStartCurve. The other group
                                        // types leave it as the last single arc set it, so an arc
                                        // printed after them may still be labelled compound or
                                        // reversing.
                                        bStartCurve = false;
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        rw.RenderLine("");
                                        // Held text and value now refer to the end of the group,
                                        // which the test after the loop compares with the last
                                        // single element's value.
                                        sHoldStation = LastAlignmentPoint(SCSAlignEntity.SpiralOut, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStartSCS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                            }
                            else if (oEntity is AlignmentCCRC)
                            {
                                // CCRC groups print Arc1, Arc2 and Arc3. Arc2 is labelled Compound
                                // Curve and Arc3 Reversing Curve by fixed text, without comparing
                                // the arcs' directions.
                                bool bStartCCRC = false;
                                var CCRCAlignEntity = (AlignmentCCRC)oEntity;
                                try
                                {
                                    // Arc1 opens the group; if it is also the first thing printed
                                    // in the report, its start point is printed before the label.
                                    if (gBreaks.IsInRange(CCRCAlignEntity.Arc1))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(CCRCAlignEntity.Arc1.StartPoint.Y, "") + "  E " + FormatCoordinate(CCRCAlignEntity.Arc1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(CCRCAlignEntity.Arc1.StartStation));
                                            rw.RenderLine("");
                                        }
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        WriteArc_Html(CCRCAlignEntity.Arc1, oAutoCADAlign, rw);
                                        bStartCCRC = true;
                                        sHoldStation = LastAlignmentPoint(CCRCAlignEntity.Arc1, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    // When the window starts at Arc2, it prints the opening
                                    // coordinate and opens the group label before its own Compound
                                    // Curve line.
                                    if (gBreaks.IsInRange(CCRCAlignEntity.Arc2))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(CCRCAlignEntity.Arc2.StartPoint.Y, "") + "  E " + FormatCoordinate(CCRCAlignEntity.Arc2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(CCRCAlignEntity.Arc2.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        rw.RenderLine("  Compound Curve");
                                        WriteArc_Html(CCRCAlignEntity.Arc2, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(CCRCAlignEntity.Arc2, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The closing label is written here only if Arc1 opened the
                                    // group in this iteration. A group that started at a later arc
                                    // and failed gets only the blank line.
                                    if (bStartCCRC)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    // Arc3 closes the group. If the window ends before Arc3,
                                    // neither the closing label nor a new exit bearing is written,
                                    // and dBearing keeps the value of the last element that set
                                    // it.
                                    if (gBreaks.IsInRange(CCRCAlignEntity.Arc3))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(CCRCAlignEntity.Arc3.StartPoint.Y, "") + "  E " + FormatCoordinate(CCRCAlignEntity.Arc3.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(CCRCAlignEntity.Arc3.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        rw.RenderLine("  Reversing Curve");
                                        WriteArc_Html(CCRCAlignEntity.Arc3, oAutoCADAlign, rw);
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        rw.RenderLine("");
                                        // Arc3's exit direction replaces dBearing for the next
                                        // single arc's tangency check.
                                        dBearing = GetDirection(CCRCAlignEntity.Arc3, oAlign, false);
                                        sHoldStation = LastAlignmentPoint(CCRCAlignEntity.Arc3, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStartCCRC)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                            }
                            else if (oEntity is AlignmentCRC)
                            {
                                // CRC groups print two arcs. Arc2 is labelled Reversing Curve by
                                // fixed text, closes the group and supplies the exit bearing.
                                bool bStartCRC = false;
                                var CRCAlignEntity = (AlignmentCRC)oEntity;
                                try
                                {
                                    // Arc1 opens the group label and sets bStartCRC, which the
                                    // catch handler below uses to decide whether a closing label
                                    // is owed.
                                    if (gBreaks.IsInRange(CRCAlignEntity.Arc1))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(CRCAlignEntity.Arc1.StartPoint.Y, "") + "  E " + FormatCoordinate(CRCAlignEntity.Arc1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(CRCAlignEntity.Arc1.StartStation));
                                            rw.RenderLine("");
                                        }
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        WriteArc_Html(CRCAlignEntity.Arc1, oAutoCADAlign, rw);
                                        bStartCRC = true;
                                        sHoldStation = LastAlignmentPoint(CRCAlignEntity.Arc1, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    // When the window starts at Arc2, it prints the opening
                                    // coordinate and the group label before the Reversing Curve
                                    // line.
                                    if (gBreaks.IsInRange(CRCAlignEntity.Arc2))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(CRCAlignEntity.Arc2.StartPoint.Y, "") + "  E " + FormatCoordinate(CRCAlignEntity.Arc2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(CRCAlignEntity.Arc2.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        rw.RenderLine("  Reversing Curve");
                                        WriteArc_Html(CRCAlignEntity.Arc2, oAutoCADAlign, rw);
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        rw.RenderLine("");
                                        dBearing = GetDirection(CRCAlignEntity.Arc2, oAlign, false);
                                        sHoldStation = LastAlignmentPoint(CRCAlignEntity.Arc2, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if ((bStartCRC))
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                            }
                            else if (oEntity is AlignmentCTC)
                            {
                                // CTC groups print arc, tangent, arc. The middle tangent is
                                // written by WriteTangent_Html and, like other middle parts, opens
                                // the label only when it is the first thing printed.
                                bool bStartCTC = false;
                                var CTCAlignEntity = (AlignmentCTC)oEntity;
                                try
                                {
                                    if (gBreaks.IsInRange(CTCAlignEntity.Arc1))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(CTCAlignEntity.Arc1.StartPoint.Y, "") + "  E " + FormatCoordinate(CTCAlignEntity.Arc1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(CTCAlignEntity.Arc1.StartStation));
                                            rw.RenderLine("");
                                        }
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        WriteArc_Html(CTCAlignEntity.Arc1, oAutoCADAlign, rw);
                                        bStartCTC = true;
                                        sHoldStation = LastAlignmentPoint(CTCAlignEntity.Arc1, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    // The tangent neither opens nor closes the group label unless
                                    // it is the first printed element; it only updates the held
                                    // text and value.
                                    if (gBreaks.IsInRange(CTCAlignEntity.Tangent))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(CTCAlignEntity.Tangent.StartPoint.Y, "") + "  E " + FormatCoordinate(CTCAlignEntity.Tangent.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(CTCAlignEntity.Tangent.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteTangent_Html(CTCAlignEntity.Tangent, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(CTCAlignEntity.Tangent, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStartCTC)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    // Arc2 closes the group and supplies the exit bearing for the
                                    // next single arc.
                                    if (gBreaks.IsInRange(CTCAlignEntity.Arc2))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(CTCAlignEntity.Arc2.StartPoint.Y, "") + "  E " + FormatCoordinate(CTCAlignEntity.Arc2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(CTCAlignEntity.Arc2.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteArc_Html(CTCAlignEntity.Arc2, oAutoCADAlign, rw);
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        rw.RenderLine("");
                                        dBearing = GetDirection(CTCAlignEntity.Arc2, oAlign, false);
                                        sHoldStation = LastAlignmentPoint(CTCAlignEntity.Arc2, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStartCTC)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                            }
                            else if (oEntity is AlignmentSCSCS)
                            {
                                // SCSCS groups print spiral, arc, spiral, arc, spiral in that
                                // order. Spiral1 opens the group, and Spiral3 closes it and
                                // supplies the exit bearing.
                                bool bStart2SCS = false;
                                var SCSCSAlignEntity = (AlignmentSCSCS)oEntity;
                                try
                                {
                                    if (gBreaks.IsInRange(SCSCSAlignEntity.Spiral1))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSCSAlignEntity.Spiral1.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSCSAlignEntity.Spiral1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSCSAlignEntity.Spiral1.StartStation));
                                            rw.RenderLine("");
                                        }
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        WriteSpiral_Html(SCSCSAlignEntity.Spiral1, oAutoCADAlign, rw);
                                        bStart2SCS = true;
                                        sHoldStation = LastAlignmentPoint(SCSCSAlignEntity.Spiral1, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    // Middle sub-elements such as Arc1, Spiral2 and Arc2 print
                                    // only their body, unless the window starts at them, in which
                                    // case they print the opening coordinate and open the label.
                                    if (gBreaks.IsInRange(SCSCSAlignEntity.Arc1))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSCSAlignEntity.Arc1.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSCSAlignEntity.Arc1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSCSAlignEntity.Arc1.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteArc_Html(SCSCSAlignEntity.Arc1, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(SCSCSAlignEntity.Arc1, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStart2SCS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    if (gBreaks.IsInRange(SCSCSAlignEntity.Spiral2))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSCSAlignEntity.Spiral2.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSCSAlignEntity.Spiral2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSCSAlignEntity.Spiral2.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteSpiral_Html(SCSCSAlignEntity.Spiral2, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(SCSCSAlignEntity.Spiral2, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStart2SCS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    if (gBreaks.IsInRange(SCSCSAlignEntity.Arc2))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSCSAlignEntity.Arc2.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSCSAlignEntity.Arc2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSCSAlignEntity.Arc2.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteArc_Html(SCSCSAlignEntity.Arc2, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(SCSCSAlignEntity.Arc2, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStart2SCS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    // Spiral3 is the only SCSCS part that writes the closing label
                                    // and changes dBearing.
                                    if (gBreaks.IsInRange(SCSCSAlignEntity.Spiral3))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSCSAlignEntity.Spiral3.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSCSAlignEntity.Spiral3.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSCSAlignEntity.Spiral3.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteSpiral_Html(SCSCSAlignEntity.Spiral3, oAutoCADAlign, rw);
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        rw.RenderLine("");
                                        dBearing = GetDirection(SCSCSAlignEntity.Spiral3, oAlign, false);
                                        sHoldStation = LastAlignmentPoint(SCSCSAlignEntity.Spiral3, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStart2SCS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                            }
                            else if (oEntity is AlignmentSCSSCS)
                            {
                                // SCSSCS groups print Spiral1, Arc1, Spiral2, Spiral3, Arc2 and
                                // Spiral4 in that order. Spiral1 opens the group, and Spiral4
                                // closes it and supplies the exit bearing.
                                bool bStart3SCS = false;
                                var SCSSCSAlignEntity = (AlignmentSCSSCS)oEntity;
                                try
                                {
                                    if (gBreaks.IsInRange(SCSSCSAlignEntity.Spiral1))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSSCSAlignEntity.Spiral1.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSSCSAlignEntity.Spiral1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSSCSAlignEntity.Spiral1.StartStation));
                                            rw.RenderLine("");
                                        }
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        WriteSpiral_Html(SCSSCSAlignEntity.Spiral1, oAutoCADAlign, rw);
                                        bStart3SCS = true;
                                        sHoldStation = LastAlignmentPoint(SCSSCSAlignEntity.Spiral1, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    if (gBreaks.IsInRange(SCSSCSAlignEntity.Arc1))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSSCSAlignEntity.Arc1.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSSCSAlignEntity.Arc1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSSCSAlignEntity.Arc1.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteArc_Html(SCSSCSAlignEntity.Arc1, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(SCSSCSAlignEntity.Arc1, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStart3SCS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    // The two middle spirals follow each other with no label
                                    // between them, so in the report they read as one continuous
                                    // group.
                                    if (gBreaks.IsInRange(SCSSCSAlignEntity.Spiral2))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSSCSAlignEntity.Spiral2.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSSCSAlignEntity.Spiral2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSSCSAlignEntity.Spiral2.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteSpiral_Html(SCSSCSAlignEntity.Spiral2, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(SCSSCSAlignEntity.Spiral2, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStart3SCS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    if (gBreaks.IsInRange(SCSSCSAlignEntity.Spiral3))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSSCSAlignEntity.Spiral3.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSSCSAlignEntity.Spiral3.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSSCSAlignEntity.Spiral3.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteSpiral_Html(SCSSCSAlignEntity.Spiral3, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(SCSSCSAlignEntity.Spiral3, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStart3SCS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    if (gBreaks.IsInRange(SCSSCSAlignEntity.Arc2))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSSCSAlignEntity.Arc2.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSSCSAlignEntity.Arc2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSSCSAlignEntity.Arc2.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteArc_Html(SCSSCSAlignEntity.Arc2, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(SCSSCSAlignEntity.Arc2, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStart3SCS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    // Spiral4 writes the closing label and sets dBearing only when
                                    // it falls in the window.
                                    if (gBreaks.IsInRange(SCSSCSAlignEntity.Spiral4))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SCSSCSAlignEntity.Spiral4.StartPoint.Y, "") + "  E " + FormatCoordinate(SCSSCSAlignEntity.Spiral4.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SCSSCSAlignEntity.Spiral4.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteSpiral_Html(SCSSCSAlignEntity.Spiral4, oAutoCADAlign, rw);
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        rw.RenderLine("");
                                        dBearing = GetDirection(SCSSCSAlignEntity.Spiral4, oAlign, false);
                                        sHoldStation = LastAlignmentPoint(SCSSCSAlignEntity.Spiral4, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStart3SCS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                            }
                            else if (oEntity is AlignmentSSCSS)
                            {
                                // SSCSS groups print Spiral1, Spiral2, Arc, Spiral3 and Spiral4.
                                // Spiral1 opens the group and Spiral4 closes it.
                                bool bStartSSCSS = false;
                                var SSCSSAlignEntity = (AlignmentSSCSS)oEntity;
                                try
                                {
                                    if (gBreaks.IsInRange(SSCSSAlignEntity.Spiral1))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SSCSSAlignEntity.Spiral1.StartPoint.Y, "") + "  E " + FormatCoordinate(SSCSSAlignEntity.Spiral1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SSCSSAlignEntity.Spiral1.StartStation));
                                            rw.RenderLine("");
                                        }
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        WriteSpiral_Html(SSCSSAlignEntity.Spiral1, oAutoCADAlign, rw);
                                        bStartSSCSS = true;
                                        sHoldStation = LastAlignmentPoint(SSCSSAlignEntity.Spiral1, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    if (gBreaks.IsInRange(SSCSSAlignEntity.Spiral2))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SSCSSAlignEntity.Spiral2.StartPoint.Y, "") + "  E " + FormatCoordinate(SSCSSAlignEntity.Spiral2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SSCSSAlignEntity.Spiral2.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteSpiral_Html(SSCSSAlignEntity.Spiral2, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(SSCSSAlignEntity.Spiral2, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStartSSCSS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    // The single arc of this group is written by WriteArc_Html
                                    // like the arcs of other groups, without the PI construction
                                    // used for single arcs.
                                    if (gBreaks.IsInRange(SSCSSAlignEntity.Arc))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SSCSSAlignEntity.Arc.StartPoint.Y, "") + "  E " + FormatCoordinate(SSCSSAlignEntity.Arc.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SSCSSAlignEntity.Arc.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteArc_Html(SSCSSAlignEntity.Arc, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(SSCSSAlignEntity.Arc, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStartSSCSS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    if (gBreaks.IsInRange(SSCSSAlignEntity.Spiral3))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SSCSSAlignEntity.Spiral3.StartPoint.Y, "") + "  E " + FormatCoordinate(SSCSSAlignEntity.Spiral3.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SSCSSAlignEntity.Spiral3.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteSpiral_Html(SSCSSAlignEntity.Spiral3, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(SSCSSAlignEntity.Spiral3, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStartSSCSS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    // Spiral4 closes the group and takes the exit direction for
                                    // the next single arc's tangency check.
                                    if (gBreaks.IsInRange(SSCSSAlignEntity.Spiral4))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(SSCSSAlignEntity.Spiral4.StartPoint.Y, "") + "  E " + FormatCoordinate(SSCSSAlignEntity.Spiral4.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(SSCSSAlignEntity.Spiral4.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteSpiral_Html(SSCSSAlignEntity.Spiral4, oAutoCADAlign, rw);
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        rw.RenderLine("");
                                        dBearing = GetDirection(SSCSSAlignEntity.Spiral4, oAlign, false);
                                        sHoldStation = LastAlignmentPoint(SSCSSAlignEntity.Spiral4, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStartSSCSS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                            }
                            else if (oEntity is AlignmentSTS)
                            {
                                // STS groups print spiral in, tangent, spiral out. The spiral out
                                // closes the group and sets the exit bearing.
                                bool bStartSTS = false;
                                var STSAlignEntity = (AlignmentSTS)oEntity;
                                try
                                {
                                    if (gBreaks.IsInRange(STSAlignEntity.SpiralIn))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(STSAlignEntity.SpiralIn.StartPoint.Y, "") + "  E " + FormatCoordinate(STSAlignEntity.SpiralIn.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(STSAlignEntity.SpiralIn.StartStation));
                                            rw.RenderLine("");
                                        }
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        WriteSpiral_Html(STSAlignEntity.SpiralIn, oAutoCADAlign, rw);
                                        bStartSTS = true;
                                        sHoldStation = LastAlignmentPoint(STSAlignEntity.SpiralIn, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    // The tangent is written by WriteTangent_Html and only updates
                                    // the held text and value, unless it is the first printed
                                    // element of the report.
                                    if (gBreaks.IsInRange(STSAlignEntity.Tangent))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(STSAlignEntity.Tangent.StartPoint.Y, "") + "  E " + FormatCoordinate(STSAlignEntity.Tangent.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(STSAlignEntity.Tangent.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteTangent_Html(STSAlignEntity.Tangent, oAutoCADAlign, rw);
                                        sHoldStation = LastAlignmentPoint(STSAlignEntity.Tangent, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStartSTS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                                try
                                {
                                    // SpiralOut is tested for null before IsInRange, so a group
                                    // without a spiral out skips this part instead of passing null
                                    // to the range check.
                                    if (STSAlignEntity.SpiralOut is object && gBreaks.IsInRange(STSAlignEntity.SpiralOut))
                                    {
                                        if (Conversions.ToBoolean(oBrng2))
                                        {
                                            oBrng2 = (object)false;
                                            rw.RenderLine("  N " + FormatCoordinate(STSAlignEntity.SpiralOut.StartPoint.Y, "") + "  E " + FormatCoordinate(STSAlignEntity.SpiralOut.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(STSAlignEntity.SpiralOut.StartStation));
                                            rw.RenderLine("");
                                            rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        }
                                        WriteSpiral_Html(STSAlignEntity.SpiralOut, oAutoCADAlign, rw);
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                        rw.RenderLine("");
                                        dBearing = GetDirection(STSAlignEntity.SpiralOut, oAlign, false);
                                        sHoldStation = LastAlignmentPoint(STSAlignEntity.SpiralOut, oAlign, ref dTrimPtStation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bStartSTS)
                                        rw.RenderLine("Curve Group (" + Conversions.ToString(lElement) + ")");
                                    rw.RenderLine("");
                                }
                            }

                            // The loop stops on the LastEntity id, not on a missing EntityAfter,
                            // so the last entity is always processed before the walk ends.
                            if (oEntity.EntityId == oEntityCollection.LastEntity)
                            {
                                bLastElement = true;
                            }
                            else
                            {
                                oEntity = oEntityCollection.EntityAtId(oEntity.EntityAfter);
                            }

                            // Checked arithmetic makes an element count above 32767 throw
                            // OverflowException, which the outer catch turns into a false return.
                            lElement = checked((short)(lElement + 1));
                        }
                        while (bLastElement == false);

                        // In a trimmed window, sHoldStation closes the list only when the last
                        // printed curve-group sub-element lies beyond the last printed single arc
                        // or line and before the alignment end. Example: dLastAlignPt 450,
                        // dTrimPtStation 480 and EndingStation 800 print it; dLastAlignPt 500
                        // suppresses it.
                        if (bEndTrim == true)
                        {
                            if (dTrimPtStation > dLastAlignPt && dTrimPtStation < oAlign.EndingStation)
                                rw.RenderLine(sHoldStation);
                        }
                        else if (oAlign.EndingStation > dTrimPtStation)
                        {
                            double dTrimY = 0.0;
                            double dTrimX = 0.0;
                            // As at the start, offset 0.0 gives the point on the alignment,
                            // printed as northing, easting and station text.
                            oAlign.PointLocation(oAlign.EndingStation, 0.0, out dTrimX, out dTrimY);
                            rw.RenderLine("  N " + FormatCoordinate(dTrimY, "") + "  E " + FormatCoordinate(dTrimX, "") + "               " + oAlign.GetStationStringWithEquations(oAlign.EndingStation));
                        }

                        // The footer has the End label, a separator and the total length of the
                        // whole alignment, not just the window.
                        rw.RenderLine(ProjectResources.Str_End + " " + oAlign.Name);
                        rw.RenderLine("");
                        rw.RenderLine(@"*************************************************************************");
                        rw.RenderLine(ProjectResources.Str_AlignmentLength + " " + FormatDistance(oAlign.Length));
                        double x1 = 0.0;
                        double y1 = 0.0;
                        double x0 = 0.0;
                        double y0 = 0.0;
                        // The .NET PointLocation at offset 0 gives the start and end points. Exact
                        // equality of both coordinates is treated as a closed alignment, whose
                        // area is then reported.
                        oAutoCADAlign.PointLocation(oAutoCADAlign.StartingStation, 0.0, ref x0, ref y0);
                        oAutoCADAlign.PointLocation(oAutoCADAlign.EndingStation, 0.0, ref x1, ref y1);
                        if (x0 == x1 & y0 == y1)
                        {
                            // GetPolyline gives the id of a polyline that follows the alignment.
                            // It is opened for read to get its Area and is erased after the area
                            // line is written.
                            var oPolyline = (Polyline)oAutoCADAlign.GetPolyline().GetObject(OpenMode.ForRead);
                            // The area unit setting selects the text: 3 prints square feet plus
                            // acres through FormatArea, 2 prints square feet, and 1 prints square
                            // meters. Any other value writes no area line, but the polyline is
                            // still erased.
                            int iAreaUnitType = checked((int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AreaSettings.Unit.Value);
                            switch (iAreaUnitType)
                            {
                                case 3:
                                {
                                    // Every apostrophe in the FormatDistance text is removed,
                                    // leaving the bare number before the sq. feet unit, for
                                    // example 43560.00' becomes 43560.00.
                                    string SqFt = FormatDistance(oPolyline.Area).Replace(@"'", "");
                                    rw.RenderLine("Alignment Area: " + SqFt + " sq. feet  " + FormatArea(oPolyline.Area, " acres"));
                                    break;
                                }

                                case 2:
                                {
                                    rw.RenderLine("Alignment Area: " + FormatArea(oPolyline.Area, " sq. feet"));
                                    break;
                                }

                                case 1:
                                {
                                    rw.RenderLine("Alignment Area: " + FormatArea(oPolyline.Area, " sq. meters"));
                                    break;
                                }
                            }

                            // UpgradeOpen is needed before Erase because the polyline was opened
                            // ForRead. The erase becomes permanent only when the transaction
                            // commits.
                            oPolyline.UpgradeOpen();
                            oPolyline.Erase();
                        }

                        // A closing separator is written whether or not the alignment was closed.
                        rw.RenderLine(@"*************************************************************************");
                    }

                    // Commit is reached only when no exception escaped. Otherwise the using block
                    // disposes the transaction without committing it, and its changes, including
                    // the erase, are rolled back.
                    diction.Commit();
                }

                // Reaching this line means the header, body and footer were all written and the
                // transaction committed.
                rtn = true;
            }

            catch (Exception ex)
            {
                // Any exception not handled inside, such as from the handle lookup, the cast, a
                // COM property or the counter overflow, ends here and returns false. The exception
                // object itself is not reported.
                rtn = false;
            }

            return rtn;
        }
    }
}
