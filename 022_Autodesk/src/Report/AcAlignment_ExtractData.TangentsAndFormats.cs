/*
 * Writes the tangent parts of an alignment report and formats directions, distances, coordinates
 * and areas from the drawing's ambient settings, read from ReportApplication.AeccXDatabase. The
 * tangent writers read the line's properties through late binding. They take the direction from
 * the vector between its start and end points and print the northing and easting of each end with
 * the station string from the alignment. CheckStationEquations_Html splits a tangent at every
 * station equation that lies strictly inside it. Each formatter reads its settings again on every
 * call, so a change to the drawing settings shows in the next value formatted.
 */
global using Autodesk.AECC.Interop.Land;
global using Autodesk.Civil.ApplicationServices;
global using Autodesk.Civil.DatabaseServices;
global using HtmlTextWriter = System.Web.UI.HtmlTextWriter;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime;
namespace Report
{
	internal partial class AcAlignment_ExtractData
	{
		/// <summary>
		/// Prints a tangent as one or more pieces, each with a direction, a length and an end point
		/// with its station. The direction is taken once from GetElementDirection and reused for
		/// every piece, since a straight line keeps one bearing.
		/// </summary>
		private static void CheckStationEquations_Html(global::Autodesk.Civil.DatabaseServices.Alignment oAlignment, AlignmentLine line, ReportWriter rw)
		{
			StationEquationCollection stationEquations = oAlignment.StationEquations;
			double elementDirection = GetElementDirection(line, bStart: true);
			string sLine = "";
			// A fixed gap of fifteen spaces between the easting and the station string on each
			// point line.
			string text = "               ";
			// With no equations the whole length and the end point are written here. The closing
			// block below is skipped because it needs Count > 0, so nothing is written twice.
			if (stationEquations.Count == 0)
			{
				rw.RenderLine("  " + FormatDirection(elementDirection) + "   " + FormatDistance(((AlignmentCurve)line).Length), bAddLinebreak: false);
				Point2d endPoint = ((AlignmentCurve)line).EndPoint;
				sLine = "  N " + FormatCoordinate(endPoint.Y) + "  E " + FormatCoordinate(endPoint.X) + text + oAlignment.GetStationStringWithEquations(((AlignmentCurve)line).EndStation);
				rw.RenderLine(sLine, bAddLinebreak: false);
			}
			// segmentStart holds the raw station where the current piece begins and moves forward
			// to each equation inside the tangent. Example: a tangent from 100 to 500 with one
			// equation at 300 prints a piece of 300 - 100 = 200 and then a final piece of 500 -
			// 300 = 200.
			double segmentStart = ((AlignmentCurve)line).StartStation;
			IEnumerator<StationEquation> enumerator = stationEquations.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					StationEquation current = enumerator.Current;
					// Both comparisons are strict. An equation lying exactly on the start or end
					// station does not split the tangent.
					if (((AlignmentCurve)line).StartStation < current.RawStationBack && current.RawStationBack < ((AlignmentCurve)line).EndStation)
					{
						// The piece length is the difference of raw station values from
						// segmentStart to the equation's RawStationBack.
						rw.RenderLine("  " + FormatDirection(elementDirection) + "   " + FormatDistance(current.RawStationBack - segmentStart), bAddLinebreak: false);
						double eqEasting = 0.0;
						double eqNorthing = 0.0;
						// Offset 0.0 asks for the point on the alignment itself. The easting and
						// northing come back through the ref arguments.
						oAlignment.PointLocation(current.RawStationBack, 0.0, ref eqEasting, ref eqNorthing);
						Point2d endPoint = new Point2d(eqEasting, eqNorthing);
						// The 0.0001 offset picks a station just before the equation, and that
						// string is printed as the back station. The unshifted value on the next
						// lines is printed as the ahead station.
						sLine = "  N " + FormatCoordinate(endPoint.Y) + "  E " + FormatCoordinate(endPoint.X) + text + oAlignment.GetStationStringWithEquations(current.RawStationBack - 0.0001);
						rw.RenderLine(sLine, bAddLinebreak: false);
						rw.RenderLine("", bAddLinebreak: false);
						rw.RenderLine("**Station Equation**    Station Back: " + oAlignment.GetStationStringWithEquations(current.RawStationBack - 0.0001) + "    Station Ahead: " + oAlignment.GetStationStringWithEquations(current.RawStationBack), bAddLinebreak: false);
						rw.RenderLine("", bAddLinebreak: false);
						// The next piece, or the final block, measures from this equation.
						segmentStart = current.RawStationBack;
					}
				}
				// This block runs once after all equations are checked. It writes the part after
				// the last equation inside the tangent, or the full length if none is inside.
				if (stationEquations.Count > 0)
				{
					rw.RenderLine("  " + FormatDirection(elementDirection) + "   " + FormatDistance(((AlignmentCurve)line).EndStation - segmentStart), bAddLinebreak: false);
					// The final piece ends at the line's own EndPoint, so no PointLocation lookup
					// is needed here.
					Point2d endPoint = ((AlignmentCurve)line).EndPoint;
					sLine = "  N " + FormatCoordinate(endPoint.Y) + "  E " + FormatCoordinate(endPoint.X) + text + oAlignment.GetStationStringWithEquations(((AlignmentCurve)line).EndStation);
					rw.RenderLine(sLine, bAddLinebreak: false);
				}
			}
			finally
			{
				// Runs even if rendering throws, so the enumerator is always disposed.
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
		}

