/*
 * Writes sections of an alignment report: curve data blocks as plain text or through a
 * ReportWriter, a radial bearing line for non-tangent arcs, tangent line rows, and station
 * equation notes. Angle values are formatted with the drawing's ambient angle settings, which are
 * read anew on each call. For station equations, CheckEntForStationEquation collects every
 * equation whose raw station back lies inside an element into a caller-owned sorted dictionary. It
 * then writes those that belong to the requested element and end. The class-level fields _sLastKey
 * and _sLastSqRawStaBack carry the last written equation across calls so that the same note is not
 * written twice in a row.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Autodesk.AECC.Interop.Land;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.ApplicationServices;

using Acad = Autodesk.AutoCAD;



using Autodesk.AutoCAD.DatabaseServices; 
using Autodesk.AutoCAD.EditorInput; 
using Autodesk.AutoCAD.Runtime; 
using Autodesk.AutoCAD.ApplicationServices; 
using HWND = System.IntPtr; 
using Autodesk.AutoCAD.Colors; 
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface; 
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Windows;


namespace Report
{    
	/// <summary>
	/// AutoCAD Alignment Report Extract Data
	/// </summary> 
	internal partial class AcAlignment_ExtractData
	{
		 
		/// <summary>
		/// Writes one curve block to the text stream; the arc is dynamic, so its properties are
		/// resolved at run time and must exist on whatever object is passed.
		/// </summary>
		private static void WriteArc(dynamic arc, Alignment align, StreamWriter sw)
		{

			// The angle precision, unit, rounding, format and sign are stored as ints here and
			// cast back to the Aecc enum types when they are passed to ReportFormat.FormatAngle.
			int iOutputPrecision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Precision.Value;
			int iOutputUnits = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Unit.Value;
			int iOutputRounding = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Rounding.Value;
			int iOutputFormat = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Format.Value;
			int iOutputSign = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Sign.Value; 

			sw.WriteLine("************ Curve  ***************");
			// Northing is the Y value and easting is the X value; the centre point goes through
			// FormatCoordinate, while the PI below goes through FormatDistance.
			sw.WriteLine("        CC N " + FormatCoordinate(arc.CenterPoint.Y, "") + "  E " + FormatCoordinate(arc.CenterPoint.X, ""));
			sw.WriteLine("        PI N " + FormatDistance(arc.PIPoint.Y, "") + "  E " + FormatDistance(arc.PIPoint.X, ""));
			sw.WriteLine("        TAN " + FormatDistance(arc.ExternalTangent, ""));
			sw.WriteLine("        Distance " + FormatDistance(arc.ChordLength, "") + "   Bearing " + FormatDirection(arc.ChordDirection, true));
			sw.WriteLine("        External Distance " + FormatDistance(arc.ExternalSecant, ""));
			sw.WriteLine("        Middle Ordinate   " +  FormatDistance(arc.MidOrdinate, ""));
			sw.WriteLine("        Radius            " +  FormatDistance(arc.Radius, ""));
			// DEG reports the arc's DeflectedAngle and DELTA reports its Delta, and both use the
			// same ambient angle settings.
			sw.WriteLine("        DEG               " +  ReportFormat.FormatAngle(arc.DeflectedAngle, (AeccAngleUnitType)iOutputUnits, iOutputPrecision,
				(AeccRoundingType)iOutputRounding, (AeccFormatType)iOutputFormat, (AeccSignType)iOutputSign ));
			sw.WriteLine("        DELTA             " + ReportFormat.FormatAngle(arc.Delta, (AeccAngleUnitType)iOutputUnits, iOutputPrecision,
				(AeccRoundingType)iOutputRounding, (AeccFormatType)iOutputFormat, (AeccSignType)iOutputSign ));
			// Only LENGTH passes a foot-mark suffix; every other distance on this block passes an
			// empty suffix.
			sw.WriteLine("        LENGTH            " + FormatDistance(arc.Length, "'"));			
		}

		/// <summary>
		/// Produces the same lines as WriteArc but sends each one through RenderLine with false, so
		/// a change to one layout has to be copied to the other to keep the two reports matching.
		/// </summary>
		private static void WriteArc_Html(dynamic arc, Alignment align, ReportWriter rw)
		{
			int iOutputPrecision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Precision.Value;
			int iOutputUnits = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Unit.Value;
			int iOutputRounding = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Rounding.Value;
			int iOutputFormat = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Format.Value;
			int iOutputSign = (int)ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.AngleSettings.Sign.Value; 

			rw.RenderLine("************ Curve  ***************", false);
			rw.RenderLine("        CC N " + FormatCoordinate(arc.CenterPoint.Y, "") + "  E " + FormatCoordinate(arc.CenterPoint.X, ""), false);
			rw.RenderLine("        PI N " + FormatDistance(arc.PIPoint.Y, "") + "  E " + FormatDistance(arc.PIPoint.X, ""), false);
			rw.RenderLine("        TAN " + FormatDistance(arc.ExternalTangent, ""), false);
			rw.RenderLine("        Distance " + FormatDistance(arc.ChordLength, "") + "   Bearing " + FormatDirection(arc.ChordDirection, true), false);
			rw.RenderLine("        External Distance " + FormatDistance(arc.ExternalSecant,""), false);
			rw.RenderLine("        Middle Ordinate   " +  FormatDistance(arc.MidOrdinate, ""), false);
			rw.RenderLine("        Radius            " +  FormatDistance(arc.Radius, ""), false);
			rw.RenderLine("        DEG               " + ReportFormat.FormatAngle(arc.DeflectedAngle, (AeccAngleUnitType)iOutputUnits, iOutputPrecision,
				(AeccRoundingType)iOutputRounding, (AeccFormatType)iOutputFormat, (AeccSignType)iOutputSign ), false);
			rw.RenderLine("        DELTA             " + ReportFormat.FormatAngle(arc.Delta, (AeccAngleUnitType)iOutputUnits, iOutputPrecision,
				(AeccRoundingType)iOutputRounding, (AeccFormatType)iOutputFormat, (AeccSignType)iOutputSign ), false);
			rw.RenderLine("        LENGTH            " +  FormatDistance(arc.Length, "'"), false);			
		}

		/// <summary>
		/// Builds the "Non-Tangent" radial bearing text for an arc, measured at the PC by default
		/// or at the PT when bLast is true.
		/// </summary>
		private static string RadialBearing(AlignmentArc arc, bool bLast = false)
		{
			Acad.Geometry.Point2d pt;
			string sBearing = ""; 
			
			// Get bearing from CCW angle of vector from center to PC (or to PT if bLast = True)
			if(!bLast)
				pt = arc.StartPoint;
			else
				pt = arc.EndPoint; 

    		// Vector2d.Angle gives the counterclockwise angle of the centre-to-point vector from
    		// the +X axis; for example, centre (0,0) and start (0,10) give π/2, which
    		// FormatDirection turns into a bearing string.
    		sBearing = "  **Non-Tangent** Radial Bearing " + FormatDirection(arc.CenterPoint.GetVectorTo(pt).Angle, false);

			return sBearing; 
		}

		/// <summary>
		/// Writes one tangent row, bearing then length, followed by the northing, easting and
		/// equation-aware station at the line's end.
		/// </summary>
		private static void WriteAlignmentLineData(Alignment align, AlignmentLine line, StreamWriter sw)
		{			
			StationEquationCollection sqs;
			double dDir;  
			string outstr;
			string outstrPC; 

			sqs = align.StationEquations;
			dDir = GetElementDirection(line, true); 
			outstr = "";
			// Fifteen spaces separate the end coordinates from the station text on the second row.
			outstrPC = "               ";
			sw.WriteLine("  " + FormatDirection(dDir, true) + "   " + 
				FormatDistance(line.Length, ""));
			outstr = "  N " + FormatCoordinate(line.EndPoint.Y, "") + "  E " + FormatCoordinate(line.EndPoint.X, "") + outstrPC + align.GetStationStringWithEquations(line.EndStation);
			sw.WriteLine(outstr);			

		}
			
		/// <summary>
		/// Returns true only when the equation's raw station back falls inside the element's
		/// inclusive station range and at or before its midpoint; for an element running 100 to 300
		/// (mid 200), 200 gives true, 250 gives false and 350 gives false. Any other object type
		/// also gives false.
		/// </summary>
		private static bool IsStaEqNearEntStart(StationEquation sq, dynamic o)
		{
			bool isSQNearStartPoint = false;
			double dMid = 0;
			AlignmentArc pArc = null;
			AlignmentLine pLine = null;
			AlignmentSubEntityArc pArcSub = null;
			AlignmentSubEntityLine pLineSub = null;
			AlignmentSubEntitySpiral pSpiralSub = null;

			if (o is AlignmentArc)
			{
				pArc = (AlignmentArc)o;
		        // Both comparisons use the non-short-circuit &, which gives the same result here
		        // because neither side has side effects.
		        if (pArc.StartStation <= sq.RawStationBack & sq.RawStationBack <= pArc.EndStation)
		        {
					dMid = (pArc.EndStation - pArc.StartStation) / 2 + pArc.StartStation;
		            if (sq.RawStationBack <= dMid)
					{
						isSQNearStartPoint = true;
					} else {
						isSQNearStartPoint = false;
					}
		        }		
			} else if(o is AlignmentLine) {
				pLine = (AlignmentLine)o;
				if (pLine.StartStation <= sq.RawStationBack & sq.RawStationBack <= pLine.EndStation)
		        {
					dMid = (pLine.EndStation - pLine.StartStation) / 2 + pLine.StartStation;
		            if (sq.RawStationBack <= dMid)
					{
						isSQNearStartPoint = true;
					} else {
		                isSQNearStartPoint = false;
		            }
				}
			} else if(o is AlignmentSubEntityArc) {
				pArcSub = (AlignmentSubEntityArc)o;
				if (pArcSub.StartStation <= sq.RawStationBack & sq.RawStationBack <= pArcSub.EndStation)
		        {
					dMid = (pArcSub.EndStation - pArcSub.StartStation) / 2 + pArcSub.StartStation;
		            if (sq.RawStationBack <= dMid) 
					{
						isSQNearStartPoint = true;
					} else {
						isSQNearStartPoint = false;
					}
				}
			} else if(o is AlignmentSubEntityLine) {
				pLineSub = (AlignmentSubEntityLine)o;
				if (pLineSub.StartStation <= sq.RawStationBack & sq.RawStationBack <= pLineSub.EndStation)
		        {
					dMid = (pLineSub.EndStation - pLineSub.StartStation) / 2 + pLineSub.StartStation;
		            if (sq.RawStationBack <= dMid)
					{
						isSQNearStartPoint = true;
					} else {
		                isSQNearStartPoint = false;
		            }
				}
			} else if(o is AlignmentSubEntitySpiral) {
				pSpiralSub = (AlignmentSubEntitySpiral)o;
				if (pSpiralSub.StartStation <= sq.RawStationBack & sq.RawStationBack <= pSpiralSub.EndStation)
		        {
					dMid = (pSpiralSub.EndStation - pSpiralSub.StartStation) / 2 + pSpiralSub.StartStation;
		            if (sq.RawStationBack <= dMid)
					{
						isSQNearStartPoint = true;
					} else {
		                isSQNearStartPoint = false;
		            }
				}				
			}
			return isSQNearStartPoint; 
		}

		/// <summary>
		/// Adds the station equations that fall on element iNum to sdSQ, then writes the notes that
		/// match bIsStartPoint, so a caller can output equations near an element's start and, in a
		/// later call, those near its end.
		/// </summary>
		private static void CheckEntForStationEquation(bool bIsStartPoint, int iNum, Alignment align, dynamic o, StreamWriter sw, 
			ref SortedDictionary<string, StationEquation> sdSQ)
		{
			StationEquationCollection sqs = align.StationEquations;
			double dDir = GetElementDirection(o, true);
			AlignmentArc pArc = null;
			AlignmentLine pLine = null;
			AlignmentSubEntityArc pArcSub = null;
			AlignmentSubEntityLine pLineSub = null;
			AlignmentSubEntitySpiral pSpiralSub = null;
		    bool bIsSQNearEntStart = false;
			StationEquation pSQ = null;
			string sqKey;

		    if (o is AlignmentArc)
			{
		        pArc = (AlignmentArc)o;	
				// An equation exactly on the shared station of two adjacent elements matches both
				// of them and gets one key per element number.
				foreach(StationEquation sq in sqs)
		        {
		            if (pArc.StartStation <= sq.RawStationBack & sq.RawStationBack <= pArc.EndStation) 
					{
		                bIsSQNearEntStart = IsStaEqNearEntStart(sq, pArc);
						// Example key: element 3, raw station 1250.5, near start gives
						// "3|1250.5|True"; because keys are compared as strings, "10|…" sorts
						// before "2|…". ContainsKey keeps a repeated call from throwing on a
						// duplicate key.
						sqKey = iNum + "|" + sq.RawStationBack + "|" + bIsSQNearEntStart; 
						if(!sdSQ.ContainsKey(sqKey))
						{
							sdSQ.Add(sqKey, sq);
						}
					}
				}			
			}
			else if (o is AlignmentLine)
			{
		        pLine = (AlignmentLine)o;		            
				foreach(StationEquation sq in sqs)
		        {
		            if (pLine.StartStation <= sq.RawStationBack & sq.RawStationBack <= pLine.EndStation) 
					{
		                bIsSQNearEntStart = IsStaEqNearEntStart(sq, pLine);
						sqKey = iNum + "|" + sq.RawStationBack + "|" + bIsSQNearEntStart; 
						if(!sdSQ.ContainsKey(sqKey))
						{
							sdSQ.Add(sqKey, sq);
						}
					}
				}
			}
			else if (o is AlignmentSubEntityArc)
			{
		        pArcSub = (AlignmentSubEntityArc)o;		            
				foreach(StationEquation sq in sqs)
		        {
		            if (pArcSub.StartStation <= sq.RawStationBack & sq.RawStationBack <= pArcSub.EndStation) 
					{
		                bIsSQNearEntStart = IsStaEqNearEntStart(sq, pArcSub);
						sqKey = iNum + "|" + sq.RawStationBack + "|" + bIsSQNearEntStart; 
						if(!sdSQ.ContainsKey(sqKey))
						{
							sdSQ.Add(sqKey, sq);
						}
					}
				}	
			
			}
			else if (o is AlignmentSubEntityLine)
			{
		        pLineSub = (AlignmentSubEntityLine)o;		            
				foreach(StationEquation sq in sqs)
		        {
		            if (pLineSub.StartStation <= sq.RawStationBack & sq.RawStationBack <= pLineSub.EndStation) 
					{
		                bIsSQNearEntStart = IsStaEqNearEntStart(sq, pLineSub);
						sqKey = iNum + "|" + sq.RawStationBack + "|" + bIsSQNearEntStart; 
						if(!sdSQ.ContainsKey(sqKey))
						{
							sdSQ.Add(sqKey, sq);
						}
					}
				}				
			
			}
			else if (o is AlignmentSubEntitySpiral)
			{
		        pSpiralSub = (AlignmentSubEntitySpiral)o;		            
				foreach(StationEquation sq in sqs)
		        {
		            if (pSpiralSub.StartStation <= sq.RawStationBack & sq.RawStationBack <= pSpiralSub.EndStation) 
					{
		                bIsSQNearEntStart = IsStaEqNearEntStart(sq, pSpiralSub);
						sqKey = iNum + "|" + sq.RawStationBack + "|" + bIsSQNearEntStart; 
						if(!sdSQ.ContainsKey(sqKey))
						{
							sdSQ.Add(sqKey, sq);
						}
					}
				}				
			}

			// The keys are copied to a list before the loop, and every key collected so far,
			// including keys from earlier elements, is examined on each call.
			var keyList = sdSQ.Keys.ToList();
			var delimiters = new[] { "|" }; 
			string sEntNum, sRawStaBack, bIsSQNearEntStartStr;
			sEntNum = sRawStaBack = bIsSQNearEntStartStr = string.Empty;
			foreach(string sqKeyItem in keyList)
	        {
				// The split relies on the raw station text containing no "|", so that the key
				// always yields exactly three parts.
				string[] keySplit = sqKeyItem.Split(delimiters, StringSplitOptions.None);
				sEntNum = keySplit[0];
				sRawStaBack = keySplit[1];
	            bIsSQNearEntStartStr = keySplit[2];
				
				pSQ = sdSQ[sqKeyItem];
				// A note is written only for this element number and the requested end, and only
				// when neither the key nor the raw station equals the last one written. This stops
				// a boundary equation that was stored under two element numbers from being printed
				// twice in a row.
				if (sEntNum == iNum.ToString() & bIsStartPoint == Convert.ToBoolean(bIsSQNearEntStartStr) & 
					sqKeyItem != _sLastKey & sRawStaBack != _sLastSqRawStaBack)
		        {
					sw.WriteLine(""); 
		            // The back station is evaluated 0.0001 before the equation so that the string
		            // is formatted on the back side, while the exact raw station gives the ahead
		            // value.
		            sw.WriteLine("**Station Equation**    Station Back: " + align.GetStationStringWithEquations(pSQ.RawStationBack - 0.0001) + 
						"    Station Ahead: " + align.GetStationStringWithEquations(pSQ.RawStationBack));
					sw.WriteLine(""); 
					// Recording the last key and raw station here is what the duplicate check
					// above compares against on later iterations and in later calls.
					_sLastKey = sqKeyItem; 
					_sLastSqRawStaBack = sRawStaBack; 
				}				
			}			
		}
	}
	 
}    
