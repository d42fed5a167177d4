/*
 * Builds pieces of an alignment report. It formats end-point lines with northing, easting and
 * station, and tests entities against a station window. It also builds a station table of geometry
 * points with course distance and direction, measures directions at entity ends, and writes spiral
 * parameter blocks to either a text stream or a ReportWriter. ExtractData fills AlignDataArr in
 * two passes: first it collects rows inside the requested window, then it gives each row a
 * distance and direction from the row before it. IsInRange reads the instance fields m_dStaStart
 * and m_dStaEnd, which must be set before it is called. Many entity members are read by Visual
 * Basic late binding, so a missing member shows up only at run time.
 */
using Autodesk.AECC.Interop.Land;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;

namespace Report
{
    using static Microsoft.VisualBasic.CompilerServices.Conversions;
    using static Microsoft.VisualBasic.CompilerServices.ProjectData;

    internal partial class AcAlignment_ExtractData
    {
        /// <summary>
        /// Returns one report line: "N" with the end point's Y, "E" with its X, padding, then the
        /// end station as text with station equations applied. It also writes the end station to
        /// dSta, so the caller gets both the text and the numeric station from one call.
        /// </summary>
        private static string LastAlignmentPoint(AlignmentSubEntity se, AeccAlignment oAlign, ref double dSta)
        {
            dSta = se.EndStation;
            return "  N " + FormatCoordinate(se.EndPoint.Y, "") + "  E " + FormatCoordinate(se.EndPoint.X, "") + "               " + oAlign.GetStationStringWithEquations(se.EndStation);
        }