		/// <summary>
		/// Plain-text tangent block written to a StreamWriter: a banner line, the start northing,
		/// easting and station, then the direction and length, then the end northing, easting and
		/// station. All property reads on line are late-bound, so any object that has these members
		/// by name can be passed.
		/// </summary>
		private static void WriteTangent(object line, global::Autodesk.Civil.DatabaseServices.Alignment align, StreamWriter sw)
		{
			object left = NewLateBinding.LateGet(line, null, "StartPoint", new object[0], null, null, null);
			object[] obj = new object[1] { NewLateBinding.LateGet(line, null, "EndPoint", new object[0], null, null, null) };
			object[] array = obj;
			// The flag marks the single GetVectorTo argument as one to copy back after the
			// late-bound call.
			bool[] array2 = new bool[1] { true };
			bool[] array3 = array2;
			object obj2 = NewLateBinding.LateGet(left, null, "GetVectorTo", obj, null, null, array2);
			// When the flag is still true after the call, the argument value is assigned to the
			// line's EndPoint property.
			if (array3[0])
			{
				NewLateBinding.LateSetComplex(line, null, "EndPoint", new object[1] { array[0] }, null, null, OptimisticSet: true, RValueBase: false);
			}
			// The direction is the Angle of the start-to-end vector, passed through
			// FormatDirection.
			object left2 = FormatDirection(Conversions.ToDouble(NewLateBinding.LateGet(obj2, null, "Angle", new object[0], null, null, null)));
			object right = FormatDistance(Conversions.ToDouble(NewLateBinding.LateGet(line, null, "Length", new object[0], null, null, null)));
			// A gap of seven spaces between the easting and the station string.
			string text = "       ";
			align.GetStationStringWithEquations(Conversions.ToDouble(NewLateBinding.LateGet(line, null, "EndStation", new object[0], null, null, null)));
			sw.WriteLine("************Tangent    *** *************");
			// Northing (Y) is printed before easting (X), and the start point is read again from
			// the line rather than reused from left.
			sw.WriteLine("        N   " + FormatCoordinate(Conversions.ToDouble(NewLateBinding.LateGet(NewLateBinding.LateGet(line, null, "StartPoint", new object[0], null, null, null), null, "Y", new object[0], null, null, null))) + "  E " + FormatCoordinate(Conversions.ToDouble(NewLateBinding.LateGet(NewLateBinding.LateGet(line, null, "StartPoint", new object[0], null, null, null), null, "X", new object[0], null, null, null))) + text + align.GetStationStringWithEquations(Conversions.ToDouble(NewLateBinding.LateGet(line, null, "StartStation", new object[0], null, null, null))));
			sw.WriteLine(Operators.ConcatenateObject((object)"        Direction         ", left2));
			sw.WriteLine(Operators.ConcatenateObject((object)"        Length            ", right));
			sw.WriteLine("        N   " + FormatCoordinate(Conversions.ToDouble(NewLateBinding.LateGet(NewLateBinding.LateGet(line, null, "EndPoint", new object[0], null, null, null), null, "Y", new object[0], null, null, null))) + "  E " + FormatCoordinate(Conversions.ToDouble(NewLateBinding.LateGet(NewLateBinding.LateGet(line, null, "EndPoint", new object[0], null, null, null), null, "X", new object[0], null, null, null))) + text + align.GetStationStringWithEquations(Conversions.ToDouble(NewLateBinding.LateGet(line, null, "EndStation", new object[0], null, null, null))));
		}

