/*
 * Static helpers for a Civil 3D traverse editor. They parse typed angles and distances into
 * radians and drawing units, format them back, find cogo points, convert between metres and feet,
 * encode file fields and headers, and style grid cells. Angle text flows through
 * GetAngleFromString, CalculateMathA, GetAngleFromStringA, DMS and then
 * ACADConverterStringToAngle. Distance text flows through GetDistanceFromString, CalculateMathD,
 * GetDistanceFromStringA and then ToCurrent. The static formats, precisions, conversion factors
 * and local L/R abbreviations are shared state. SetPrecision and SetLocalizedStrings fill them
 * from the active drawing, so they must run before parsing or formatting.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;
using Autodesk.Civil;

using Exception = System.Exception;

namespace AeccTraverseEditor
{
  public class Utilities
  {
    public const char CHAR_COMMA = ',';
    public const string COMMA_SYMBOL_STRING = ",";
    public const string TAB_SYMBOL_STRING = "\t";
    /// <summary>
    /// Marker text that ReplaceCommaSymbol puts in place of each comma inside a field, so the field
    /// survives comma-separated text and can be turned back into commas when read.
    /// </summary>
    public const string COMMA_SYMBOL_REPLACEMENT = "{B238651D-COMMA-REPLACEMENT-8FFCD77DC530}";

    public const string TRVX_ITEM_TYPE_POINT = "Point";
    public const string TRVX_ITEM_TYPE_LINE = "Line";
    public const string TRVX_ITEM_TYPE_ARC = "Arc";
    public const string TRVX_ITEM_TYPE_CHORDARC = "Chord Arc";
    public const string TRVX_ITEM_TYPE_RADIALARC = "Radial Arc";
    public const string TRVX_ITEM_TYPE_SIDESHOT = "Side Shot";
    public const string TRVX_ITEM_STR_TRUE = "True";
    public const string TRVX_ITEM_STR_FALSE = "False";
    public const string TRVX_ITEM_STR_NEGATIVE_SIGN = "-";
    public const string FROM_TRVX_FILE = "FromTrvxFile";

    /// <summary>
    /// Precisions taken from the drawing's direction and angle settings. SetPrecision overwrites
    /// these defaults, and AngleToString passes them to the AutoCAD angle converter.
    /// </summary>
    public static int DIRECTION_PREC = 4;
    public static int ANGULAR_PREC = 4;

    /// <summary>
    /// Composite format strings that SetPrecision builds from the drawing's precision settings.
    /// DistanceToString relies on DISTANCE_FORMAT having been built first.
    /// </summary>
    public static string DISTANCE_FORMAT = string.Empty;
    public static string DIRECTION_FORMAT = "{0}°{1:00}\'{2:00}\"";

    public static string POINT_FORMAT = string.Empty;
    public static string NE_FORMAT = string.Empty;

    public const string DIR_N = "N";
    public const string DIR_S = "S";
    public const string DIR_E = "E";
    public const string DIR_W = "W";
    public const string DIR_L = "L";
    public const string DIR_R = "R";

    /// <summary>
    /// Localized left/right abbreviations, read from the drawing by SetLocalizedStrings.
    /// GetAngleFromStringA rewrites them to L and R before parsing, so plain L and R apply until
    /// that call.
    /// </summary>
    public static string DIR_L_LOCAL = DIR_L;
    public static string DIR_R_LOCAL = DIR_R;

    /// <summary>
    /// Linear conversion factors that SetPrecision sets and ToCurrent uses. While they are still
    /// 0.0, any cross-unit conversion yields 0.
    /// </summary>
    public static double dFactorToMetric = 0.0;
    public static double dFactorToImperial = 0.0;

    /// <summary>
    /// Log path in the user's temp folder. ShowLog is false, so WriteLog and WriteExceptionLog
    /// return without writing.
    /// </summary>
    static readonly string LogFile = System.IO.Path.GetTempPath() + "AeccTraverseEditor_Log.txt";
    static readonly bool ShowLog = false;

    public const double d_init_double_value = -99999999.0;
    /// <summary>
    /// World XY plane at the origin, used to flatten 3D points to 2D for planar angles and
    /// distances.
    /// </summary>
    public static readonly Plane xyz = new Plane(new Point3d(0, 0, 0), Vector3d.ZAxis);

    /// <summary>
    /// Appends a timestamped line to LogFile and creates its folder if needed. Any error goes to
    /// Utils.WriteDebugLog instead of propagating.
    /// </summary>
    internal static void WriteLog(string str)
    {
      if (!ShowLog)
      {
        return;
      }
      try
      {
        var dir = System.IO.Path.GetDirectoryName(LogFile);
        if (!System.IO.Directory.Exists(dir))
        {
          System.IO.Directory.CreateDirectory(dir);
        }
        System.IO.FileStream fs = new System.IO.FileStream(LogFile, System.IO.FileMode.Append,
            System.IO.FileAccess.Write);
        System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
        var date = DateTime.Now + " " + str;
        sw.WriteLine(date);
        sw.Close();
        fs.Close();
      }
      catch (System.Exception ex)
      {
        Utils.WriteDebugLog(ex);
      }
    }

    internal static void WriteExceptionLog(Exception ex)
    {
      if (!ShowLog) return;
      WriteLog(string.Format("!Exception Here. {0}", ex.ToString()));
    }
    /// <summary>
    /// Regenerates the active editor only when the drawer's drawable list differs, element by
    /// element in order, from the snapshot taken at the last regen. It then stores a copy as the
    /// new snapshot, so repeated calls with unchanged transients do nothing.
    /// </summary>
    internal static void AcadRegen(TraverseTransientDrawer transientDrawer)
    {
      if (transientDrawer.m_drawn.SequenceEqual(transientDrawer.m_drawnOld))
      {
        return;
      }
      Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.Regen();
      transientDrawer.m_drawnOld = new List<Autodesk.AutoCAD.GraphicsInterface.Drawable>(transientDrawer.m_drawn);
    }

    /// <summary>
    /// Reads the drawing's unit setting on every access rather than caching it, so ToCurrent
    /// follows changes to the drawing units.
    /// </summary>
    public static bool b_isMetric
    {
      get { return IsDrawingSettingMeters(); }
    }

    /// <summary>
    /// Rewrites the array in place. With replacementToComma false each comma becomes the marker;
    /// with true each marker becomes a comma again. Elements for which IsNotNullOrEmpty is false
    /// are skipped. For example, the field 1,5 becomes 1, the marker, 5, and turns back into 1,5 on
    /// the reverse call.
    /// </summary>
    public static void ReplaceCommaSymbol(string[] sNewline, bool replacementToComma)
    {
      for (int i = 0; i < sNewline.Length; i++)
      {
        string val = sNewline[i];
        if (!val.IsNotNullOrEmpty())
        {
          continue;
        }
        if (replacementToComma)
        {
          if (val.Contains(COMMA_SYMBOL_REPLACEMENT))
          {
            sNewline[i] = val.Replace(COMMA_SYMBOL_REPLACEMENT, COMMA_SYMBOL_STRING);
          }
        }
        else
        {
          if (val.Contains(COMMA_SYMBOL_STRING))
          {
            sNewline[i] = val.Replace(COMMA_SYMBOL_STRING, COMMA_SYMBOL_REPLACEMENT);
          }
        }
      }
    }

    /// <summary>
    /// Current annotation scale from the CANNOSCALEVALUE system variable.
    /// </summary>
    internal static double GetAnnotationScale()
    {
      return Convert.ToDouble(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("CANNOSCALEVALUE"));
    }
    /// <summary>
    /// Reads ANGBASE, the drawing's base angle. The angle converters below subtract it on input and
    /// add it back on output.
    /// </summary>
    internal static double GetBaseAngle()
    {
      return Convert.ToDouble(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(STR_SYSVAR_NAME_ANGBASE));
    }
    /// <summary>
    /// Convert.ToBoolean on the QAFLAGS value returns true for any nonzero value, not only for 1.
    /// </summary>
    internal static bool IsQaFlagsEqToOne()
    {
      return Convert.ToBoolean(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(STR_SYSVAR_NAME_QAFLAGS));
    }

    /// <summary>
    /// 
    /// TrvFileHeader,Version=1,UnitIsMetric=1,DirectionIsDecimalDms=1
    /// </summary>
    internal static string GetTRVFileHeader(int version)
    {
      // A version 1 header carries only the version. A version 2 header (TRVFILE_VERSION) also
      // records whether the drawing is in metres and the decimal-DMS option, so a reader can
      // interpret distances and directions. Any other version gives an empty header.
      if (version == TRVFILE_VERSION_1)
      {
        return $"{STR_TRVHEADER},{STR_VERSION}={version},Others TBD";
      }
      else if (version == TRVFILE_VERSION)
      {
        return $"{STR_TRVHEADER},{STR_VERSION}={version},{STR_UNITISMETRIC}={IsDrawingSettingMeters().BoolToString()},{STR_DIRECTIONISDECIMALDMS}={Properties.Settings.Default.Option_Default_DecimalDMS.BoolToString()}";
      }

      return string.Empty;
    }
    /// <summary>
    /// Splits text of the form user input, backslash, number. The part before the first backslash
    /// is what the user typed and the second part is the value, so 2c\132 gives 2c and 132.
    /// userInput is assigned before the number is parsed, so it may already be changed when a
    /// missing or bad number makes the method return false.
    /// </summary>
    internal static bool ParseUserinputAndDouble(string sourceString, ref string userInput, ref double doubleVale, int version)
    {
      try
      {
        if (string.IsNullOrEmpty(sourceString))
          return false;
        var strs = sourceString.Split('\\');
        userInput = strs[0];
        doubleVale = double.Parse(strs[1]);
        return true;
      }
      catch (Exception ex)
      {
        Utils.WriteDebugLog(ex);
        return false;
      }
    }

    /// <summary>
    /// Inverse of ParseUserinputAndDouble. An empty user input yields an empty string and the value
    /// is dropped.
    /// </summary>
    internal static string GetStr_UserinputAndDouble(string userInput, double doubleVale, int version)
    {
      if (userInput.Length == 0)
      {
        return string.Empty;
      }
      return userInput + '\\' + doubleVale.ToString();
    }

    /// <summary>
    /// Same layout as ParseUserinputAndDouble, with the second part parsed by ParseLocation2D. For
    /// example, P5\100&lt;tab&gt;200 yields P5 and the point (100, 200).
    /// </summary>
    internal static bool ParseUserinputAndLocation(string sourceString, ref string userInput, ref Point2d point2d, int version)
    {
      try
      {
        if (string.IsNullOrEmpty(sourceString))
          return false;
        var strs = sourceString.Split('\\');
        userInput = strs[0];
        point2d = ParseLocation2D(strs[1]);
        return true;
      }
      catch (Exception ex)
      {
        Utils.WriteDebugLog(ex);
        return false;
      }
    }

    /// <summary>
    /// Accepts X and Y separated by a tab, by a comma, or (when there is no tab) by spaces, and
    /// turns the separator into a comma. Anything other than exactly two comma parts throws
    /// ArgumentException, and double.Parse throws on a part that is not a number.
    /// </summary>
    internal static Point2d ParseLocation2D(string sourceString)
    {
      if (sourceString.Contains(TAB_SYMBOL_STRING))
        sourceString = sourceString.Replace(TAB_SYMBOL_STRING, COMMA_SYMBOL_STRING);
      else if (sourceString.Contains(" "))
        sourceString = sourceString.Replace(" ", COMMA_SYMBOL_STRING);
      var strs = sourceString.Split(CHAR_COMMA);

      if (strs.Length != 2)
      {
        throw new ArgumentException("ParseLocation2D method.");
      }
      return new Point2d(double.Parse(strs[0]), double.Parse(strs[1]));
    }

    /// <summary>
    /// Writes the user input, a backslash, then X and Y separated by a tab: the layout
    /// ParseUserinputAndLocation reads back.
    /// </summary>
    internal static string GetStr_UserinputAndLocation(string userInput, Point2d point2d, int version)
    {
      return userInput + '\\' + point2d.X.ToString() + TAB_SYMBOL_STRING + point2d.Y.ToString();
    }

    /// <summary>
    /// True only for Meters drawing units. Every other linear unit counts as imperial in ToCurrent.
    /// </summary>
    internal static bool IsDrawingSettingMeters()
    {
      var civilDocument = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
      var unitZoneSettings = civilDocument.Settings.DrawingSettings.UnitZoneSettings;
      return unitZoneSettings.DrawingUnits == DrawingUnitType.Meters;
    }

    /// <summary>
    /// Must run before the format strings, precisions and conversion factors are used. It reads the
    /// active Civil document's ambient and unit settings on each call.
    /// </summary>
    internal static void SetPrecision()
    {
      var civilDocument = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
      dynamic cpd = civilDocument.Settings.DrawingSettings.AmbientSettings.Distance.Precision.Value;
      dynamic dpc = civilDocument.Settings.DrawingSettings.AmbientSettings.Coordinate.Precision.Value;
      DIRECTION_PREC = civilDocument.Settings.DrawingSettings.AmbientSettings.Direction.Precision.Value;
      ANGULAR_PREC = civilDocument.Settings.DrawingSettings.AmbientSettings.Angle.Precision.Value;

      // With coordinate precision 3 this gives {0:f3}, {1:f3}.
      POINT_FORMAT = "{0:f" + dpc + "}, {1:f" + dpc + "}";

      string neFormat = string.Format("{{0:F{0}}}", dpc);
      // For precision 3 this builds {0:0.000;-0.000;0.000}. The third section formats values that
      // become zero after rounding, so -0.0004 displays as 0.000 instead of -0.000.
      NE_FORMAT = "{0:" + string.Format(CultureInfo.InvariantCulture, neFormat, 0) + ";-" + string.Format(CultureInfo.InvariantCulture, neFormat, 0) + ";" + string.Format(CultureInfo.InvariantCulture, neFormat, 0) + "}";

      // The distance format uses the distance precision held in cpd; precision 2 gives {0:f2}.
      DISTANCE_FORMAT = "{0:f" + cpd + "}";

      // Precision 6 shows seconds to two decimals, 5 shows them to one, and 1 through 4 show whole
      // seconds. Any other value keeps the format already set.
      switch (DIRECTION_PREC)
      {
        case 6:
          DIRECTION_FORMAT = "{0}°{1:00}\'{2:00.00}\"";
          break;
        case 5:
          DIRECTION_FORMAT = "{0}°{1:00}\'{2:0.0}\"";
          break;
        case 4:
          DIRECTION_FORMAT = "{0}°{1:00}\'{2:00}\"";
          break;
        case 3:
          DIRECTION_FORMAT = "{0}°{1:00}\'{2:00}\"";
          break;
        case 2:
          DIRECTION_FORMAT = "{0}°{1:00}\'{2:00}\"";
          break;
        case 1:
          DIRECTION_FORMAT = "{0}°{1:00}\'{2:00}\"";
          break;
        default:
          break;
      }

      var doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
      var ambient = doc.Settings.DrawingSettings.AmbientSettings;
      var unitz = doc.Settings.DrawingSettings.UnitZoneSettings;

      // Distance unit types that GetUnitsValueFromLinearUnitType does not list count as feet.
      UnitsValue uvDistance = GetUnitsValueFromLinearUnitType(ambient.Distance.Unit.Value);

      // dFactorToMetric holds AutoCAD's metres-to-feet factor and scales a metre value into a feet
      // drawing in ToCurrent. When the drawing converts with US survey feet and distances are in
      // feet, it becomes the survey-foot ratio 3937/1200.
      dFactorToMetric = UnitsConverter.GetConversionFactor(UnitsValue.Meters, UnitsValue.Feet);
      if (unitz.ImperialToMetricConversion == ImperialToMetricConversionType.UsSurveyFoot && uvDistance == UnitsValue.Feet)
        dFactorToMetric = 3.2808333333333333;

      // dFactorToImperial scales a feet value into a metre drawing. With US survey feet and a
      // metre distance unit it becomes 1200/3937, the survey foot in metres.
      dFactorToImperial = UnitsConverter.GetConversionFactor(UnitsValue.Feet, UnitsValue.Meters);
      if (unitz.ImperialToMetricConversion == ImperialToMetricConversionType.UsSurveyFoot && uvDistance == UnitsValue.Meters)
        dFactorToImperial = 0.3048006096012192;
    }

    /// <summary>
    /// isMetric describes the input value and b_isMetric the drawing. Matching units return the
    /// value unchanged. Metres into a feet drawing multiply by dFactorToMetric, so 100 m gives
    /// about 328.08 ft. Feet into a metre drawing multiply by dFactorToImperial, so 100 ft gives
    /// about 30.48 m. SetPrecision must have run first, or the factors are 0.
    /// </summary>
    public static double ToCurrent(double dDistance, bool isMetric)
    {
      if ((b_isMetric && isMetric) || (!b_isMetric && !isMetric))
      {
        // same as drawing settting
        return dDistance;
      }
      else if (isMetric && !b_isMetric)
      {
        // csv is meter, drwaing setting is feet
        return dDistance * dFactorToMetric;

      }
      else if (!isMetric && b_isMetric)
      {
        // csv is feet, drawing setting is meter
        return dDistance * dFactorToImperial;
      }

      return dDistance;
    }

    /// <summary>
    /// Keeps only the user-typed part of a field of the form text, backslash, location, then turns
    /// tabs into commas. P7\100&lt;tab&gt;200 gives P7, and 100&lt;tab&gt;200 gives 100,200. If the
    /// location fails to parse, the text before the first backslash is still returned, because
    /// ParseUserinputAndLocation assigns it first.
    /// </summary>
    public static string HandleImportForLocation(string slocation)
    {
      var snewloc = slocation;
      if (slocation.Contains(STR_SLASH))
      {
        Point2d pt = new Point2d(0, 0);
        ParseUserinputAndLocation(slocation, ref snewloc, ref pt, Utilities.TRVFILE_VERSION);
      }
      if (!string.IsNullOrEmpty(snewloc) && snewloc.Contains(TAB_SYMBOL_STRING))
        snewloc = snewloc.Replace(TAB_SYMBOL_STRING, COMMA_SYMBOL_STRING);
      return snewloc;
    }
    /// <summary>
    /// Does the same for number fields: 2c\132 becomes 2c, and text without a backslash is returned
    /// unchanged.
    /// </summary>
    public static string HandleImportUserinputForDouble(string source)
    {
      string snewsource = source;
      if (source.Contains(STR_SLASH))
      {
        double out_value = 0;
        ParseUserinputAndDouble(source, ref snewsource, ref out_value, Utilities.TRVFILE_VERSION);
      }
      return snewsource;
    }
    /// <summary>
    /// Copies the drawing's left/right abbreviations into DIR_L_LOCAL and DIR_R_LOCAL for
    /// GetAngleFromStringA.
    /// </summary>
    public static void SetLocalizedStrings()
    {
      var doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
      var settings = doc.Settings.DrawingSettings;
      var textsettings = settings.AbbreviationsSettings.GeneralText;

      DIR_L_LOCAL = textsettings.Left;
      DIR_R_LOCAL = textsettings.Right;
    }

    /// <summary>
    /// Uses the database of the first id for the whole list, so every id must belong to that
    /// database. An object that cannot be opened or erased is logged and skipped, and the commit
    /// still keeps the other erasures. A null or empty list does nothing.
    /// </summary>
    public static void EraseEntities(List<ObjectId> lstIds)
    {
      if (lstIds == null || lstIds.Any() == false)
      {
        return;
      }

      Database objDB = lstIds.First().Database;

      using (OpenCloseTransaction tr = objDB.TransactionManager.StartOpenCloseTransaction())
      {
        foreach (ObjectId oID in lstIds)
        {
          try
          {
            var obj = tr.GetObject(oID, OpenMode.ForWrite);
            obj.Erase();
          }
          catch (Exception ex)
          {
            Utils.WriteDebugLog(ex);
          }
        }
        tr.Commit();
      }
    }
    /// <summary>
    /// Entry point for angle text, returning an angle in radians and the kind of angle matched.
    /// dblDegrees is reset to 0 first. Any exception, such as a term of an expression that fails to
    /// parse, yields false.
    /// </summary>
    public static bool GetAngleFromString(string strDegrees, ref double dblDegrees, ref AngleType eAngle)
    {
      dblDegrees = 0.0;
      var b_ok = false;

      try
      {
        double dRetVal = 0.0;
        b_ok = CalculateMathA(strDegrees, out dRetVal, out eAngle);
        dblDegrees = dRetVal;
      }
      catch (Exception ex)
      {
        b_ok = false;
        Utils.WriteDebugLog(ex);
      }
      return b_ok;
    }

    /// <summary>
    /// Parses one angle term, trying these forms in order: a lone cardinal letter, AutoCAD bearing
    /// text, a plain number, points joined by ..., quadrant-number notation, an L/R deflection
    /// prefix, and N/S…E/W bearings written with spaces. Directions come out as radians
    /// counterclockwise from east, and eAngle records which form matched.
    /// </summary>
    public static bool GetAngleFromStringA(string strDegrees, ref double dblDegrees, ref AngleType eAngle)
    {
      if (string.IsNullOrEmpty(strDegrees))
      {
        return false;
      }

      // Local abbreviations are normalized to L and R before anything else, so the checks below
      // see a single spelling.
      strDegrees = strDegrees.Trim();
      strDegrees = strDegrees.Replace(DIR_L_LOCAL, DIR_L);
      strDegrees = strDegrees.Replace(DIR_R_LOCAL, DIR_R);
      eAngle = AngleType.eBearing;

      var b_ok = true;
      strDegrees = strDegrees.ToUpper();
      // check special cases first
      if (strDegrees == DIR_N)
      {
        // Cardinal letters map to fixed math angles: E is 0, N is π/2, W is π and S is -π/2.
        dblDegrees = Math.PI / 2.0;
      }
      else if (strDegrees == DIR_E)
      {
        dblDegrees = 0.0;
      }
      else if (strDegrees == DIR_S)
      {
        dblDegrees = -Math.PI / 2.0;
      }
      else if (strDegrees == DIR_W)
      {
        dblDegrees = Math.PI;
      }
      else
      {
        // Text that starts with a letter, or holds a degree sign or D, is first tried as an
        // AutoCAD bearing. An N or S in it marks a bearing; otherwise a minus sign means course
        // angle left and no sign means course angle right. If the converter throws, parsing
        // continues below with the same text.
        if (char.IsLetter(strDegrees[0]) || strDegrees.Contains('°') || strDegrees.Contains('D'))
        {
          try
          {
            // bearings
            dblDegrees = GetAngleFromBearingString(strDegrees);
            if (strDegrees.Contains("N") || strDegrees.Contains("S"))
            {
              eAngle = AngleType.eBearing;
            }
            else if (strDegrees.Contains("-"))
            {
              eAngle = AngleType.eCourseAngleLeft;
            }
            else
            {
              eAngle = AngleType.eCourseAngleRight;
            }
            return true;
          }
          catch
          {
            // not a bearing, try the other conventions below
          }
        }

        // Degree, minute and second marks become spaces, so DMS can split 45°30'15" into its three
        // parts.
        strDegrees = strDegrees.Replace("°", " ");
        // A point reference ("P1...P2") keeps the D of its point names.
        if (!strDegrees.Contains(STR_3POINTS))
          strDegrees = strDegrees.Replace("D", " ");
        strDegrees = strDegrees.Replace("\'", " ");
        strDegrees = strDegrees.Replace("\"", " ");
        // Unless a more specific form matches below, a signed value is a course angle left and an
        // unsigned one a course angle right.
        eAngle = AngleType.eCourseAngleRight;

        if (strDegrees.Contains("-"))
        {
          eAngle = AngleType.eCourseAngleLeft;
        }

        //try straight double input
        try
        {
          // A plain number such as 45.3030 still goes through DMS, which recomputes it from the
          // drawing's direction unit and the decimal-DMS option instead of keeping the TryParse
          // value.
          if (IsNumeric(strDegrees, out dblDegrees))
          {
            return DMS(strDegrees, ref dblDegrees);
          }

          // other supported conventions...
          if (strDegrees.Contains(STR_3POINTS))
          {
            // With two or more points, the direction runs from the first point to the second, as
            // in P1...P2, and both point ids are handed to the grid page's reactor registration.
            // Parts after the second are ignored.
            string[] sSplit = strDegrees.Split(new string[] { STR_3POINTS },
                StringSplitOptions.RemoveEmptyEntries);

            if (sSplit.Length >= 2)
            {
              var sBrg1 = sSplit[0];
              var sBrg2 = sSplit[1];

              var pt1 = new Point3d();
              ObjectId oId1 = ObjectId.Null;
              var bPt1Valid = GetLocationFromString(sBrg1, ref pt1, ref oId1);

              var pt2 = new Point3d();
              ObjectId oId2 = ObjectId.Null;
              var bPt2Valid = GetLocationFromString(sBrg2, ref pt2, ref oId2);

              if (bPt1Valid && bPt2Valid)
              {
                // AngleOnPlane against the world XY plane gives the counterclockwise angle from +X
                // of the vector between the points.
                dblDegrees = pt1.GetVectorTo(pt2).AngleOnPlane(xyz);
                DataGridSetReferenceToCogoPoints(oId1, oId2);
                eAngle = AngleType.eBearing;
                return true;
              }
              else
              {
                return false;
              }
            }
            else if (sSplit.Length == 1)
            {
              // A single point, such as ...P2, gives the direction from the drawing origin to that
              // point.
              var sBrg1 = sSplit[0];

              var pt1 = new Point3d();
              ObjectId oId1 = ObjectId.Null;

              var bPt1Valid = GetLocationFromString(sBrg1, ref pt1, ref oId1);
              if (bPt1Valid)
              {
                Point3d ori = new Point3d();
                //currently getPointId not recorded for Origin point,
                //  no need to set reactor for that and skip this getPointId for it
                dblDegrees = ori.GetVectorTo(pt1).AngleOnPlane(xyz);
                eAngle = AngleType.eBearing;
                return true;
              }
            }
            return false;
          }

          int iQuad = 0;

          //quad bearings
          if (strDegrees.Contains("..") && strDegrees.IndexOf("..", StringComparison.Ordinal) == 1)
          {
            // Quadrant notation puts the quadrant digit before two dots. 2..30°15'00" has become
            // 2..30 15 00 by now, which gives quadrant 2 and the angle text 30 15 00. A non-digit
            // before the dots throws and the method returns false.
            iQuad = System.Convert.ToInt32(strDegrees.Substring(0, 1));
            strDegrees = strDegrees.Substring(3);
            eAngle = AngleType.eBearing;
          }
          else
          {
            if (strDegrees.StartsWith(DIR_L, StringComparison.Ordinal))
            {
              //  L120°30'43" 
              strDegrees = strDegrees.Replace(DIR_L, "");
              // Every L is removed, leaving an unsigned deflection angle.
              eAngle = AngleType.eDeflectionAngleLeft;
            }
            else if (strDegrees.StartsWith(DIR_R, StringComparison.Ordinal))
            {
              // R120°30'43" -> -120°30'43"
              strDegrees = strDegrees.Replace(DIR_R, "-");
              // Closes the gap left when R was followed by a space, so R 120 becomes -120.
              strDegrees = strDegrees.Replace("- ", "-");
              eAngle = AngleType.eDeflectionAngleRight;
            }

            // cleanup for regexp 
            strDegrees = strDegrees.Replace("°", " ");
            strDegrees = strDegrees.Replace("\"", " ");
            strDegrees = strDegrees.Replace("'", " ");
            // Two passes of double-space collapsing leave single separators for the regex and DMS;
            // four spaces, for example, shrink to two and then to one.
            strDegrees = strDegrees.Replace("  ", " ");
            strDegrees = strDegrees.Replace("  ", " ");

            // Matches N or S, the numbers, and an optional E or W. Because the groups are
            // captured, Regex.Split returns them as items. N 45 30 00 E splits into N, the numbers
            // and E, giving quadrant 1; N45 gives just N and 45, which is quadrant 5.
            const string pattern = "([NS])([0-9. ]+)([EW]?)";
            var regex = new Regex(pattern);
            if (regex.IsMatch(strDegrees))
            {
              eAngle = AngleType.eBearing;
              // Split and remove empty values
              var splitValues = regex.Split(strDegrees).Where(s => !string.IsNullOrEmpty(s)).ToArray();
              var dirString = splitValues[0];
              if (splitValues.Length == 3)
                dirString += splitValues[2];

              switch (dirString)
              {
                case "NE":
                  iQuad = 1;
                  break;
                case "SE":
                  iQuad = 2;
                  break;
                case "SW":
                  iQuad = 3;
                  break;
                case "NW":
                  iQuad = 4;
                  break;
                case DIR_N:
                  iQuad = 5;
                  break;
                case DIR_S:
                  iQuad = 6;
                  break;
                default:
                  iQuad = -1;
                  break;
              }
              // Only a recognized direction replaces the text with its number part. An
              // unrecognized pair such as NX leaves iQuad at -1, and the parse fails below.
              if (iQuad > 0) strDegrees = splitValues[1];
            }
          }
          // iQuad stays 0 for deflections and signed course angles, and HandleQuarter returns
          // those unchanged.
          if (iQuad < 0)
            return false;

          if (DMS(strDegrees, ref dblDegrees))
          {
            dblDegrees = HandleQuarter(dblDegrees, iQuad);
          }
          else
          {
            return false;
          }
        }
        catch (Exception ex)
        {
          Utils.WriteDebugLog(ex);
          b_ok = false;
        }
      }

      return b_ok;
    }

    /// <summary>
    /// Turns a quadrant bearing angle θ, measured from north or south toward east or west, into a
    /// math angle measured counterclockwise from east. NE gives π/2−θ, SE 3π/2+θ, SW 3π/2−θ and NW
    /// π/2+θ; a bare N or S uses the NE or SW form. For example, N30°E gives π/2−π/6 = π/3, which
    /// is 60°.
    /// </summary>
    static double HandleQuarter(double dblDegrees, int iQuad)
    {
      switch (iQuad)
      {
        case 1:
        case 5:
          dblDegrees = Math.PI / 2.0 - dblDegrees;
          break;
        case 2:
          dblDegrees = (Math.PI * 3.0) / 2.0 + dblDegrees;
          break;
        case 3:
        case 6:
          dblDegrees = (Math.PI * 3.0) / 2.0 - dblDegrees;
          break;
        case 4:
          dblDegrees = Math.PI / 2.0 + dblDegrees;
          break;
        default:
          break;
      }
      return dblDegrees;
    }

    /// <summary>
    /// The degree sign is swapped for d before AutoCAD converts the bearing text.
    /// </summary>
    static double GetAngleFromBearingString(string sBearing)
    {
      //  N 85°25'58" E
      sBearing = sBearing.Replace('°', 'd');
      return ACADConverterStringToAngle(sBearing, AngularUnitFormat.Bearings);
    }

    /// <summary>
    /// Removes ANGBASE from the converted angle and wraps it once into the range 0 to 2π. With
    /// ANGBASE 0.5 and a converted 0.2, the result is -0.3 + 2π ≈ 5.983.
    /// </summary>
    public static double ACADConverterStringToAngle(String value, Autodesk.AutoCAD.Runtime.AngularUnitFormat units)
    {
      //.ACAD 2016 and later, convertor seems to use base angle = 0.0
      double dAngle = Autodesk.AutoCAD.Runtime.Converter.StringToAngle(value, units);
      dAngle -= Utilities.GetBaseAngle();

      const double twopi = (2.0 * Math.PI);
      if (dAngle > twopi)
        dAngle -= twopi;
      if (dAngle < 0.0)
        dAngle += twopi;

      return dAngle;
    }

    /// <summary>
    /// Inverse of ACADConverterStringToAngle: ANGBASE is added back before AutoCAD formats the
    /// angle, so a value round-trips through both.
    /// </summary>
    public static String ACADConverterAngleToString(double value, AngularUnitFormat units,
        int prec)
    {
      return Autodesk.AutoCAD.Runtime.Converter.AngleToString(value + Utilities.GetBaseAngle(), units, prec);
    }

    /// <summary>
    /// Parses like GetAngleFromString but discards the kind of angle.
    /// </summary>
    internal static bool GetDeltaAngleFromString(string strValue, ref double dDelta)
    {
      AngleType aType = AngleType.eUnknown;
      var b_ok = GetAngleFromString(strValue, ref dDelta, ref aType);
      return b_ok;
    }

    /// <summary>
    /// Parses one distance term, trying in order: a plain number, taken as already in drawing
    /// units; AutoCAD architectural text; A to B or A...B between two locations; and numbers with
    /// c, l, r, v or m suffixes. Anything thrown, such as a trailing number with no suffix in 2c10,
    /// gives false.
    /// </summary>
    public static bool GetDistanceFromStringA(string strCurDistance, out double dblDistance)
    {
      dblDistance = 0.0;
      var b_ok = false;
      try
      {
        if (IsNumeric(strCurDistance, out dblDistance))
        {
          return true;
        }

        // if user cut and paste from some cogo editors, may contain <feet><inches>...
        try
        {
          // The converter's result is treated as inches, so dividing by 12 gives feet, and
          // ToCurrent then converts feet into the drawing's units. For example, 5'6" becomes 66
          // and then 5.5 ft.
          dblDistance = Autodesk.AutoCAD.Runtime.Converter.StringToDistance(strCurDistance, DistanceUnitFormat.Architectural);
          dblDistance /= 12.0; //because architectural format.
          dblDistance = Utilities.ToCurrent(dblDistance, false);

          return true;
        }
        catch (Exception ex)
        {
          //going to check other formats
          Utils.WriteDebugLog(ex);
        }

        strCurDistance = strCurDistance.Trim();
        strCurDistance = strCurDistance.ToLower();

        // Splits on the word to with a whitespace or ? character on each side, or on three dots.
        // IgnoreCase lets the uppercase TO match the lowercased text. Exactly two parts are
        // required, as in p1 to p2 or 100,200...p5.
        const string pattern = "[\\s?]TO[\\s?]|[\\.]{3}";
        var splitter = Regex.Split(strCurDistance, pattern, RegexOptions.IgnoreCase);
        if (splitter.Length == 2)
        {
          var lastpt = splitter[0];
          var currpt = splitter[1];
          Point3d pt1 = new Point3d();
          ObjectId oId1 = ObjectId.Null;
          ObjectId oId2 = ObjectId.Null;
          var bPt1Valid = GetLocationFromString(lastpt, ref pt1, ref oId1);

          Point3d pt2 = new Point3d();
          var bPt2Valid = GetLocationFromString(currpt, ref pt2, ref oId2);
          if (bPt1Valid && bPt2Valid)
          {
            // Distances between locations are measured in XY only, ignoring elevation.
            Point2d p1 = pt1.Convert2d(xyz);
            Point2d p2 = pt2.Convert2d(xyz);
            dblDistance = p1.GetDistanceTo(p2);
            DataGridSetReferenceToCogoPoints(oId1, oId2);
            return true;
          }
          else
          {
            return false;
          }
        }

        // Splitting on a captured group keeps the unit letters, so 2c10l gives 2, c, 10 and l.
        // These are read as value-and-unit pairs: 2×66 + 10×0.66 = 138.6 feet, which ToCurrent
        // then converts.
        var cExp = new Regex("([lcmvr])");
        var sValues = cExp.Split(strCurDistance).Where(s => !string.IsNullOrEmpty(s)).ToArray();
        if (sValues.Count() > 0)
        {
          double dValue = 0.0;
          for (int i = 0; i < sValues.Count(); i++)
          {
            if (!double.TryParse(sValues[i], out dValue))
            {
              return false;
            }
            i++;
            var sConv = sValues[i];
            switch (sConv.ToLower())
            {
              // A metre suffix returns immediately, converting through ToCurrent as metric; 5m in
              // a feet drawing gives about 16.40.
              case "m":
                dblDistance = dblDistance + dValue;
                dblDistance = Utilities.ToCurrent(dblDistance, true);
                return true;

              case "l":
                dblDistance = dblDistance + (dValue * 0.66);
                break;

              case "c":
                dblDistance = dblDistance + (dValue * 66.0);
                break;

              case "r":
                dblDistance = dblDistance + (dValue * 16.5);
                break;

              case "v":
                dblDistance = dblDistance + (dValue / 0.36);
                break;

              default:
                break;
            }
          }
          dblDistance = Utilities.ToCurrent(dblDistance, false);
          return true;
        }
      }
      catch
      {
        b_ok = false;
      }

      return b_ok;
    }

    /// <summary>
    /// Hands both ids to the active document's grid page; for coordinate input the ids are still
    /// ObjectId.Null. Any exception is swallowed, so the surrounding parse still succeeds.
    /// </summary>
    static void DataGridSetReferenceToCogoPoints(ObjectId o1, ObjectId o2)
    {
      try
      {
        var oMgr = TraverseDocsMgr.Instance();
        var doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
        var oPage = oMgr.GetDataGridPage(doc);
        oPage.SetReferencedReactor(o1);
        oPage.SetReferencedReactor(o2);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Entry point for distance text, returning a value in drawing units. On any exception
    /// dblDistance is 0 and the result is false.
    /// </summary>
    public static bool GetDistanceFromString(string strCurDistance, out double dblDistance)
    {
      dblDistance = 0.0;
      var b_ok = false;
      try
      {
        double dRetVal = 0.0;
        b_ok = CalculateMathD(strCurDistance, ref dRetVal);
        dblDistance = dRetVal;
      }
      catch (Exception ex)
      {
        b_ok = false;
        Utils.WriteDebugLog(ex);
      }
      return b_ok;
    }

    /// <summary>
    /// Recognizes a signed, space-separated DMS triple such as -45 30 15. CalculateMathA passes
    /// such text whole to GetAngleFromStringA instead of treating the sign as an operator.
    /// </summary>
    static bool IsDMSExpression(string expression)
    {
      var degMinSecRegex = new Regex(@"^[+-]{1}\d{1,} \d{1,} \d{1,2}.?\d{1,}\z");
      return (degMinSecRegex.IsMatch(expression));
    }

    /// <summary>
    /// Text without brackets or plus/minus signs, or text that matches IsDMSExpression, is parsed
    /// as a single angle term. Otherwise each token that is not an operator is parsed as an angle
    /// and written back as radians with 20 decimals, and the rebuilt expression is evaluated. The
    /// kind of the first term becomes the kind of the whole result.
    /// </summary>
    static bool CalculateMathA(string expression, out double dReturn, out AngleType aType)
    {
      dReturn = 0.0;
      bool ok = true;
      aType = AngleType.eUnknown;

      string[] operators = new string[] { "(", ")", "+", "-" };
      if (expression.Any(i => operators.Contains(i.ToString())) == false || IsDMSExpression(expression))
      {
        ok = GetAngleFromStringA(expression, ref dReturn, ref aType);
      }
      else
      {
        MathExpressionParser ct = new MathExpressionParser();
        List<string> oTokens = MathExpressionParser.getTokens(expression);
        AngleType expAngleType = AngleType.eUnknown;

        oTokens = oTokens.Select(i =>
        {
          if (operators.Contains(i) == false)
          {
            double val = double.MinValue;
            AngleType at = AngleType.eUnknown;
            bool isOk = GetAngleFromStringA(i, ref val, ref at);
            if (!isOk)
              throw new ArgumentException("GetAngleFromStringA failed.");
            if (expAngleType == AngleType.eUnknown)
              expAngleType = at;

            // When the expression starts with a bearing, each later term of another kind is
            // negated before evaluation.
            if (expAngleType == AngleType.eBearing && at != AngleType.eBearing)
            {
              return $"-{val:F20}";
            }
            else
            {
              return $"{val:F20}";
            }
          }
          else
          {
            return i;
          }
        }).ToList();

        // Every failing term throws, so ok stays true on this path. The exception reaches
        // GetAngleFromString, which returns false.
        dReturn = ct.Eval(string.Join("", oTokens.ToArray()));
        aType = expAngleType;
      }
      return ok;
    }

    /// <summary>
    /// Works like CalculateMathA for distances and also allows * and /. Each token that is not an
    /// operator goes through GetDistanceFromStringA, so it is already in drawing units before the
    /// parser evaluates the expression. A term that fails throws, and GetDistanceFromString turns
    /// that into false.
    /// </summary>
    public static bool CalculateMathD(string expression, ref double dReturn)
    {
      dReturn = 0.0;
      bool ok = true;

      string[] operators = new string[] { "(", ")", "*", "/", "+", "-" };
      if (expression.Any(i => operators.Contains(i.ToString())))
      {
        MathExpressionParser ct = new MathExpressionParser();
        List<string> oTokens = MathExpressionParser.getTokens(expression);

        oTokens = oTokens.Select(i =>
        {
          if (operators.Contains(i) == false)
          {
            double val = double.MinValue;
            bool isOk = GetDistanceFromStringA(i, out val);
            if (!isOk)
              throw new ArgumentException("GetDistanceFromStringA failed.");
            return val.ToString();
          }
          else
          {
            return i;
          }
        }).ToList();
        dReturn = ct.Eval(string.Join("", oTokens.ToArray()));
      }
      else
      {
        ok = GetDistanceFromStringA(expression, out dReturn);
      }
      return ok;
    }

    /// <summary>
    /// Replaces only the first ordinal occurrence, so (a+b+c, +, -) gives a-b+c. subString must
    /// occur: a missing one makes IndexOf return -1, and Substring throws.
    /// </summary>
    public static string ReplaceFirstSubString(string expression, string subString, string strReplace)
    {
      int startIndex = expression.IndexOf(subString, StringComparison.Ordinal);
      string prefix = expression.Substring(0, startIndex);
      string suffix = expression.Substring(startIndex + subString.Length, expression.Length - (startIndex + subString.Length));

      string newExpression = prefix + strReplace + suffix;
      return newExpression;
    }

    /// <summary>
    /// Text with a comma is a coordinate pair, x then y. An NE prefix means northing first, so
    /// NE5000,2000 gives the point (2000, 5000). Other text is looked up as a cogo point number or
    /// name, which also sets cgPtId. Input is upper-cased first. A comma pair that is not exactly
    /// two numbers, or any exception, gives false.
    /// </summary>
    public static bool GetLocationFromString(string name, ref Point3d pt, ref ObjectId cgPtId)
    {
      try
      {
        if (string.IsNullOrEmpty(name))
        {
          return false;
        }
        name = name.ToUpper();

        var xy_input = false;
        if (name.Contains(COMMA_SYMBOL_STRING))
        {
          if (name.StartsWith("NE", StringComparison.Ordinal))
          {
            name = name.Substring(2);
            xy_input = true;
          }
          var str = name.Split(CHAR_COMMA);
          if (str.Length == 2)
          {
            var x = 0.0;
            var y = 0.0;
            // The non-short-circuit & parses both parts even when the first one fails.
            if (IsNumeric(str[0], out x) & IsNumeric(str[1], out y))
            {
              if (!xy_input)
                pt = new Point3d(x, y, 0.0);
              else
                pt = new Point3d(y, x, 0.0);

              return true;
            }
          }
          return false;
        }
        else
        {
          return GetCogoPointFromString(name, ref pt, ref cgPtId);
        }
      }
      catch (Exception ex)
      {
        Utils.WriteDebugLog(ex);
        return false;
      }
    }
    /// <summary>
    /// Shows the no-points warning as well, since it keeps showWarningMsg at its default.
    /// </summary>
    internal static bool CogoPointExists(string name)
    {
      Point3d pt = Point3d.Origin;
      ObjectId cgPtId = ObjectId.Null;
      return GetCogoPointFromString(name, ref pt, ref cgPtId);
    }
    /// <summary>
    /// Text that parses as an unsigned integer is looked up only by point number; a numeric name is
    /// never searched by name. Other text is compared with every point's name, ignoring case, and
    /// the first match wins. When the drawing has no points, a warning box is shown unless
    /// showWarningMsg is false.
    /// </summary>
    internal static bool GetCogoPointFromString(string name, ref Point3d pt,
        ref ObjectId cgPtId, bool showWarningMsg = true)
    {
      var civilDocument = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
      ObjectIdCollection oIds = civilDocument.GetAllPointIds();
      if (oIds.Count == 0)
      {
        if (showWarningMsg)
          MessageBox.Show(Properties.Resources.AECCCGP_STR_ERROR_NO_POINTS_IN_DWG, Properties.Resources.AECCCGP_STR_COGO_EDITOR,
              MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return false;
      }

      var doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
      var tr = doc.TransactionManager;

      Autodesk.Civil.DatabaseServices.CogoPoint oCp = null;//initialize
      using (Autodesk.AutoCAD.DatabaseServices.Transaction tr1 = tr.StartOpenCloseTransaction())
      {
        try
        {
          uint iPointNumber;
          if (uint.TryParse(name, out iPointNumber))
          {
            if (civilDocument.CogoPoints.Contains(iPointNumber))
            {
              // A point number found in the collection is fetched directly and opened read-only in
              // the open-close transaction.
              oCp = tr1.GetObject(civilDocument.CogoPoints.GetPointByPointNumber(iPointNumber),
                  OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.CogoPoint;
              pt = oCp.Location;
              cgPtId = oCp.Id;
              tr1.Commit();
              return true;
            }
          }
          else
          {
            foreach (ObjectId oid in oIds)
            {
              oCp = (tr1.GetObject(oid, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)) as Autodesk.Civil.DatabaseServices.CogoPoint;
              // Points without a name are skipped.
              if (!string.IsNullOrEmpty(oCp.PointName))
              {
                if (oCp.PointName.ToUpper() == name.ToUpper())
                {
                  pt = oCp.Location;
                  cgPtId = oCp.Id;
                  tr1.Commit();
                  return true;
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          Utils.WriteDebugLog(ex);
        }
        tr1.Commit();
      }
      return false;
    }

    /// <summary>
    /// Writes the raw radians and the formatted DMS text to the command line.
    /// </summary>
    static void PrintAngle(double dblDegrees)
    {
      var doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
      var ed = doc.Editor;
      ed.WriteMessage("\n{0} {1}", dblDegrees, AngleToString(dblDegrees, AngleType.eUnknown, true));
    }

    /// <summary>
    /// Space-separated text is rebuilt in AutoCAD's d, ', " form. 45 gives 45d, 45 30 gives 45d30',
    /// and 45 30 155 gives 45d30'15.5". Seconds longer than two characters get a point after two
    /// digits, and the doubled dot that this makes in an already decimal 15.5 collapses back to
    /// one. Text the converter rejects is read again below.
    /// </summary>
    public static bool DMS(string strDegrees, ref double dDegrees)
    {
      try
      {
        strDegrees = strDegrees.TrimStart();
        strDegrees = strDegrees.TrimEnd();

        if (strDegrees.Contains(' '))
        {
          var arStr = strDegrees.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
          var strTmp = string.Empty;
          switch (arStr.Length)
          {
            case 1:
              strTmp = arStr[0] + "d";
              break;

            case 2:
              strTmp = arStr[0] + "d" + arStr[1] + "\'";
              break;

            case 3:
              if (arStr[2].Length > 2)
              {
                arStr[2] = arStr[2].Substring(0, 2) + "." + arStr[2].Substring(2);
              }
              strTmp = arStr[0] + "d" + arStr[1] + "\'" + arStr[2] + "\"";
              strTmp = strTmp.Replace("..", ".");
              break;
          }

          try
          {
            dDegrees = ACADConverterStringToAngle(strTmp, AngularUnitFormat.DegreesMinutesSeconds);
            return true;
          }
          catch (Exception ex)
          {
            Utils.WriteDebugLog(ex);
          }
        }

        // Text without spaces, or text rejected above, is read in the drawing's direction unit.
        // Degrees go through Angle_DecimalDegreeStringToDouble with the decimal-DMS option; grads
        // and radians go through AutoCAD's converter.
        var sTmp = Properties.Settings.Default;
        var doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
        var direction_unittype = doc.Settings.DrawingSettings.AmbientSettings.Direction.Unit.Value;
        if (direction_unittype == AngleUnitType.Degree)
        {
          dDegrees = Angle_DecimalDegreeStringToDouble(strDegrees, sTmp.Option_Default_DecimalDMS);
        }
        else if (direction_unittype == AngleUnitType.Grad)
        {
          dDegrees = ACADConverterStringToAngle(strDegrees, AngularUnitFormat.Grads);
        }
        else if (direction_unittype == AngleUnitType.Radian)
        {
          dDegrees = ACADConverterStringToAngle(strDegrees, AngularUnitFormat.Radians);
        }
        return true;
      }
      catch (Exception ex)
      {
        Utils.WriteDebugLog(ex);
        return false;
      }
    }

    /// <summary>
    /// In decimal-DMS mode the digits after the point are minutes, then seconds. 45.3030 and 45.303
    /// both become 45d30'30.0", 45.5 becomes 45d50'0", and 45.30305 becomes 45d30'30.5". Otherwise
    /// the text is read as plain decimal degrees.
    /// </summary>
    public static double Angle_DecimalDegreeStringToDouble(string strDegrees, bool isDecimalDms)
    {
      if (isDecimalDms)
      {
        string[] strs = null;
        strs = strDegrees.Split('.');
        strDegrees = strs[0] + "d";
        if (strs.Length > 1)
        {
          if (strs[1].Length == 0)
            strs[1] += "0";
          if (strs[1].Length == 1)
            strs[1] += "0";
          if (strs[1].Length == 3)
            strs[1] += "0";
          if (strs[1].Length >= 2)
          {
            strDegrees += strs[1].Substring(0, 2) + "\'";
          }
          if (strs[1].Length >= 4)
          {
            strDegrees += strs[1].Substring(2, 2) + ".";
          }
          if (strs[1].Length > 4)
          {
            strDegrees += strs[1].Substring(4) + "\"";
          }
          else
          {
            strDegrees += "0\"";
          }
        }
        return ACADConverterStringToAngle(strDegrees, AngularUnitFormat.DegreesMinutesSeconds);
      }
      else
      {
        return ACADConverterStringToAngle(strDegrees, AngularUnitFormat.DecimalDegrees);
      }
    }
    #region Format

    /// <summary>
    /// Bearings are formatted at the direction precision, and other angles as DMS at the angular
    /// precision. A negative angle either wraps by 2π when bAllowNegative is false, or is formatted
    /// from its absolute value with a leading minus. On an error, the text built so far is
    /// returned, which may be empty.
    /// </summary>
    public static string AngleToString(double a, AngleType at = AngleType.eUnknown, bool bAllowNegative = true, bool bPadString = true)
    {
      var sRet = "";
      try
      {
        if (at == AngleType.eBearing)
        {
          sRet = ACADConverterAngleToString(a, AngularUnitFormat.Bearings, DIRECTION_PREC);
        }
        else
        {
          if (a < 0.0 && !bAllowNegative)
            a = 2 * Math.PI + a;

          sRet = ACADConverterAngleToString(a, AngularUnitFormat.DegreesMinutesSeconds, ANGULAR_PREC);
          if (a < 0.0 & bAllowNegative)
          {
            var a1 = Math.Abs(a);
            sRet = ACADConverterAngleToString(a1, AngularUnitFormat.DegreesMinutesSeconds, ANGULAR_PREC);
            sRet = "-" + sRet;
          }
        }
        sRet = sRet.Replace("d", "°");
        // Pads each run of digits to at least two characters, so 5°3'7" becomes 05°03'07".
        if (bPadString)
          sRet = Regex.Replace(sRet, @"\d+", n => n.Value.PadLeft(2, '0'));
      }
      catch (Exception ex)
      {
        Utils.WriteDebugLog(ex);
      }
      return sRet;
    }

    /// <summary>
    /// Requires SetPrecision to have built DISTANCE_FORMAT.
    /// </summary>
    internal static string DistanceToString(double d)
    {
      return string.Format(DISTANCE_FORMAT, d);
    }

    #endregion Format

    /// <summary>
    /// Centres the view on the XY midpoint of the extents with a 10% margin, keeping the current
    /// view direction. Extents (0,0)-(100,50) give centre (50,25), width 110 and height 55.
    /// </summary>
    public static void ZoomWindow(Autodesk.AutoCAD.DatabaseServices.Extents3d extents)
    {
      Point2d ptMin = extents.MinPoint.Convert2d(new Plane(Point3d.Origin, Vector3d.ZAxis));
      Point2d ptMax = extents.MaxPoint.Convert2d(new Plane(Point3d.Origin, Vector3d.ZAxis));

      //Calculate width and height of the extents
      Vector2d vec = ptMin.GetVectorTo(ptMax);

      var doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
      Vector3d vd = doc.Editor.GetCurrentView().ViewDirection;

      //Create new ViewTableRecord Object which will be used to Zoom the Drawing
      ViewTableRecord vr = new ViewTableRecord();

      //Set the various properties
      vr.ViewDirection = vd;
      vr.CenterPoint = ptMin + (vec / 2.0);
      vr.Width = vec.X * 1.10; //10% more than Width and Height of the Extents
      vr.Height = vec.Y * 1.10;

      //And finally Set the view to 'ZoomIn'
      doc.Editor.SetCurrentView(vr);
    }
    /// <summary>
    /// Ignores Z and returns the angle of the XY vector from pt1 to pt2, measured from the X axis.
    /// </summary>
    internal static double PlanarAngleFrom3DPoints(Point3d pt1, Point3d pt2)
    {
      var inP1 = pt1.Convert2d(xyz);
      var inP2 = pt2.Convert2d(xyz);

      Vector2d vec2 = inP1.GetVectorTo(inP2);
      double d_angle = vec2.Angle;
      return d_angle;
    }
    /// <summary>
    /// AECC TaskDialog
    /// </summary>
    public static int ShowTaskDialog(string sTitle, string sMainInstruction, List<string> sButtons)
    {
      // Buttons get ids 0, 1, 2 and so on in list order, and the callback records whichever id is
      // clicked. If no click notification arrives, the result stays 0, the same as the first
      // button.
      int tdResult = 0;
      var dlg = new Autodesk.Windows.TaskDialog();
      dlg.WindowTitle = sTitle;
      dlg.Width = 200;
      dlg.UseCommandLinks = true;
      dlg.MainIcon = Autodesk.Windows.TaskDialogIcon.Warning;
      dlg.MainInstruction = sMainInstruction;

      var idx = 0;
      foreach (var sName in sButtons)
      {
        dlg.Buttons.Add(new Autodesk.Windows.TaskDialogButton(idx, sName));
        idx++;
      }
      dlg.AllowDialogCancellation = true;
      // The result is the zero-based index of the clicked button. Closing the dialog (its close
      // box) reports the cancel id, 2, as a click of that id: the third option where there is one.
      dlg.Callback = delegate (Autodesk.Windows.ActiveTaskDialog atd,
                    Autodesk.Windows.TaskDialogCallbackArgs e, object sender)
      {
        if (e.Notification == Autodesk.Windows.TaskDialogNotification.ButtonClicked)
        {
          tdResult = e.ButtonId;
        }
        return false;
      };
      dlg.Show(Autodesk.AutoCAD.ApplicationServices.Application.MainWindow.Handle);
      return tdResult;
    }

    /// <summary>
    /// The new font is built from the cell's inherited font, so family and size carry over. Only
    /// the style switches: italic when bCalculated is true, regular otherwise.
    /// </summary>
    internal static void FormatCell(System.Windows.Forms.DataGridViewCell dataGridViewCell, bool bCalculated)
    {
      if (bCalculated)
        dataGridViewCell.Style.Font = new System.Drawing.Font(dataGridViewCell.InheritedStyle.Font, System.Drawing.FontStyle.Italic);
      else
        dataGridViewCell.Style.Font = new System.Drawing.Font(dataGridViewCell.InheritedStyle.Font, System.Drawing.FontStyle.Regular);
    }

    /// <summary>
    /// Black text when bOk is true, red otherwise. FormatAllCellsOK resets a whole row to black.
    /// </summary>
    internal static void FormatCellError(System.Windows.Forms.DataGridViewCell dataGridViewCell, bool bOk)
    {
      if (bOk)
        dataGridViewCell.Style.ForeColor = System.Drawing.Color.Black;
      else
        dataGridViewCell.Style.ForeColor = System.Drawing.Color.Red;
    }
    internal static void FormatAllCellsOK(System.Windows.Forms.DataGridViewRow row)
    {
      foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells)
      {
        FormatCellError(cell, true);
      }
    }

    /// <summary>
    /// double.TryParse uses the current culture, so the decimal separator follows the user's
    /// settings.
    /// </summary>
    public static bool IsNumeric(string str)
    {
      double d = 0.0;
      if (double.TryParse(str, out d))
        return true;
      else return false;
    }

    public static bool IsNumeric(string str, out double dbl)
    {
      if (double.TryParse(str, out dbl))
        return true;
      else return false;
    }

    /// <summary>
    /// A point number must be positive, so 0 and -3 fail. The uint overload also accepts values
    /// above int.MaxValue, such as 3000000000, which this overload rejects.
    /// </summary>
    public static bool IsPointNumber(string str)
    {
      int i;
      if (int.TryParse(str, out i))
      {
        return i > 0;
      }
      return false;
    }
    public static bool IsPointNumber(string str, out uint dbl)
    {
      if (uint.TryParse(str, out dbl))
        return dbl != 0;
      else return false;
    }

    internal static bool isNegativeValueInString(string val)
    {
      if (string.IsNullOrEmpty(val))
        return false;

      return val.StartsWith(TRVX_ITEM_STR_NEGATIVE_SIGN, StringComparison.Ordinal);
    }

    /// <summary>
    /// Drops one leading minus. Null or empty text is returned as it is.
    /// </summary>
    internal static string absoluteValueInString(string val)
    {
      if (isNegativeValueInString(val))
        return val.Substring(1);
      return val;
    }

    /// <summary>
    /// Toggles a leading minus: 5 becomes -5, and -5 becomes 5 because the doubled minus is
    /// stripped.
    /// </summary>
    internal static string negateValueInString(string val)
    {
      var new_val = TRVX_ITEM_STR_NEGATIVE_SIGN + val;
      if (new_val.StartsWith("--", StringComparison.Ordinal)) //in case val contains "-"
        new_val = new_val.Substring(2);

      return new_val;
    }

    /// <summary>
    /// Finds the last run of digits and adds one while keeping its width: A09B gives A10B and
    /// P1-007 gives P1-008. Text with no digits gives an empty string, as does text whose digits in
    /// total overflow an int, and a lone 0.
    /// </summary>
    public static string IncrementString(string str)
    {
      string digits = new string(str.Where(char.IsDigit).ToArray());
      int iDigits;
      if (!int.TryParse(digits, out iDigits))
      {
        return string.Empty;
      }
      var iLength = digits.Length;
      var iCounter = 1;
      var foundInt = digits.Substring(digits.Length - iCounter);
      var iLast = str.LastIndexOf(foundInt, StringComparison.Ordinal);
      var iStart = iLast;
      var iLast1 = iLast;
      // Widens the suffix one digit at a time while its last occurrence starts one character
      // earlier, which means the digits are contiguous. In P1-007 the suffixes 7, 07 and 007 stay
      // in place, but 1007 does not.
      while (iLast1 == iStart && iCounter < iLength)
      {
        iCounter++;
        foundInt = digits.Substring(digits.Length - iCounter);
        iLast1 = str.LastIndexOf(foundInt, StringComparison.Ordinal);
        iStart--;
      }

      // When the widened suffix is not found at the expected position, the loop has stepped one
      // character past the digit run, so the start is moved back onto the first digit.
      if (iLast1 != iStart)
        iStart++;
      var strFirstHalf = str.Substring(0, iStart);
      var physicalLast = str.Substring(iLast + 1);
      var strInt = str.Substring(iStart, iLast - iStart + 1);
      UInt32 iInt = Convert.ToUInt32(strInt);
      if (iInt == 0u && strFirstHalf.isNullOrEmpty() && physicalLast.isNullOrEmpty())
      {
        return string.Empty;
      }
      iInt++;
      var strNew = $"{iInt}";
      // Pads with zeros back to the original width, so 009 becomes 010, while 99 becomes 100.
      for (var iExtra = strInt.Length; strNew.Length < iExtra; strNew = "0" + strNew)
      {
      }
      return string.Format("{0}{1}{2}", strFirstHalf, strNew, physicalLast);
    }

    //example: point name "1" has been used, we have to use "1(1)"
    public static string AppendPointName(string str, int iNum)
    {
      return $"{str}({iNum.ToString()})";
    }

    public const string STR_BRACE_TAB = "{TAB}";
    public const string STR_BACKSLASH_N = "\n";
    public const char CHAR_SLASH = '\\';
    public const string STR_SLASH = "\\";
    /// <summary>
    /// Separator between two point references in angle and distance text.
    /// </summary>
    public const string STR_3POINTS = "...";

    public const int TRVFILE_VERSION_1 = 1;
    /// <summary>
    /// Current format version written by GetTRVFileHeader; a version 1 header is still produced
    /// when asked for.
    /// </summary>
    public const int TRVFILE_VERSION = 2;

    /// <summary>
    /// TrvFileHeader,Version=1,
    /// </summary>
    public const string STR_TRVHEADER = "TrvFileHeader";
    public const string STR_VERSION = "Version";
    public const string STR_UNITISMETRIC = "UnitIsMetric";
    public const string STR_DIRECTIONISDECIMALDMS = "DirectionIsDecimalDms";

    public const string STR_SYSVAR_NAME_ANGBASE = "ANGBASE";
    public const string STR_SYSVAR_NAME_QAFLAGS = "QAFLAGS";

    /// <summary>
    /// Foot and every linear unit type not listed map to Feet.
    /// </summary>
    public static UnitsValue GetUnitsValueFromLinearUnitType(LinearUnitType uFrom)
    {
      UnitsValue uvType = 0;
      uvType = UnitsValue.Feet;

      switch (uFrom)
      {
        case LinearUnitType.Centimeter:
          uvType = UnitsValue.Centimeters;
          break;
        case LinearUnitType.Decimeter:
          uvType = UnitsValue.Decimeters;
          break;
        case LinearUnitType.Foot:
          uvType = UnitsValue.Feet;
          break;
        case LinearUnitType.Inch:
          uvType = UnitsValue.Inches;
          break;
        case LinearUnitType.Kilometer:
          uvType = UnitsValue.Kilometers;
          break;
        case LinearUnitType.Meter:
          uvType = UnitsValue.Meters;
          break;
        case LinearUnitType.Mile:
          uvType = UnitsValue.Miles;
          break;
        case LinearUnitType.Millimeter:
          uvType = UnitsValue.Millimeters;
          break;
        case LinearUnitType.Yard:
          uvType = UnitsValue.Yards;
          break;
      }

      return uvType;
    }
    /// <summary>
    /// Opens every point in a transaction and compares names exactly, with case counting, unlike
    /// GetCogoPointFromString, which ignores case.
    /// </summary>
    public static bool IsPointNameAvailable(Autodesk.Civil.DatabaseServices.CogoPointCollection points, string pointname)
    {
      using (var tr = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
      {
        return !points.Any(i => (tr.GetObject(i, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.CogoPoint).PointName == pointname);
      }
    }
    /// <summary>
    /// Returns the first point id with exactly this name, or the default ObjectId.Null when no
    /// point has it.
    /// </summary>
    public static ObjectId GetObjIdByPointName(Autodesk.Civil.DatabaseServices.CogoPointCollection points, string pointname)
    {
      using (var tr = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
      {
        return points.FirstOrDefault(i => (tr.GetObject(i, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.CogoPoint).PointName == pointname);
      }
    }
    /// <summary>
    /// Sets ptNumber to the number of the first point whose location is within 1e-6 of location.
    /// When no point matches, ptNumber is left unchanged and the result is false.
    /// </summary>
    public static bool GetPointNumber(Autodesk.Civil.DatabaseServices.CogoPointCollection points, Point3d location, ref uint ptNumber)
    {

      using (var tr = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
      {
        foreach (ObjectId oid in points)
        {
          var pt = tr.GetObject(oid, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as
              Autodesk.Civil.DatabaseServices.CogoPoint;

          if (pt.Location.IsEqualTo(location,
              new Tolerance(1e-6, 1e-6)))
          {
            ptNumber = pt.PointNumber;
            return true;
          }
        }
      }
      return false;
    }
  }
}
