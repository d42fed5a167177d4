/*
 * Writes a plain-text geometry report for one Civil 3D alignment into a StreamWriter the caller
 * supplies, covering only a given station range. ExtractData_Txt finds the .NET Alignment that
 * matches the COM alignment through its handle. It then walks the alignment's entity chain from
 * first to last. For each simple line or arc in range it writes a block, and for spiral, compound,
 * reverse and tangent groups it writes a block for each sub-entity in range. Locals declared
 * before the loop carry state from one entity to the next: the previous ahead direction, the
 * pending radial-bearing text, whether anything has been written yet, and the last sub-entity
 * point. After the walk it writes the end point, the total length and, for a closed alignment, its
 * area, then commits the transaction and returns whether it finished without an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AECC.Interop.Land;
namespace Report
{
    
    internal partial class AcAlignment_ExtractData
    {
        
        /// <summary>
        /// Returns true when the report was written and the transaction committed. It returns false
        /// if any exception escaped, and sw keeps whatever lines were written before the failure.
        /// dStaStart and dStaEnd bound the report and are compared with stations rounded to the
        /// drawing's station precision, so callers should pass them at that precision. The caller
        /// opens and closes sw; this method only writes lines to it.
        /// </summary>
        public static bool ExtractData_Txt(AeccAlignment oAlign, double dStaStart, double dStaEnd, StreamWriter sw)
            {
                // Ahead direction of the most recent element written. It is updated after each
                // simple line or arc and after the closing sub-entity of a group. The next simple
                // arc compares its back direction with this value to decide whether to write a
                // radial bearing.
                double dDirection = 0;
                // Set only at the end of the outer try (true) or in its catch (false), so it
                // reports whether the whole run reached the end.
                bool bOk;

                // The method is static, but the station range lives on an instance, so each call
                // creates a new processor. Every IsInRange test in the loop reads the range stored
                // here, so SetStaRange must run before the walk starts.
                AcAlignment_ExtractData oAlignProcessor = new AcAlignment_ExtractData();

                // Set Start and End Stations for processing for partial length alignments
                oAlignProcessor.SetStaRange(dStaStart, dStaEnd);

                // Store control points
                SortedDictionary<string, StationEquation> colControlPoints = new SortedDictionary<string, StationEquation>();
                // Everything from reading drawing settings to the final commit sits in this one
                // try. A failure anywhere, including an overflow of the checked entity counter,
                // becomes a false return instead of an exception passed to the caller.
                try
                {
                    // Angle precision and unit come from the drawing's ambient settings and are
                    // used only for the Delta line of simple arcs. The unit is read as an int here
                    // and cast back to AeccAngleUnitType when the angle is formatted.
                    int iPrecAngle = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Precision.Value;

                    int eAngleUnit = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Unit.Value;

                    _ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Rounding.Value;

                    _ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Format.Value;

                    _ = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Sign.Value;

                    // Station precision is used only to round the alignment's starting and ending
                    // stations before they are compared with the requested range.
                    int iPrecStation = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Precision.Value;
                    // The report always works on the active document, so the alignment passed in
                    // must belong to that drawing's database for the handle lookup below to
                    // succeed.
                    Document actDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                    var ThisDrawingEditor1 = actDoc.Editor;
                    Autodesk.AutoCAD.DatabaseServices.TransactionManager myTransMgr = actDoc.Database.TransactionManager;
                    // The transaction starts here and is disposed by the using block below. An
                    // AutoCAD transaction that is disposed without Commit is aborted, so an
                    // exception inside rolls back changes made in it, including the erase of the
                    // area polyline.
                    Autodesk.AutoCAD.DatabaseServices.Transaction myT = myTransMgr.StartTransaction();
                    // The COM object gives its handle as a hexadecimal string. Parsing it in base
                    // 16 yields the numeric handle; for example "1A3" becomes 419. That value is
                    // turned into an ObjectId in the same database so the .NET Alignment API can
                    // be used alongside the COM one.
                    long LongHandleID = Convert.ToInt64(oAlign.Handle, 16);
                    Handle myHandle = new Handle(LongHandleID);
                    ObjectId myObjId = actDoc.Database.GetObjectId(false, myHandle, 0);
                    // bLastPointWasArc and bLastCurveClockwise describe the previous simple arc.
                    // The next simple arc uses them to label itself as compound (same turning
                    // sense) or reversing (opposite sense).
                    bool bLastPointWasArc = false;
                    bool bLastCurveClockwise = false;
                    // Back and ahead directions of the latest simple arc. dDirectionAhead is also
                    // the value a following simple line compares its own back direction against.
                    double dDirectionBack = 0;
                    double dDirectionAhead = 0;
                    
                    using (myT)
                    {
                        // The alignment is opened for read only, with openErased false. oAlign,
                        // the COM alignment, still supplies the name, stations, point locations
                        // and station strings. alignm supplies the entity chain and the sub-entity
                        // geometry.
                        Alignment alignm = (Alignment)myT.GetObject(myObjId, OpenMode.ForRead, false);
                        
                        // If the cast gives null, nothing is written, not even the Begin line. The
                        // transaction is still committed and the method returns true.
                        if (alignm != null)
                        {
                            // Create AlignmentEntityCollection object of alignment entities
                            AlignmentEntityCollection oEntitiesColl = alignm.Entities;
                            
                            // Get first element entity
                            AlignmentEntity oElementEnt = oEntitiesColl.EntityAtId(oEntitiesColl.FirstEntity);
                            
                            // Write beginning of alignment
                            sw.WriteLine("");
                            // Str_Begin comes from project resources, so its wording depends on
                            // the resource set. The alignment name follows it after one space.
                            sw.WriteLine(Report.My.Resources.ProjectResources.Str_Begin + " " + oAlign.Name);

                            // If start station is within the range, write the starting point
                            double dN;
                            double dE;
                            // The starting station is rounded to the drawing precision before the
                            // exact comparison. With precision 2, a starting station of 1000.004
                            // becomes 1000.00 and matches a dStaStart of 1000, so the start point
                            // is written. A range that starts later skips this point.
                            if (Math.Round(oAlign.StartingStation, iPrecStation) == dStaStart)
                            {
                                // Get Start Coordinates
                                oAlign.PointLocation( oAlign.StartingStation, 0, out dE, out dN);
                                // PointLocation at offset 0 gives the centreline coordinate,
                                // returning easting first and northing second, while the report
                                // prints N before E. The station text includes station equations,
                                // so it can differ from the raw station value.
                                sw.WriteLine("  N " + FormatCoordinate(dN, "") + "  E " + FormatCoordinate( dE, "") + "               " + oAlign.GetStationStringWithEquations(oAlign.StartingStation));
                                sw.WriteLine("");
                            }

                            // Skips the radial-bearing check for the first simple line or arc
                            // written, since there is no earlier direction to compare with. Only
                            // the simple line and arc branches clear it.
                            bool bFirstElement = true;
                            // Text built from the most recent simple arc. A following simple line
                            // writes it as it is when its back direction does not match that arc's
                            // ahead direction.
                            string sRadialBearing = "";
                            bool bLastEntity = false;
                            // Numbers every entity in the chain, including entities outside the
                            // range. The number in a header is therefore the entity's position in
                            // the alignment, not a count of written blocks. For example, if the
                            // first two entities are out of range, the first block written is
                            // still labelled (3).
                            int iEntCount = 1;
                            // If the alignment starts or ends outside the range, skip ahead to start or stop at the correct station
                            bool bBeginAtStation = false;
                            // Stays true until something has been written. While it is true, the
                            // first in-range sub-entity of a group writes its own start coordinate
                            // as the report's starting point. This covers ranges that begin
                            // partway through a spiral or compound group.
                            bool bWriteStartPoint = true;
                            // sLastPoint and TempEndStation are filled by LastAlignmentPoint for
                            // in-range sub-entities of groups. dEntityEndStation is filled the
                            // same way for simple arcs and lines. After the loop, these values
                            // decide whether a closing point line is written.
                            string sLastPoint = "";
                            double TempEndStation = 0;
                            double dEntityEndStation = 0;
                            // Partial-range mode is set when the alignment starts before the
                            // requested start station, or ends after the requested end station.
                            // In that mode the closing point comes from the last sub-entity
                            // written, not from the alignment's ending station.
                            if( Math.Round(oAlign.StartingStation, iPrecStation) < dStaStart | Math.Round(oAlign.EndingStation, iPrecStation) > dStaEnd)
                                bBeginAtStation = true;

                            // Process all Elements
                            while (!bLastEntity)
                            {
                                // Test for ARC
                                if( oElementEnt is AlignmentArc)
                                {
                                    // Entities whose stations fall outside the range stored by
                                    // SetStaRange are skipped completely. The loop still moves to
                                    // the next entity and still counts this one.
                                    if( oAlignProcessor.IsInRange( oElementEnt))
                                    {
                                        // After any simple element is written, later groups no
                                        // longer print a standalone start coordinate.
                                        bWriteStartPoint = false;
                                        AlignmentArc oArc = (AlignmentArc)(oElementEnt);

                                        // Object compound curve or reversing curve other text
                                        if( bLastPointWasArc)
                                        {
                                            // Two consecutive simple arcs with the same Clockwise
                                            // value turn the same way, which the report labels a
                                            // compound curve. Opposite values give a reversing
                                            // curve. The label is written before the new curve's
                                            // block.
                                            if( oArc.Clockwise == bLastCurveClockwise)
                                                sw.WriteLine("  Compound Curve");
                                            else
                                                sw.WriteLine("  Reversing Curve");
                                            sw.WriteLine("");
                                        }

                                        // Check for radial bearings
                                        if( !bFirstElement)
                                        {
                                            // Both directions are converted to decimal degrees and
                                            // rounded to six places, so tiny floating differences
                                            // do not count as a break. A difference of exactly
                                            // 360, such as 0 against 360, is the same bearing and
                                            // also counts as tangent. Any other mismatch means the
                                            // arc does not leave tangent to the previous element,
                                            // so a radial bearing for its start is written first.
                                            double dBackDirection = Math.Round(Geometry.AngleToDecimalDegrees(GetElementDirection(oArc, true), 0), 6);
                                            double dPrevDirection = Math.Round(Geometry.AngleToDecimalDegrees(dDirection, 0), 6);
                                            if( dBackDirection != dPrevDirection && Math.Abs(dBackDirection - dPrevDirection) != 360)
                                                sw.WriteLine(RadialBearing(oArc, false));
                                        }
                                        else
                                        {
                                            // The first element written has nothing to compare
                                            // against. Clearing the flag here makes every later
                                            // simple element run the check.
                                            bFirstElement = false;
                                        }

                                        // Clockwise arcs are tagged (RT) and counter-clockwise
                                        // arcs (LT). The tag is appended to the Delta line.
                                        string sCurveDirection = "";
                                        if( oArc.Clockwise == true) sCurveDirection = "(RT)"; else sCurveDirection = "(LT)";

                                        double dTangent = 0;
                                        double dChordLen = 0;
                                        double dChordAzimuth = 0;
                                        // ptIntersection keeps its default (0,0) if the two
                                        // construction lines below produce no intersection point.
                                        Point2d ptIntersection = new Point2d();
                                        Point2d ptPoint1 = new Point2d();
                                        Point2d ptPoint2 = new Point2d();
                                        Line FwdTangentLine = new Line();
                                        Line BackTangentLine = new Line();
                                        Point3dCollection oPointColl = new Point3dCollection();
                                        // Length of each construction line built from the arc
                                        // ends. The intersection below extends both lines, so any
                                        // nonzero length yields the same point.
                                        double dInterLen = 100;
                                        double dAngle1 = 0;
                                        double dAngle2 = 0;
                                        // When true, the PI coordinates and the Tangent length are
                                        // written as N/A instead of computed values.
                                        bool eParallelLinesCircle = false;

                                        // An exception while reading arc properties or building
                                        // the construction lines only marks the PI as unavailable.
                                        // The rest of the curve block is still written.
                                        try
                                        {
                                            // Radial for chords close to 180 degrees or greater don't work
                                            dChordLen = oArc.ChordLength;
                                            dChordAzimuth = oArc.ChordDirection;
                                            // The angle becomes PI/2 minus itself, so 0 maps to
                                            // PI/2 and PI/2 maps to 0. This is the standard
                                            // exchange between an angle counter-clockwise from the
                                            // X axis and an azimuth clockwise from north. The
                                            // converted value is what the Chord Direction line
                                            // prints.
                                            dChordAzimuth = Math.PI / 2 - dChordAzimuth;
                                            // The two comparisons together accept every delta
                                            // except exactly PI. At exactly PI the tangents at the
                                            // two ends are parallel and never meet, so there is no
                                            // PI point; that case is flagged below.
                                            if( oArc.Delta < Math.PI | oArc.Delta > Math.PI)
                                            {
                                                // dTangent is printed on the Tangent line unless the
                                                // parallel flag ends up set.
                                                dTangent = oArc.ExternalTangent;
                                                // The pair of ±90 degree angles is swapped according
                                                // to turning sense. Each angle builds one
                                                // construction line at an arc end, and the
                                                // intersection of the two lines is taken as the PI.
                                                if( oArc.Clockwise)
                                                {
                                                    dAngle1 = ConvertAngle.toRadians(-90, 1);
                                                    dAngle2 = ConvertAngle.toRadians(90, 1);
                                                }
                                                else
                                                {
                                                    dAngle1 = ConvertAngle.toRadians(90, 1);
                                                    dAngle2 = ConvertAngle.toRadians(-90, 1);
                                                }
                                                // Point_Angle_Distance receives the arc end, the
                                                // centre, the turned angle and dInterLen. It returns
                                                // the far end of the construction line starting at
                                                // that arc end.
                                                ptPoint1 = Geometry.Point_Angle_Distance(oArc.StartPoint, oArc.CenterPoint, dAngle1, dInterLen, 0);
                                                ptPoint2 = Geometry.Point_Angle_Distance(oArc.EndPoint, oArc.CenterPoint, dAngle2, dInterLen, 0);
                                                
                                                Line line6 = new Line(new Point3d( oArc.StartPoint.X ,  oArc.StartPoint.Y ,0 ), new Point3d( ptPoint1.X , ptPoint1.Y , 0));
                                                BackTangentLine = new Line(new Point3d( oArc.EndPoint.X ,  oArc.EndPoint.Y ,0 ), new Point3d( ptPoint2.X , ptPoint2.Y , 0));
                                                // ExtendBoth treats both segments as infinite lines.
                                                // The intersection is therefore found even when it
                                                // lies far beyond the 100-unit pieces, as it does
                                                // for large radii.
                                                line6.IntersectWith(BackTangentLine, Intersect.ExtendBoth, oPointColl, IntPtr.Zero, IntPtr.Zero);
                                                
                                                // Only the first point found is used. With no
                                                // intersection, the default (0,0) point is what gets
                                                // printed as the PI.
                                                if( oPointColl.Count > 0)
                                                    ptIntersection = new Point2d( oPointColl[0].X, oPointColl[0].Y);
                                            }
                                            else if( oArc.Delta == Math.PI)
                                            {
                                                eParallelLinesCircle = true;
                                            }
                                        }
                                        catch(Exception)
                                        {
                                            eParallelLinesCircle = true;
                                        }
                                        // The block opens with the curve header and the BC line
                                        // and closes with the same header after the EC line,
                                        // marking both ends of the curve in the text.
                                        sw.WriteLine("Curve (" + iEntCount + ")");
                                        sw.WriteLine("  BC   N " + FormatCoordinate(oArc.StartPoint.Y, "") + "  E " + FormatCoordinate(oArc.StartPoint.X, "") + "          " + oAlign.GetStationStringWithEquations(oArc.StartStation));
                                        // Called with true after BC and with false just before EC.
                                        // Station equation notes for the entity's start therefore
                                        // follow BC, and notes for its end come right before EC.
                                        // colControlPoints is passed by reference and shared
                                        // across every entity in the walk.
                                        CheckEntForStationEquation(true, iEntCount, alignm, oArc, sw, ref colControlPoints);
                                        sw.WriteLine("  CTR  N " + FormatCoordinate(oArc.CenterPoint.Y, "") + "  E " + FormatCoordinate(oArc.CenterPoint.X, ""));
                                        // The CTR line always uses the arc's centre, even when the
                                        // PI cannot be found.
                                        if( eParallelLinesCircle)
                                            sw.WriteLine("  PI   N N/A  E N/A");
                                        else
                                            sw.WriteLine("  PI   N " + FormatCoordinate(ptIntersection.Y, "") + "  E " + FormatCoordinate(ptIntersection.X, ""));
                                        sw.WriteLine("");
                                        // Get the Element Direction
                                        dDirectionBack = GetElementDirection(oArc, true);
                                        sw.WriteLine("    Direction Back  " + FormatDirection(dDirectionBack, true));
                                        sw.WriteLine("      Radius    " + FormatDistance(oArc.Radius, ""));
                                        // Delta uses the drawing's angle unit and precision.
                                        // Normal rounding, degree-minute-second format and
                                        // negative sign style are fixed in this call.
                                        sw.WriteLine("      Delta     " + ReportFormat.FormatAngle( oArc.Delta, (AeccAngleUnitType)eAngleUnit, iPrecAngle, AeccRoundingType.aeccRoundingNormal, AeccFormatType.aeccFormatDegreeMinuteSecond, AeccSignType.aeccSignNegative) + sCurveDirection);
                                        sw.WriteLine("      Length    " + FormatDistance(oArc.Length, ""));
                                        if( eParallelLinesCircle)
                                            sw.WriteLine("      Tangent   N/A");
                                        else
                                            sw.WriteLine("      Tangent   " + FormatDistance( dTangent, ""));
                                        // Uses the converted chord angle and the chord length read
                                        // inside the try above. If that try failed before reading
                                        // them, both stay 0.
                                        sw.WriteLine("      Chord Direction    " + FormatDirection( dChordAzimuth, true) + "  Distance  " + FormatDistance( dChordLen, ""));

                                        // Get the direction
                                        dDirectionAhead = GetElementDirection(oArc, false);
                                        // The ahead direction is kept in dDirectionAhead so a
                                        // following simple line can check its tangency against
                                        // this arc.
                                        sw.WriteLine("    Direction Ahead " + FormatDirection(dDirectionAhead, true));
                                        sw.WriteLine("");
                                        CheckEntForStationEquation(false, iEntCount, alignm, oArc, sw, ref colControlPoints);
                                        sw.WriteLine("  EC   N " + FormatCoordinate(oArc.EndPoint.Y, "") + "  E " + FormatCoordinate(oArc.EndPoint.X, "") + "          " + oAlign.GetStationStringWithEquations(oArc.EndStation));
                                        // Closing header, matching the opening one so the block is
                                        // framed.
                                        sw.WriteLine("Curve (" + iEntCount + ")");
                                        sw.WriteLine("");
                                        // These assignments pass state to the next entity.
                                        // dDirection feeds the next simple arc's tangency check.
                                        // sRadialBearing holds the text a following line writes
                                        // when it is not tangent. The clockwise flag decides
                                        // compound or reversing for a following arc.
                                        dDirection = GetElementDirection(oArc, false);
                                        sRadialBearing = RadialBearing(oArc, true);
                                        bLastPointWasArc = true;
                                        bLastCurveClockwise = oArc.Clockwise;
                                        // LastAlignmentPoint updates dEntityEndStation by
                                        // reference. For simple elements its returned point text
                                        // is not stored, unlike in the group branches.
                                        LastAlignmentPoint((AlignmentEntity)oArc, oAlign, ref dEntityEndStation);
                                    }

                                }
                                else if(  oElementEnt is AlignmentLine)
                                {
                                    // Same range filter as for arcs. An out-of-range line leaves
                                    // every carried state value unchanged.
                                    if( oAlignProcessor.IsInRange( oElementEnt))
                                    {
                                        bWriteStartPoint = false;
                                        AlignmentLine oLine = (AlignmentLine)(oElementEnt);
                                        // A line block is framed by the same header before and
                                        // after, like a curve block.
                                        sw.WriteLine("Line (" + iEntCount + ")");

                                        // Check for radial bearings
                                        if( !bFirstElement)
                                        {
                                            double dBackDirection = Math.Round(Geometry.AngleToDecimalDegrees(GetElementDirection(oLine, true), 0), 6);
                                            double dPrevDirection = Math.Round(Geometry.AngleToDecimalDegrees(dDirectionAhead, 0), 6);
                                            // Same tangency test as for arcs, but it compares
                                            // against dDirectionAhead, the ahead direction stored
                                            // by the last simple arc. On a mismatch it writes the
                                            // radial bearing text that arc prepared rather than
                                            // building a new one.
                                            if( dBackDirection != dPrevDirection && Math.Abs(dBackDirection - dPrevDirection) != 360)
                                                sw.WriteLine( sRadialBearing);
                                        }
                                        else
                                        {
                                            bFirstElement = false;
                                        }

                                        // BC
                                        CheckEntForStationEquation(true, iEntCount, alignm, oLine, sw, ref colControlPoints);

                                        // Writes the line's own details between the station
                                        // equation checks for its start and its end.
                                        WriteAlignmentLineData(alignm, oLine, sw);

                                        // EC
                                        CheckEntForStationEquation(false, iEntCount, alignm, oLine, sw, ref colControlPoints);

                                        // A line breaks any run of arcs, so the next simple arc is
                                        // not labelled compound or reversing against an earlier
                                        // one.
                                        bLastPointWasArc = false;
                                        sw.WriteLine("Line (" + iEntCount + ")");
                                        sw.WriteLine("");
                                        // This line's direction becomes the value the next simple
                                        // arc checks tangency against.
                                        dDirection = GetElementDirection(oLine, true);
                                        FormatDirection( dDirection, true);
                                        // Records the line's end station in dEntityEndStation for
                                        // the closing-point test after the loop.
                                        LastAlignmentPoint((AlignmentEntity)oLine, oAlign, ref dEntityEndStation);
                                    }
                                }
                                else if(  oElementEnt is AlignmentSCS)
                                {
                                    // Records whether the first sub-entity wrote the group's
                                    // opening header. If a later sub-entity throws, its catch
                                    // writes a closing header only when the opening one exists,
                                    // then a blank line, and processing continues with the next
                                    // sub-entity.
                                    bool bSpiralIsDone = false;
                                    AlignmentSCS oSCS = (AlignmentSCS)(oElementEnt);
                                    // Each sub-entity has its own try, so an exception from one
                                    // does not stop the rest of the group from being written. The
                                    // first catch is empty because no header has been written yet
                                    // at that point.
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCS.SpiralIn)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCS.SpiralIn.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCS.SpiralIn.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCS.SpiralIn.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCS.SpiralIn, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                            }
                                            // The first sub-entity writes the opening group header
                                            // itself. Later sub-entities write it only inside
                                            // their start-point branch, which runs when the
                                            // earlier ones were out of range.
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            WriteSpiral(oSCS.SpiralIn, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCS.SpiralIn, sw, ref colControlPoints);
                                            bSpiralIsDone = true;
                                            // Each in-range sub-entity overwrites sLastPoint and
                                            // TempEndStation, so after the loop they describe the
                                            // last one written.
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCS.SpiralIn, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                    }
                                    try
                                    {
                                        // The arc is filtered separately from the spiral before
                                        // it, so a range boundary can fall between the two.
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCS.Arc)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCS.Arc.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCS.Arc.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCS.Arc.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCS.Arc, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                // Here the header is written inside the start-point
                                                // branch, because the spiral before this arc was
                                                // skipped and never opened the group.
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteArc(oSCS.Arc, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCS.Arc, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCS.Arc, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        // Closes the group only if the spiral wrote the opening
                                        // header, which keeps the headers in pairs.
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        // The last sub-entity of the group is the one that closes
                                        // it.
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCS.SpiralOut)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCS.SpiralOut.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCS.SpiralOut.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCS.SpiralOut.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCS.SpiralOut, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteSpiral(oSCS.SpiralOut, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCS.SpiralOut, sw, ref colControlPoints);
                                            // Only the closing sub-entity sets dDirection, from
                                            // its ahead direction through GetDirection with false.
                                            // It also writes the closing header and the blank line
                                            // after the group.
                                            dDirection = GetDirection(oSCS.SpiralOut, oAlign, false);
                                            // Clears the arc flag so a following simple arc is not
                                            // labelled against an earlier simple arc.
                                            bLastPointWasArc = false;
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            sw.WriteLine("");
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCS.SpiralOut, oAlign, ref TempEndStation);
                                        }
                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                }
                                else if(  oElementEnt is AlignmentCCRC)
                                {
                                    // Plays the same role as bSpiralIsDone for groups whose first
                                    // sub-entity is an arc.
                                    bool bArcIsDone = false;
                                    AlignmentCCRC oCCRC = (AlignmentCCRC)(oElementEnt);
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oCCRC.Arc1)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oCCRC.Arc1.StartPoint.Y, "") + "  E " + FormatCoordinate(oCCRC.Arc1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oCCRC.Arc1.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oCCRC.Arc1, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                            }
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            WriteArc(oCCRC.Arc1, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oCCRC.Arc1, sw, ref colControlPoints);
                                            bArcIsDone = true;
                                            // Arc1's end becomes the saved closing point until a
                                            // later sub-entity in range replaces it.
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oCCRC.Arc1, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oCCRC.Arc2)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oCCRC.Arc2.StartPoint.Y, "") + "  E " + FormatCoordinate(oCCRC.Arc2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oCCRC.Arc2.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oCCRC.Arc2, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            // In this three-arc group the second arc is always
                                            // labelled a compound curve and the third a reversing
                                            // curve. The labels come from the group type, not from
                                            // the arcs' Clockwise values.
                                            sw.WriteLine("  Compound Curve");
                                            WriteArc(oCCRC.Arc2, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oCCRC.Arc2, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oCCRC.Arc2, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bArcIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oCCRC.Arc3)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oCCRC.Arc3.StartPoint.Y, "") + "  E " + FormatCoordinate(oCCRC.Arc3.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oCCRC.Arc3.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oCCRC.Arc3, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            sw.WriteLine("  Reversing Curve");
                                            WriteArc(oCCRC.Arc3, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oCCRC.Arc3, sw, ref colControlPoints);
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            sw.WriteLine("");
                                            // The third arc closes the group and supplies the
                                            // ahead direction for the next element.
                                            dDirection = GetDirection(oCCRC.Arc3, oAlign, false);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oCCRC.Arc3, oAlign, ref TempEndStation);
                                        }
                                    }
                                    catch( Exception)
                                    {
                                        if( bArcIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                }
                                else if(  oElementEnt is AlignmentCRC)
                                {
                                    // Same pattern for a two-arc group: the first arc opens the
                                    // group and the second closes it.
                                    bool bArcIsDone = false;
                                    AlignmentCRC oCRC = (AlignmentCRC)(oElementEnt);
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oCRC.Arc1)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oCRC.Arc1.StartPoint.Y, "") + "  E " + FormatCoordinate(oCRC.Arc1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oCRC.Arc1.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oCRC.Arc1, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                            }
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            WriteArc(oCRC.Arc1, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oCRC.Arc1, sw, ref colControlPoints);
                                            bArcIsDone = true;
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oCRC.Arc1, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oCRC.Arc2)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oCRC.Arc2.StartPoint.Y, "") + "  E " + FormatCoordinate(oCRC.Arc2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oCRC.Arc2.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oCRC.Arc2, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            // The second arc of this group is always labelled a
                                            // reversing curve.
                                            sw.WriteLine("  Reversing Curve");
                                            WriteArc(oCRC.Arc2, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oCRC.Arc2, sw, ref colControlPoints);
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            sw.WriteLine("");
                                            // The ahead direction of the second arc is passed on
                                            // as dDirection.
                                            dDirection = GetDirection(oCRC.Arc2, oAlign, false);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oCRC.Arc2, oAlign, ref TempEndStation);
                                        }
                                    }
                                    catch( Exception)
                                    {
                                        if( bArcIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                }
                                else if(  oElementEnt is AlignmentCTC)
                                {
                                    // Arc, tangent, arc group. The middle tangent is written with
                                    // WriteTangent between the two arcs, and the second arc closes
                                    // the group.
                                    bool bArcIsDone = false;
                                    AlignmentCTC oCTC = (AlignmentCTC)(oElementEnt);
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oCTC.Arc1)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oCTC.Arc1.StartPoint.Y, "") + "  E " + FormatCoordinate(oCTC.Arc1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oCTC.Arc1.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oCTC.Arc1, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                            }
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            WriteArc(oCTC.Arc1, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oCTC.Arc1, sw, ref colControlPoints);
                                            bArcIsDone = true;
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oCTC.Arc1, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oCTC.Tangent)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oCTC.Tangent.StartPoint.Y, "") + "  E " + FormatCoordinate(oCTC.Tangent.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oCTC.Tangent.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oCTC.Tangent, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            // The tangent's end becomes the saved closing point if
                                            // Arc2 is out of range.
                                            WriteTangent(oCTC.Tangent, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oCTC.Tangent, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oCTC.Tangent, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bArcIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oCTC.Arc2)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oCTC.Arc2.StartPoint.Y, "") + "  E " + FormatCoordinate(oCTC.Arc2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oCTC.Arc2.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oCTC.Arc2, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteArc(oCTC.Arc2, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oCTC.Arc2, sw, ref colControlPoints);
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            sw.WriteLine("");
                                            // Arc2's ahead direction is passed on as dDirection.
                                            dDirection = GetDirection(oCTC.Arc2, oAlign, false);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oCTC.Arc2, oAlign, ref TempEndStation);
                                        }
                                    }
                                    catch( Exception)
                                    {
                                        if( bArcIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                }
                                else if(  oElementEnt is AlignmentSCSCS)
                                {
                                    // Spiral, arc, spiral, arc, spiral group. Spirals are written
                                    // with WriteSpiral and arcs with WriteArc, alternating, and
                                    // Spiral3 closes the group.
                                    bool bSpiralIsDone = false;
                                    AlignmentSCSCS oSCSCS = (AlignmentSCSCS)(oElementEnt);
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCSCS.Spiral1)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCSCS.Spiral1.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCSCS.Spiral1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCSCS.Spiral1.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCSCS.Spiral1, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                            }
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            WriteSpiral(oSCSCS.Spiral1, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCSCS.Spiral1, sw, ref colControlPoints);
                                            bSpiralIsDone = true;
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCSCS.Spiral1, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCSCS.Arc1)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCSCS.Arc1.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCSCS.Arc1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCSCS.Arc1.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCSCS.Arc1, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteArc(oSCSCS.Arc1, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCSCS.Arc1, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCSCS.Arc1, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCSCS.Spiral2)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCSCS.Spiral2.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCSCS.Spiral2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCSCS.Spiral2.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCSCS.Spiral2, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteSpiral(oSCSCS.Spiral2, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCSCS.Spiral2, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCSCS.Spiral2, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCSCS.Arc2)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCSCS.Arc2.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCSCS.Arc2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCSCS.Arc2.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCSCS.Arc2, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteArc(oSCSCS.Arc2, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCSCS.Arc2, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCSCS.Arc2, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCSCS.Spiral3)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCSCS.Spiral3.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCSCS.Spiral3.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCSCS.Spiral3.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCSCS.Spiral3, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteSpiral(oSCSCS.Spiral3, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCSCS.Spiral3, sw, ref colControlPoints);
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            sw.WriteLine("");
                                            // Spiral3's ahead direction is passed on as
                                            // dDirection.
                                            dDirection = GetDirection(oSCSCS.Spiral3, oAlign, false);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCSCS.Spiral3, oAlign, ref TempEndStation);
                                        }
                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                }
                                else if(  oElementEnt is AlignmentSCSSCS)
                                {
                                    // Six sub-entities in the order spiral, arc, spiral, spiral,
                                    // arc, spiral. Spiral4 closes the group and supplies the ahead
                                    // direction.
                                    bool bSpiralIsDone = false;
                                    AlignmentSCSSCS oSCSSCS = (AlignmentSCSSCS)(oElementEnt);
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCSSCS.Spiral1)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCSSCS.Spiral1.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCSSCS.Spiral1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCSSCS.Spiral1.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCSSCS.Spiral1, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                            }
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            WriteSpiral(oSCSSCS.Spiral1, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCSSCS.Spiral1, sw, ref colControlPoints);
                                            bSpiralIsDone = true;
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCSSCS.Spiral1, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCSSCS.Arc1)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCSSCS.Arc1.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCSSCS.Arc1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCSSCS.Arc1.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCSSCS.Arc1, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteArc(oSCSSCS.Arc1, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCSSCS.Arc1, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCSSCS.Arc1, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCSSCS.Spiral2)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCSSCS.Spiral2.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCSSCS.Spiral2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCSSCS.Spiral2.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCSSCS.Spiral2, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteSpiral(oSCSSCS.Spiral2, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCSSCS.Spiral2, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCSSCS.Spiral2, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCSSCS.Spiral3)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCSSCS.Spiral3.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCSSCS.Spiral3.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCSSCS.Spiral3.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCSSCS.Spiral3, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteSpiral(oSCSSCS.Spiral3, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCSSCS.Spiral3, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCSSCS.Spiral3, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCSSCS.Arc2)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCSSCS.Arc2.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCSSCS.Arc2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCSSCS.Arc2.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCSSCS.Arc2, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteArc(oSCSSCS.Arc2, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCSSCS.Arc2, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCSSCS.Arc2, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSCSSCS.Spiral4)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSCSSCS.Spiral4.StartPoint.Y, "") + "  E " + FormatCoordinate(oSCSSCS.Spiral4.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSCSSCS.Spiral4.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSCSSCS.Spiral4, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteSpiral(oSCSSCS.Spiral4, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSCSSCS.Spiral4, sw, ref colControlPoints);
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            sw.WriteLine("");
                                            // Spiral4's ahead direction is passed on as
                                            // dDirection.
                                            dDirection = GetDirection(oSCSSCS.Spiral4, oAlign, false);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSCSSCS.Spiral4, oAlign, ref TempEndStation);
                                        }
                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                }
                                else if(  oElementEnt is AlignmentSSCSS)
                                {
                                    // Spiral, spiral, arc, spiral, spiral group. The arc sits
                                    // between two spiral pairs, and Spiral4 closes the group.
                                    bool bSpiralIsDone = false;
                                    AlignmentSSCSS oSSCSS = (AlignmentSSCSS)(oElementEnt);
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSSCSS.Spiral1)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSSCSS.Spiral1.StartPoint.Y, "") + "  E " + FormatCoordinate(oSSCSS.Spiral1.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSSCSS.Spiral1.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSSCSS.Spiral1, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                            }
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            WriteSpiral(oSSCSS.Spiral1, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSSCSS.Spiral1, sw, ref colControlPoints);
                                            bSpiralIsDone = true;
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSSCSS.Spiral1, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSSCSS.Spiral2)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSSCSS.Spiral2.StartPoint.Y, "") + "  E " + FormatCoordinate(oSSCSS.Spiral2.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSSCSS.Spiral2.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSSCSS.Spiral2, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteSpiral(oSSCSS.Spiral2, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSSCSS.Spiral2, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSSCSS.Spiral2, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSSCSS.Arc)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSSCSS.Arc.StartPoint.Y, "") + "  E " + FormatCoordinate(oSSCSS.Arc.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSSCSS.Arc.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSSCSS.Arc, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteArc(oSSCSS.Arc, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSSCSS.Arc, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSSCSS.Arc, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSSCSS.Spiral3)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSSCSS.Spiral3.StartPoint.Y, "") + "  E " + FormatCoordinate(oSSCSS.Spiral3.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSSCSS.Spiral3.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSSCSS.Spiral3, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteSpiral(oSSCSS.Spiral3, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSSCSS.Spiral3, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSSCSS.Spiral3, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSSCSS.Spiral4)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSSCSS.Spiral4.StartPoint.Y, "") + "  E " + FormatCoordinate(oSSCSS.Spiral4.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSSCSS.Spiral4.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSSCSS.Spiral4, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteSpiral(oSSCSS.Spiral4, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSSCSS.Spiral4, sw, ref colControlPoints);
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            sw.WriteLine("");
                                            // Spiral4's ahead direction is passed on as
                                            // dDirection.
                                            dDirection = GetDirection(oSSCSS.Spiral4, oAlign, false);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSSCSS.Spiral4, oAlign, ref TempEndStation);
                                        }
                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                }
                                else if(  oElementEnt is AlignmentSTS)
                                {
                                    // Spiral, tangent, spiral group, with the tangent written by
                                    // WriteTangent.
                                    bool bSpiralIsDone = false;
                                    AlignmentSTS oSTS = (AlignmentSTS)(oElementEnt);
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSTS.SpiralIn)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSTS.SpiralIn.StartPoint.Y, "") + "  E " + FormatCoordinate(oSTS.SpiralIn.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSTS.SpiralIn.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSTS.SpiralIn, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                            }
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            WriteSpiral(oSTS.SpiralIn, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSTS.SpiralIn, sw, ref colControlPoints);
                                            bSpiralIsDone = true;
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSTS.SpiralIn, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                    }
                                    try
                                    {
                                        if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSTS.Tangent)))
                                        {
                                            // BC
                                            if( bWriteStartPoint)
                                            {
                                                bWriteStartPoint = false;
                                                sw.WriteLine("  N " + FormatCoordinate(oSTS.Tangent.StartPoint.Y, "") + "  E " + FormatCoordinate(oSTS.Tangent.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSTS.Tangent.StartStation));
                                                CheckEntForStationEquation(true, iEntCount, alignm, oSTS.Tangent, sw, ref colControlPoints);
                                                sw.WriteLine("");
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                            }
                                            WriteTangent(oSTS.Tangent, alignm, sw);
                                            CheckEntForStationEquation(false, iEntCount, alignm, oSTS.Tangent, sw, ref colControlPoints);
                                            sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSTS.Tangent, oAlign, ref TempEndStation);
                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                    try
                                    {
                                        // SpiralOut is checked for null before use. When it is
                                        // null, nothing is written for it, no closing header is
                                        // written, and dDirection keeps its earlier value.
                                        if( (object)oSTS.SpiralOut != null)
                                        {
                                            if( oAlignProcessor.IsInRange((AlignmentSubEntity)(oSTS.SpiralOut)))
                                            {
                                                // BC
                                                if( bWriteStartPoint)
                                                {
                                                    bWriteStartPoint = false;
                                                    sw.WriteLine("  N " + FormatCoordinate(oSTS.SpiralOut.StartPoint.Y, "") + "  E " + FormatCoordinate(oSTS.SpiralOut.StartPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(oSTS.SpiralOut.StartStation));
                                                    CheckEntForStationEquation(true, iEntCount, alignm, oSTS.SpiralOut, sw, ref colControlPoints);
                                                    sw.WriteLine("");
                                                    sw.WriteLine("Curve Group (" + iEntCount + ")");
                                                }
                                                WriteSpiral(oSTS.SpiralOut, alignm, sw);
                                                CheckEntForStationEquation(false, iEntCount, alignm, oSTS.SpiralOut, sw, ref colControlPoints);
                                                sw.WriteLine("Curve Group (" + iEntCount + ")");
                                                sw.WriteLine("");
                                                // SpiralOut's ahead direction is passed on as
                                                // dDirection.
                                                dDirection = GetDirection(oSTS.SpiralOut, oAlign, false);
                                                sLastPoint = LastAlignmentPoint((AlignmentSubEntity)oSTS.SpiralOut, oAlign, ref TempEndStation);
                                            }

                                        }

                                    }
                                    catch( Exception)
                                    {
                                        if( bSpiralIsDone)
                                            sw.WriteLine("Curve Group (" + iEntCount + ")");
                                        sw.WriteLine("");
                                    }
                                }

                                // The chain is walked through EntityAfter, starting from
                                // FirstEntity, and the walk stops after the entity whose id equals
                                // LastEntity. An entity of a type no branch matches produces no
                                // output but is still counted.
                                if( oElementEnt.EntityId == oEntitiesColl.LastEntity)
                                {
                                    bLastEntity = true;
                                }
                                else
                                {
                                    // Moves to the next entity in the chain. The loop has no other
                                    // way to advance.
                                    oElementEnt = oEntitiesColl.EntityAtId(oElementEnt.EntityAfter);
                                }

                                // checked makes an overflow of the counter throw. The outer catch
                                // turns that into a false return.
                                iEntCount = checked(iEntCount + 1);
                            }

                            // If End Station is out of range, write the ending point
                            if( bBeginAtStation)
                            {
                                // In partial-range mode, the closing point line is the text saved
                                // from the last in-range sub-entity. It is written only when that
                                // station lies past the last simple element's end station and
                                // before the alignment's end. For example, simple elements ending
                                // at 1200, a group sub-entity ending at 1350 and an alignment
                                // ending at 1500 cause the 1350 point line to be written. &
                                // evaluates both comparisons.
                                if( TempEndStation > dEntityEndStation & TempEndStation < oAlign.EndingStation)
                                    sw.WriteLine(sLastPoint);
                            }
                            else if( oAlign.EndingStation > TempEndStation)
                            {
                                // Get End Coordinates
                                double dN0 = 0;
                                double dE0 = 0;
                                // When the whole alignment is reported, the end point comes from
                                // the alignment's ending station whenever that station exceeds
                                // TempEndStation. TempEndStation only changes in the group
                                // branches, so for an alignment made only of simple lines and arcs
                                // it stays 0 and the end point is written for any positive ending
                                // station.
                                oAlign.PointLocation(oAlign.EndingStation, 0, out dE0, out dN0);
                                sw.WriteLine("  N " + FormatCoordinate(dN0, "") + "  E " + FormatCoordinate(dE0, "") + "               " + oAlign.GetStationStringWithEquations(oAlign.EndingStation));
                            }

                            // The End line mirrors the Begin line: resource text followed by the
                            // alignment name.
                            sw.WriteLine(Report.My.Resources.ProjectResources.Str_End + " " + oAlign.Name);
                            sw.WriteLine("");
                            // A row of asterisks separates the geometry from the summary, and
                            // another closes the summary.
                            sw.WriteLine("*************************************************************************");
                            // The length line reports the full alignment length, not the length of
                            // the requested station range.
                            sw.WriteLine(Report.My.Resources.ProjectResources.Str_AlignmentLength + " " + FormatDistance(oAlign.Length, ""));
                            // Find the alignment area and add it to the report if the alignment is a closed polygon
                            double dStartX = 0;
                            double dStartY = 0;
                            double dEndX = 0;
                            double dEndY = 0;
                            // This .NET call fills X then Y by reference. The COM call above
                            // returns easting and northing through out parameters.
                            alignm.PointLocation(alignm.StartingStation, 0, ref dStartX, ref dStartY);
                            alignm.PointLocation(alignm.EndingStation, 0, ref dEndX, ref dEndY);
                            // The alignment counts as closed only when its start and end
                            // coordinates are exactly equal. A gap of any size, even one from
                            // floating rounding, leaves the area out.
                            if( (dStartX == dEndX) & (dStartY == dEndY))
                            {
                                // These three values are matched against the area unit setting
                                // cast to int. Any other setting value writes no area line, but
                                // the polyline is still opened and erased.
                                const int AreaUnitSquareMeters = 1;
                                const int AreaUnitSquareFeet = 2;
                                const int AreaUnitSquareFeetAcres = 3;
                                // The polyline from GetPolyline is opened for read, and its Area
                                // property supplies the value printed in every unit case.
                                Polyline atemp = (Polyline)(alignm.GetPolyline().GetObject(OpenMode.ForRead));
                                int aAreaUnits = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AreaSettings.Unit.Value;

                                switch (aAreaUnits)
                                {
                                    case AreaUnitSquareFeetAcres:
                                        // For square feet with acres, the square-foot figure goes
                                        // through FormatDistance with any apostrophes removed. The
                                        // acre figure comes from FormatArea with an acres suffix.
                                        // Both are given the same raw area.
                                        string atempString = FormatDistance(atemp.Area, "").Replace("'", "");
                                        sw.WriteLine("Alignment Area: " + atempString + " sq. feet  " + FormatArea(atemp.Area, " acres"));
                                        break;
                                    case AreaUnitSquareFeet:
                                        // Square feet alone uses FormatArea directly with the
                                        // suffix text.
                                        sw.WriteLine("Alignment Area: " + FormatArea(atemp.Area, " sq. feet"));
                                        break;
                                    case AreaUnitSquareMeters:
                                        sw.WriteLine("Alignment Area: " + FormatArea(atemp.Area, " sq. meters"));
                                        break;
                                }

                                // The polyline was opened for read. UpgradeOpen makes it writable
                                // so it can be erased inside this transaction, and the erase
                                // becomes permanent at the Commit below.
                                atemp.UpgradeOpen();
                                atemp.Erase();
                            }

                            sw.WriteLine("*************************************************************************");
                        }

                        // Committing keeps the polyline erase. The commit runs even when the
                        // alignment object was null.
                        myT.Commit();
                    }

                    bOk = true;
                }
                catch( Exception)
                {
                    // Lines already written to sw stay there; the caller only sees false.
                    bOk = false;
                }

                return bOk;
            }
    }
}