		/// <summary>
		/// Same steps and text as WriteTangent, but each line goes through rw.RenderLine with no
		/// line break added. The object concatenations are converted with Conversions.ToString
		/// before rendering.
		/// </summary>
		private static void WriteTangent_Html(object line, global::Autodesk.Civil.DatabaseServices.Alignment align, ReportWriter rw)
		{
			object left = NewLateBinding.LateGet(line, null, "StartPoint", new object[0], null, null, null);
			object[] obj = new object[1] { NewLateBinding.LateGet(line, null, "EndPoint", new object[0], null, null, null) };
			object[] array = obj;
			bool[] array2 = new bool[1] { true };
			bool[] array3 = array2;
			object obj2 = NewLateBinding.LateGet(left, null, "GetVectorTo", obj, null, null, array2);
			if (array3[0])
			{
				NewLateBinding.LateSetComplex(line, null, "EndPoint", new object[1] { array[0] }, null, null, OptimisticSet: true, RValueBase: false);
			}
			object left2 = FormatDirection(Conversions.ToDouble(NewLateBinding.LateGet(obj2, null, "Angle", new object[0], null, null, null)));
			object right = FormatDistance(Conversions.ToDouble(NewLateBinding.LateGet(line, null, "Length", new object[0], null, null, null)));
			string text = "       ";
			align.GetStationStringWithEquations(Conversions.ToDouble(NewLateBinding.LateGet(line, null, "EndStation", new object[0], null, null, null)));
			rw.RenderLine("************Tangent    *** *************", bAddLinebreak: false);
			rw.RenderLine("        N   " + FormatCoordinate(Conversions.ToDouble(NewLateBinding.LateGet(NewLateBinding.LateGet(line, null, "StartPoint", new object[0], null, null, null), null, "Y", new object[0], null, null, null))) + "  E " + FormatCoordinate(Conversions.ToDouble(NewLateBinding.LateGet(NewLateBinding.LateGet(line, null, "StartPoint", new object[0], null, null, null), null, "X", new object[0], null, null, null))) + text + align.GetStationStringWithEquations(Conversions.ToDouble(NewLateBinding.LateGet(line, null, "StartStation", new object[0], null, null, null))), bAddLinebreak: false);
			rw.RenderLine(Conversions.ToString(Operators.ConcatenateObject((object)"        Direction         ", left2)), bAddLinebreak: false);
			rw.RenderLine(Conversions.ToString(Operators.ConcatenateObject((object)"        Length            ", right)), bAddLinebreak: false);
			rw.RenderLine("        N   " + FormatCoordinate(Conversions.ToDouble(NewLateBinding.LateGet(NewLateBinding.LateGet(line, null, "EndPoint", new object[0], null, null, null), null, "Y", new object[0], null, null, null))) + "  E " + FormatCoordinate(Conversions.ToDouble(NewLateBinding.LateGet(NewLateBinding.LateGet(line, null, "EndPoint", new object[0], null, null, null), null, "X", new object[0], null, null, null))) + text + align.GetStationStringWithEquations(Conversions.ToDouble(NewLateBinding.LateGet(line, null, "EndStation", new object[0], null, null, null))), bAddLinebreak: false);
		}