        /// <summary>
        /// Does the same as the sub-entity overload, but for a whole entity whose members are read
        /// by late binding. The switch assigns ent only for Line, Arc and Spiral entities, so for
        /// any other type ent stays null. The reads below sit outside the try, so whatever they
        /// raise is not caught here.
        /// </summary>
        private static string LastAlignmentPoint(AlignmentEntity entity, AeccAlignment oAlign, ref double dSta)
        {
            object ent = default;
            try
            {
                switch (entity.EntityType)
                {
                    case AlignmentEntityType.Line:
                        ent = entity;
                        break;

                    case AlignmentEntityType.Arc:
                        ent = entity;
                        break;

                    case AlignmentEntityType.Spiral:
                        ent = entity;
                        break;
                }
            }
            catch (Exception e)
            {
                // Records the error in the Visual Basic error state and clears it at once, so an
                // exception in the switch is swallowed and execution carries on.
                SetProjectError(e);
                ClearProjectError();
            }

            // EndStation is read here for dSta and read again inside the returned string, so both
            // uses come from the same late-bound member.
            dSta = ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(ent, null, "EndStation", new object[0], null, null, null));
            return "  N " + FormatCoordinate(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(ent, null, "EndPoint", new object[0], null, null, null), null, "Y", new object[0], null, null, null)), "") + "  E " + FormatCoordinate(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(ent, null, "EndPoint", new object[0], null, null, null), null, "X", new object[0], null, null, null)), "") + "               " + oAlign.GetStationStringWithEquations(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(ent, null, "EndStation", new object[0], null, null, null)));
        }

        /// <summary>
        /// Checks whether an entity overlaps the open window between m_dStaStart and m_dStaEnd: its
        /// end must be after the window start and its start before the window end. Example: window
        /// 100 to 200 and entity 50 to 100 gives 100 &gt; 100, which is false, so an entity that
        /// only touches the boundary is excluded; entity 50 to 150 is included.
        /// </summary>
        private bool IsInRange(AlignmentEntity entity)
        {
            bool result = default;
            object ent = default;
            try
            {
                switch (entity.EntityType)
                {
                    case AlignmentEntityType.Line:
                        ent = entity;
                        break;

                    case AlignmentEntityType.Arc:
                        ent = entity;
                        break;

                    case AlignmentEntityType.Spiral:
                        ent = entity;
                        break;
                }

                // Operators.AndObject does not short-circuit, so both late-bound comparisons are
                // evaluated. An exception from either read goes to the catch and yields false.
                if (ToBoolean(Operators.AndObject(Operators.CompareObjectGreater(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(ent, null, "EndStation", new object[0], null, null, null), m_dStaStart, false), Operators.CompareObjectLess(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(ent, null, "StartStation", new object[0], null, null, null), m_dStaEnd, false))))
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                SetProjectError(e);
                // Forcing false means any entity whose stations cannot be read counts as out of
                // range instead of stopping the caller.
                result = false;
                ClearProjectError();
            }

            return result;
        }

        /// <summary>
        /// Applies the same open-interval overlap rule as the entity overload, but reads the
        /// sub-entity's stations directly, without late binding.
        /// </summary>
        private bool IsInRange(AlignmentSubEntity se)
        {
            bool result = default;
            try
            {
                // The non-short-circuit & evaluates both comparisons; a sub-entity ending exactly
                // at m_dStaStart or starting exactly at m_dStaEnd is treated as outside.
                if (se.EndStation > m_dStaStart & se.StartStation < m_dStaEnd)
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                SetProjectError(e);
                result = false;
                ClearProjectError();
            }

            return result;
        }

        /// <summary>
        /// Fills AlignDataArr with rows for the stations in the inclusive window [stationStart,
        /// stationEnd]. Only stations at begin or end of alignment, CPI, PI or SPI are stored. A
        /// second pass then fills each row's distance and direction from the row before it. It
        /// returns true on every path that completes.
        /// </summary>
        public static bool ExtractData(AeccAlignment oAlignment, double stationStart, double stationEnd)
        {
            var oStations = oAlignment.GetStations(AeccStationType.aeccAll, 0d, 0d);
            AeccAlignmentStation oStation;
            // The ambient station precision and rounding settings are applied both to each station
            // and to the last stored station, so the window test and the duplicate check compare
            // values rounded the same way.
            AeccSettingsStation StationSetting = ReportApplication.AeccXDatabase.Settings.AlignmentSettings.AmbientSettings.StationSettings;
            AeccAlignmentStation oSta;
            // Clearing first keeps rows from an earlier call out of this table.
            AlignDataArr.Clear();
            // The branches below leave nCount unchanged overall except when a row is stored: they
            // subtract one, and the shared increment at the end adds it back. nCount therefore
            // counts stored rows. dPoleR holds the unrounded station of the last stored row.
            int nCount = 0;
            double dPoleR = 0;
            foreach (AeccAlignmentStation currentOStation in oStations)
            {
                oStation = currentOStation;
                // Example: with precision 2 and ordinary rounding, 99.996 rounds to 100.00 and
                // passes a window that starts at 100.
                double dSta = ReportFormat.RoundDouble(oStation.Station, StationSetting.Precision.Value, StationSetting.Rounding.Value);
                if (dSta >= stationStart & dSta <= stationEnd)
                {
                    oSta = oStation;
                    // Skips a station whose rounded value equals the last stored row's rounded
                    // station. Example: a row stored at 250.0004 rounds to 250.00, so a later
                    // station at 250.0001, which also rounds to 250.00, is skipped. The nCount > 0
                    // test stops the initial dPoleR of 0 from hiding a real station at 0.
                    if (nCount > 0 & ReportFormat.RoundDouble(dPoleR, StationSetting.Precision.Value, StationSetting.Rounding.Value) == dSta)
                    {
                        nCount -= 1;
                    }
                    else if (oSta.Type == AeccStationType.aeccMajor)
                    {
                        // Stations of type aeccMajor are left out of the table.
                        nCount -= 1;
                    }
                    else if (oSta.GeometryPointType == AeccGeometryPointType.aeccBegOfAlign | oSta.GeometryPointType == AeccGeometryPointType.aeccEndOfAlign | oSta.GeometryPointType == AeccGeometryPointType.aeccCPI | oSta.GeometryPointType == AeccGeometryPointType.aeccPI | oSta.GeometryPointType == AeccGeometryPointType.aeccSPI)
                    {
                        // Row layout: [0] is the station text with derived stationing, [1] and [2]
                        // are the formatted northing and easting, [3] and [4] hold the distance
                        // and direction filled by the second pass, and [5] and [6] hold the raw
                        // northing and easting used for those calculations.
                        object[] data = new object[7];
                        data[0] = ReportUtilities.GetStationStringWithDerived(oAlignment, oSta.Station);
                        data[1] = FormatCoordSettings(oSta.Northing);
                        data[2] = FormatCoordSettings(oSta.Easting);
                        data[5] = oStation.Northing;
                        data[6] = oStation.Easting;
                        // Stores this station so the duplicate check on the next stations can
                        // compare against it.
                        dPoleR = oSta.Station;
                        // Rows are keyed by the unrounded station value.
                        AlignDataArr[oSta.Station] = data;
                    }
                    else
                    {
                        nCount -= 1;
                    }

                    oSta = null;
                    // Balances the decrement made in every branch except the one that stores a
                    // row.
                    nCount += 1;
                }
            }

            double oldN = default;
            double oldE = default;
            // The course pass needs at least two rows. With zero or one row, [3] and [4] stay
            // unset.
            if (AlignDataArr.Count >= 2)
            {
                // The first row visited has no previous point, so it gets empty strings for
                // distance and direction and only seeds oldN and oldE.
                bool doing = true;
                foreach (object[] CurrData in AlignDataArr.Values)
                {
                    if (doing)
                    {
                        oldE = ToDouble(CurrData[6]);
                        oldN = ToDouble(CurrData[5]);
                        CurrData[3] = "";
                        CurrData[4] = "";
                        doing = false;
                    }
                    else
                    {
                        // Distance from the previous row's raw point to this row's point,
                        // formatted with the distance settings.
                        CurrData[3] = FormatDistSettings(ReportUtilities.CalcDist(ToDouble(CurrData[5]), ToDouble(CurrData[6]), oldN, oldE));
                        // The angle from the previous point to this one is converted as π/2 minus
                        // the CalcDirRad result before formatting. Example: a result of π/6 is
                        // shown as π/3.
                        CurrData[4] = FormatDirSettings(Math.PI / 2 - ReportUtilities.CalcDirRad(oldN, oldE, ToDouble(CurrData[5]), ToDouble(CurrData[6])));
                        // The previous point moves forward only after this row's course is
                        // computed, so each course runs between neighbouring rows.
                        oldE = ToDouble(CurrData[6]);
                        oldN = ToDouble(CurrData[5]);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Estimates the direction at an entity end by sampling the alignment at two stations
        /// 9.999999E-07 apart and taking the angle of the vector between them. For the end, it
        /// steps back 0.000001 first, so the second sample falls at EndStation minus 1E-13 and
        /// stays on the entity. Each Point2d takes the first PointLocation output as X and the
        /// second as Y, and the angle is measured from X toward Y.
        /// </summary>
        private static double GetDirection(object ent, AeccAlignment align, bool bStart = false)
        {
            double dSta;
            if (bStart)
            {
                dSta = ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(ent, null, "StartStation", new object[0], null, null, null));
            }
            else
            {
                // SubtractObject is used because EndStation comes back as an object from late
                // binding.
                dSta = ToDouble(Operators.SubtractObject(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(ent, null, "EndStation", new object[0], null, null, null), 0.000001d));
            }

            align.PointLocation(dSta, 0, out double dN, out double dE);
            var pt1 = new Point2d(dN, dE);
            align.PointLocation(dSta + 9.999999E-07d, 0, out dN, out dE);
            var pt2 = new Point2d(dN, dE);
            return pt1.GetVectorTo(pt2).Angle;
        }

        /// <summary>
        /// For a line, gives the angle from start to end when bStart is set, otherwise from end
        /// back to start. For an arc, takes the radial angle from the center to the start or end
        /// point and turns it by −π/2 if clockwise or +π/2 otherwise. Example: a counterclockwise
        /// arc centered at the origin ending at (0,5) has radial angle π/2, which gives π, pointing
        /// toward −X. Any other entity type returns 0.
        /// </summary>
        private static double GetElementDirection(object ent, bool bStart = false)
        {
            double dAngle = 0d;
            var pt1 = default(Point2d);
            var pt2 = default(Point2d);
            // EntityType is read by late binding because ent is typed as object; a successful
            // match then allows the direct cast to AlignmentLine or AlignmentArc.
            if (Operators.ConditionalCompareObjectEqual(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(ent, null, "EntityType", new object[0], null, null, null), AlignmentEntityType.Line, false))
            {
                var oLine = (AlignmentLine)ent;
                if (bStart)
                {
                    pt1 = new Point2d(oLine.StartPoint.X, oLine.StartPoint.Y);
                    pt2 = new Point2d(oLine.EndPoint.X, oLine.EndPoint.Y);
                }
                else
                {
                    pt2 = new Point2d(oLine.StartPoint.X, oLine.StartPoint.Y);
                    pt1 = new Point2d(oLine.EndPoint.X, oLine.EndPoint.Y);
                }

                dAngle = pt1.GetVectorTo(pt2).Angle;
            }
            else if (Operators.ConditionalCompareObjectEqual(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(ent, null, "EntityType", new object[0], null, null, null), AlignmentEntityType.Arc, false))
            {
                var oArc = (AlignmentArc)ent;
                if (bStart)
                {
                    pt1 = new Point2d(oArc.CenterPoint.X, oArc.CenterPoint.Y);
                    pt2 = new Point2d(oArc.StartPoint.X, oArc.StartPoint.Y);
                }
                else
                {
                    pt1 = new Point2d(oArc.CenterPoint.X, oArc.CenterPoint.Y);
                    pt2 = new Point2d(oArc.EndPoint.X, oArc.EndPoint.Y);
                }

                if (oArc.Clockwise)
                {
                    dAngle = pt1.GetVectorTo(pt2).Angle - Math.PI / 2;
                }
                else
                {
                    dAngle = pt1.GetVectorTo(pt2).Angle + Math.PI / 2;
                }
            }

            return dAngle;
        }

        /// <summary>
        /// Samples the alignment at dStation and at dStation + delta and returns the angle from the
        /// second sample back to the first, which is the reverse of GetDirection's vector. The two
        /// MsgBox calls show modal boxes before and after sampling, and execution waits until each
        /// one is dismissed.
        /// </summary>
        private static double GetReturnDirection(double dStation, double delta, AeccAlignment align)
        {
            Interaction.MsgBox("get", MsgBoxStyle.ApplicationModal);
            align.PointLocation(dStation, 0, out double dN, out double dE);
            var pt1 = new Point2d(dN, dE);
            align.PointLocation(dStation + delta, 0, out dN, out dE);
            var pt2 = new Point2d(dN, dE);
            Interaction.MsgBox("return", MsgBoxStyle.ApplicationModal);
            return pt2.GetVectorTo(pt1).Angle;
        }

        /// <summary>
        /// Writes a spiral block to the text stream. The block has a header chosen by curve type,
        /// the start point, the long and short tangents, the long chord, the length, the spiral
        /// angle and the Xs, Ys, p, k and k' values. The distances use the distance formatter; the
        /// angle uses the drawing's ambient angle settings, read once at the start.
        /// </summary>
        private static void WriteSpiral(object spiral, Alignment align, StreamWriter sw)
        {
            int nPrecision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Precision.Value;
            int nunit = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Unit.Value;
            int nRounding = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Rounding.Value;
            int nFormat = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Format.Value;
            int nSign = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Sign.Value;
            // Any curve type other than InCurve gets the Spiral-Out header.
            if (Operators.ConditionalCompareObjectEqual(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "CurveType", new object[0], null, null, null), SpiralCurveType.InCurve, false))
            {
                sw.WriteLine("************Spiral-In  ****************");
            }
            else
            {
                sw.WriteLine("************Spiral-Out  ***************");
            }

            // As in LastAlignmentPoint, N is printed from the point's Y and E from its X.
            sw.WriteLine("        SI  N " + FormatCoordinate(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "StartPoint", new object[0], null, null, null), null, "Y", new object[0], null, null, null)), "") + "  E " + FormatCoordinate(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "StartPoint", new object[0], null, null, null), null, "X", new object[0], null, null, null)), ""));
            sw.WriteLine("        Long  Tangent     " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "LongTangent", new object[0], null, null, null)), ""));
            sw.WriteLine("        Short Tangent     " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "ShortTangent", new object[0], null, null, null)), ""));
            // The long chord is the straight distance from StartPoint to EndPoint, found by
            // calling GetDistanceTo through late binding with EndPoint as the argument.
            sw.WriteLine("        Long  Chord       " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "StartPoint", new object[0], null, null, null), null, "GetDistanceTo", new object[]
            {
                Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "EndPoint", new object[0], null, null, null)
            }, null, null, new bool[]
            {
                true
            })), ""));
            sw.WriteLine("        Spiral Length     " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "Length", new object[0], null, null, null)), ""));
            // The printed spiral angle is π minus SPIAngle. Example: an SPIAngle of 0.9π is shown
            // as 0.1π in the configured unit, precision, rounding, format and sign.
            sw.WriteLine("        Spiral Angle      " + ReportFormat.FormatAngle(ToDouble(Math.PI - ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "SPIAngle", new object[0], null, null, null))), (AeccAngleUnitType)nunit, nPrecision, (AeccRoundingType)nRounding, (AeccFormatType)nFormat, (AeccSignType)nSign));
            sw.WriteLine("        Xs                " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "TotalX", new object[0], null, null, null)), ""));
            sw.WriteLine("        Ys                " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "TotalY", new object[0], null, null, null)), ""));
            sw.WriteLine("        p                 " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "P", new object[0], null, null, null)), ""));
            sw.WriteLine("        k                 " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "K", new object[0], null, null, null)), ""));
            sw.WriteLine("        k'                " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "P", new object[0], null, null, null)), ""));
            double dStation = 0d;
            double dOffset = 0d;
            // Projects the SPI point's X and Y onto the alignment, which fills dStation and
            // dOffset through ref.
            align.StationOffset(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "SPIPoint", new object[0], null, null, null), null, "X", new object[0], null, null, null)), ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "SPIPoint", new object[0], null, null, null), null, "Y", new object[0], null, null, null)), ref dStation, ref dOffset);
        }

        /// <summary>
        /// Produces the same spiral block as WriteSpiral, line for line and in the same order, but
        /// sends each line to ReportWriter.RenderLine with false as the second argument. A change
        /// to one writer's labels or values needs the same change in the other to keep text and
        /// HTML reports matching.
        /// </summary>
        private static void WriteSpiral_Html(object spiral, Alignment align, ReportWriter rw)
        {
            int nPrecision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Precision.Value;
            int nunit = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Unit.Value;
            int nRounding = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Rounding.Value;
            int nFormat = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Format.Value;
            int nSign = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Sign.Value;
            // As in the text writer, only InCurve gets the Spiral-In header; every other curve
            // type is labelled Spiral-Out.
            if (Operators.ConditionalCompareObjectEqual(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "CurveType", new object[0], null, null, null), SpiralCurveType.InCurve, false))
            {
                rw.RenderLine("************Spiral-In  ****************", false);
            }
            else
            {
                rw.RenderLine("************Spiral-Out  ***************", false);
            }

            rw.RenderLine("        SI  N " + FormatCoordinate(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "StartPoint", new object[0], null, null, null), null, "Y", new object[0], null, null, null)), "") + "  E " + FormatCoordinate(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "StartPoint", new object[0], null, null, null), null, "X", new object[0], null, null, null)), ""), false);
            rw.RenderLine("        Long  Tangent     " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "LongTangent", new object[0], null, null, null)), ""), false);
            rw.RenderLine("        Short Tangent     " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "ShortTangent", new object[0], null, null, null)), ""), false);
            rw.RenderLine("        Long  Chord       " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "StartPoint", new object[0], null, null, null), null, "GetDistanceTo", new object[]
            {
                Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "EndPoint", new object[0], null, null, null)
            }, null, null, new bool[]
            {
                true
            })), ""), false);
            rw.RenderLine("        Spiral Length     " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "Length", new object[0], null, null, null)), ""), false);
            // Uses the same π minus SPIAngle conversion and ambient angle settings as the text
            // writer.
            rw.RenderLine("        Spiral Angle      " + ReportFormat.FormatAngle(ToDouble(Math.PI - ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "SPIAngle", new object[0], null, null, null))), (AeccAngleUnitType)nunit, nPrecision, (AeccRoundingType)nRounding, (AeccFormatType)nFormat, (AeccSignType)nSign), false);
            rw.RenderLine("        Xs                " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "TotalX", new object[0], null, null, null)), ""), false);
            rw.RenderLine("        Ys                " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "TotalY", new object[0], null, null, null)), ""), false);
            rw.RenderLine("        p                 " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "P", new object[0], null, null, null)), ""), false);
            rw.RenderLine("        k                 " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "K", new object[0], null, null, null)), ""), false);
            rw.RenderLine("        k'                " + FormatDistance(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "P", new object[0], null, null, null)), ""), false);
            double dStation = 0d;
            double dOffset = 0d;
            // Projects the SPI point onto the alignment in the same way as the text writer,
            // filling dStation and dOffset through ref.
            align.StationOffset(ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "SPIPoint", new object[0], null, null, null), null, "X", new object[0], null, null, null)), ToDouble(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(spiral, null, "SPIPoint", new object[0], null, null, null), null, "Y", new object[0], null, null, null)), ref dStation, ref dOffset);
        }
    }
}