		/// <summary>
		/// Reads the nine direction settings and passes them to ReportFormat.FormatDirection with
		/// false as the last argument.
		/// </summary>
		private static string FormatDirection(double dValue, bool bFudge = true)
		{
			int value = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Precision.Value;
			AeccFormatType value2 = (AeccFormatType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Format.Value;
			AeccRoundingType value3 = (AeccRoundingType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Rounding.Value;
			AeccAngleUnitType value4 = (AeccAngleUnitType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Unit.Value;
			AeccDirectionType value5 = (AeccDirectionType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Direction.Value;
			AeccCapitalizationType value6 = (AeccCapitalizationType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Capitalization.Value;
			AeccSignType value7 = (AeccSignType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.Sign.Value;
			AeccMeasurementType value8 = (AeccMeasurementType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.MeasurementType.Value;
			AeccBearingQuadrantType value9 = (AeccBearingQuadrantType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings.BearingQuadrant.Value;
			// The argument order differs from the order the settings are read: unit, precision,
			// rounding, format, direction type, capitalization, sign, measurement type, bearing
			// quadrant.
			return ReportFormat.FormatDirection(dValue, value4, value, value3, value2, value5, value6, value7, value8, value9, false);
		}

		/// <summary>
		/// Formats a distance with the unit, rounding, precision and sign from the distance
		/// settings, then appends sUnits after the formatted number.
		/// </summary>
		private static string FormatDistance(double dDist, string sUnits = "")
		{
			AeccCoordinateUnitType value = (AeccCoordinateUnitType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Unit.Value;
			AeccRoundingType value2 = (AeccRoundingType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Rounding.Value;
			int value3 = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Precision.Value;
			AeccSignType value4 = (AeccSignType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Sign.Value;
			// This call passes true as the last argument to ReportFormat, while the coordinate and
			// area formatters pass false.
			return Conversions.ToString(Operators.ConcatenateObject(ReportFormat.FormatDistance(dDist, value, value3, value2, value4, true), sUnits));
		}

		/// <summary>
		/// Same pattern as FormatDistance but with the coordinate settings. The tangent writers use
		/// it for every northing and easting they print.
		/// </summary>
		private static string FormatCoordinate(double dCoord, string sUnits = "")
		{
			AeccCoordinateUnitType value = (AeccCoordinateUnitType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.CoordinateSettings.Unit.Value;
			AeccRoundingType value2 = (AeccRoundingType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.CoordinateSettings.Rounding.Value;
			int value3 = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.CoordinateSettings.Precision.Value;
			AeccSignType value4 = (AeccSignType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.CoordinateSettings.Sign.Value;
			return Conversions.ToString(Operators.ConcatenateObject(ReportFormat.FormatCoordinate(dCoord, value, value3, value2, value4, false), sUnits));
		}

		/// <summary>
		/// Same pattern again with the area settings, including their own area unit type, and
		/// sUnits appended after the number.
		/// </summary>
		private static string FormatArea(double dCoord, string sUnits = "")
		{
			AeccAreaUnitType value = (AeccAreaUnitType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AreaSettings.Unit.Value;
			AeccRoundingType value2 = (AeccRoundingType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AreaSettings.Rounding.Value;
			int value3 = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AreaSettings.Precision.Value;
			AeccSignType value4 = (AeccSignType)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AreaSettings.Sign.Value;
			return Conversions.ToString(Operators.ConcatenateObject(ReportFormat.FormatArea(dCoord, value, value3, value2, value4, false), sUnits));
		}
	}
}
