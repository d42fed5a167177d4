/*
 * Gathers shared static helpers for the earthwork plugin: parsing typed angles into radians,
 * rounding and formatting numbers to a chosen precision, comparing doubles with a fixed tolerance,
 * opening a registered PDF viewer at a page, finding polyline extents and converting between
 * AutoCAD and system colour types. The helper methods are independent and keep nothing between
 * calls, while the static fields are process-wide values that other code reads or writes.
 * StringToAngle2 reports bad input through ERROR, and OpenPDFPage reports a failed lookup through
 * a message box. A nested property-grid editor lets a property be picked from a two-item
 * true/false drop-down.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using AeccEarthWorkPlan.Properties;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using AcadEditor = Autodesk.AutoCAD.EditorInput.Editor;
using AeccRoundingType = Autodesk.AECC.Interop.Land.AeccRoundingType;
using ApplicationServices = Autodesk.AutoCAD.ApplicationServices.Application;
using Colors = Autodesk.AutoCAD.Colors;
using Common = Autodesk.AutoCAD.Interop.Common;
using Runtime = Autodesk.AutoCAD.Runtime;

namespace AeccEarthWorkPlan;

class Utilities
{
    #region Members

    /// <summary>
    /// Sentinel that StringToAngle2 returns for input it cannot parse.
    /// </summary>
    public static int ERROR = -2;
    public const short VK_ESCAPE = 0x1B;
    /// <summary>
    /// Used by StringToAngle2 to turn degrees into radians; it is held to 14 decimal places rather
    /// than taken from Math.PI.
    /// </summary>
    public const double PI = 3.14159265358979;
    public const double CancelValue = -99999.999; // due to trash_data not working for Double
    public static double trash_data = -99999.99;

    public static double[] BasePoint = new double[3];
    public static EO_Setting EarthWorkSetting;

    #endregion

    #region Methods

    /// <summary>
    /// A plain number is taken as decimal degrees. Otherwise the text is read as degrees, minutes
    /// and seconds, marked by the resource degree marker, ' and ". Each part is summed in degrees
    /// and the total is converted to radians. Degrees 12, minutes 30 and seconds 15.5 give 12 +
    /// 30/60 + 15.5/3600 = 12.50431 degrees, about 0.218241 radians. Any unparsable part, misplaced
    /// mark or trailing text returns ERROR.
    /// </summary>
    public static double StringToAngle2(string angle)
    {
        double dbl_angle = 0.0; // sum value (radian)
        double deg = 0.0; // degree
        string str_temp;
        double min = 0.0; // minute
        string str_min;
        double sec = 0.0; // second

        try
        {
            // Culture-dependent parse: "45" gives 45 degrees, about 0.785398 radians, and a null
            // string parses to 0.
            dbl_angle = Convert.ToDouble(angle);
        }
        catch (Exception)
        {
            int findChar = angle.IndexOf(Resources.str_Utilities_DegreeSymbol, StringComparison.Ordinal);

            if (findChar != -1)
            {
                str_temp = angle.Remove(findChar);

                // The prefix is one character shorter than the input only when the degree marker
                // ends the text, so a lone trailing marker allows fractional degrees. When text
                // follows the marker, the degrees must be a whole number.
                if (str_temp.Length == (angle.Length - 1)) // if s/he writes "34.15392 "
                {
                    try
                    {
                        deg = Convert.ToDouble(str_temp);
                        dbl_angle += deg;
                    }
                    catch (Exception)
                    {
                        return ERROR;
                    }
                }
                else // other format
                {
                    try
                    {
                        // ToInt32 rejects a fractional string here, so fractional degrees followed
                        // by minutes fall through to ERROR in the outer catch.
                        deg = Convert.ToInt32(str_temp);
                        dbl_angle += deg;
                        // Drops the degrees and their marker so the next search looks only at the
                        // remainder.
                        angle = angle.Remove(0, findChar + 1);
                        findChar = angle.IndexOf("'", StringComparison.Ordinal);
                        if (findChar != -1)
                        {
                            str_min = angle.Remove(findChar);
                            try
                            {
                                // Minutes must be whole when seconds may follow; the seconds
                                // themselves may be fractional.
                                min = Convert.ToInt32(str_min);
                                dbl_angle += (min / 60.0);
                                angle = angle.Remove(0, findChar + 1);
                                findChar = angle.IndexOf("\"", StringComparison.Ordinal);
                                if (findChar != -1)
                                {
                                    string str_sec = angle.Remove(findChar);
                                    try
                                    {
                                        sec = Convert.ToDouble(str_sec);
                                        dbl_angle += (sec / 3600.0);
                                    }
                                    catch (Exception)
                                    {
                                        return ERROR;
                                    }

                                    angle = angle.Remove(0, findChar + 1);
                                    // Any text after the seconds mark is rejected.
                                    if (angle.Length != 0) return ERROR;
                                }
                                else
                                {
                                    if (angle.Length != 0) return ERROR;
                                }
                            }
                            catch (Exception)
                            {
                                return ERROR;
                            }
                        }
                        else
                        {
                            // Without a minutes mark only an empty remainder is accepted, and a
                            // seconds mark directly after the degrees returns ERROR.
                            findChar = angle.IndexOf("\"", StringComparison.Ordinal);
                            if (findChar == -1)
                            {
                                if (angle.Length != 0)
                                {
                                    return ERROR;
                                }
                            }
                            else
                            {
                                return ERROR;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        return ERROR;
                    }
                }
            }
            else if ((findChar = angle.IndexOf("'", StringComparison.Ordinal)) != -1)
            {
                // pattern as "14'23.43"
                string str_min2 = angle.Remove(findChar);

                // Same rule as for degrees: a trailing ' on its own allows fractional minutes, so
                // "14.5'" gives 14.5/60 = 0.241667 degrees.
                if (str_min2.Length == (angle.Length - 1))
                {
                    try
                    {
                        min = Convert.ToDouble(str_min2);
                        dbl_angle += (min / 60.0);
                    }
                    catch (Exception)
                    {
                        return ERROR;
                    }
                }
                else
                {
                    try
                    {
                        // Minutes must be whole here because seconds may follow them.
                        min = Convert.ToInt32(str_min2);
                        dbl_angle += (min / 60.0);
                        angle = angle.Remove(0, findChar + 1);
                        findChar = angle.IndexOf("\"", StringComparison.Ordinal);

                        if (findChar != -1)
                        {
                            string str_sec = angle.Remove(findChar);
                            try
                            {
                                sec = Convert.ToDouble(str_sec);
                                dbl_angle += (sec / 3600.0);
                                angle = angle.Remove(0, findChar + 1);
                                if (angle.Length != 0) return ERROR;
                            }
                            catch (Exception)
                            {
                                return ERROR;
                            }
                        }
                        else
                        {
                            if (angle.Length != 0) return ERROR;
                        }
                    }
                    catch (Exception)
                    {
                        return ERROR;
                    }
                }
            }
            else if ((findChar = angle.IndexOf("\"", StringComparison.Ordinal)) != -1)
            {
                // pattern as "23.43""
                string str_sec = angle.Remove(findChar);
                try
                {
                    // Seconds alone; only the part before the " mark is parsed, so any text after
                    // it is not checked.
                    sec = Convert.ToDouble(str_sec);
                    dbl_angle += (sec / 3600.0);
                }
                catch (Exception)
                {
                    return ERROR;
                }
            }
            else
            {
                // Text that is not a number and carries none of the three marks cannot be an
                // angle.
                return ERROR;
            }
        }

        // Converts the summed degrees to radians.
        dbl_angle = (dbl_angle * PI) / 180;
        return dbl_angle;
    }

    /// <summary>
    /// Cuts the system folder path at its last backslash and returns the parent folder.
    /// </summary>
    public static string WindowsPath()
    {
        var path = Environment.GetFolderPath(Environment.SpecialFolder.System);
        path = path.Remove(path.LastIndexOf("\\", StringComparison.Ordinal));
        return path;
    }

    /// <summary>
    /// Formats the value with prec decimals, 0 to 8, then corrects it for the truncate or round-up
    /// modes; normal mode keeps the format's own rounding. For truncate, 2.346 at precision 2
    /// formats as "2.35", which exceeds the input, so one step of 0.01 is subtracted to give 2.34.
    /// For round up, 2.341 formats as "2.34", which is below the input, so 0.01 is added to give
    /// 2.35. Negative values are adjusted on their magnitude and the sign is restored afterwards.
    /// </summary>
    public static string RoundVal(double value, int prec, AeccRoundingType roundType)
    {
        var sRoundVal = default(string);
        double dbRoundVal;
        string strWork = null;
        // Magnitudes of 1e10 or more skip precision handling and use scientific notation with 14
        // decimals.
        if (Math.Abs(value) < 10000000000.0)
        {
            dbRoundVal = value;
            switch (prec)
            {
                case 0:
                    strWork = dbRoundVal.ToString("#0");
                    break;
                case 1:
                    strWork = dbRoundVal.ToString("#0.0");
                    break;
                case 2:
                    strWork = dbRoundVal.ToString("#0.00");
                    break;
                case 3:
                    strWork = dbRoundVal.ToString("#0.000");
                    break;
                case 4:
                    strWork = dbRoundVal.ToString("#0.0000");
                    break;
                case 5:
                    strWork = dbRoundVal.ToString("#0.00000");
                    break;
                case 6:
                    strWork = dbRoundVal.ToString("#0.000000");
                    break;
                case 7:
                    strWork = dbRoundVal.ToString("#0.0000000");
                    break;
                case 8:
                    strWork = dbRoundVal.ToString("#0.00000000");
                    break;
            }
            if (roundType != AeccRoundingType.aeccRoundNormal)
            {
                dbRoundVal = Convert.ToDouble(strWork);
                // One unit in the last kept decimal, for example 0.001 when prec is 3.
                double dblDiff = Math.Pow(10, (-1d) * prec);
                if (roundType == AeccRoundingType.aeccTruncate)
                {
                    if (Math.Abs(dbRoundVal) > Math.Abs(value))
                    {
                        dbRoundVal = Math.Abs(dbRoundVal) - dblDiff;
                        if (value < 0.00)
                            dbRoundVal = (-1d) * (dbRoundVal);
                    }
                }
                else if (roundType == AeccRoundingType.aeccRoundUp)
                {
                    if (Math.Abs(dbRoundVal) < Math.Abs(value))
                    {
                        dbRoundVal = Math.Abs(dbRoundVal) + dblDiff;
                        if (value < 0.00)
                            dbRoundVal = (-1d) * (dbRoundVal);
                    }
                }
                // Re-rounding removes binary noise left by adding or subtracting dblDiff, since
                // 2.34 + 0.01 need not be exactly 2.35. The digit count is clamped to 0..15
                // because Math.Round rejects counts outside that range.
                strWork = Math.Round(dbRoundVal, Math.Max(0, Math.Min(prec, 15))).ToString();
            }

            sRoundVal = strWork;
        }
        else
        {
            sRoundVal = value.ToString("0.00000000000000E+00");
        }

        return sRoundVal;
    }

    /// <summary>
    /// Uses an absolute tolerance of 1e-6 that does not scale with magnitude; a NaN operand always
    /// yields false.
    /// </summary>
    public static bool IsEqual(double nVal1, double nVal2)
    {
        bool val;
        bool isEqual = false;
        if (Math.Abs(nVal2 - nVal1) < 0.000001)
        {
            isEqual = true;
        }
        else
        {
            isEqual = false;
        }

        val = isEqual;
        return val;
    }

    /// <summary>
    /// The decimal count is clamped to 0..10 and turned into a pattern: 3 builds "#0.000", so 2.5
    /// formats as "2.500".
    /// </summary>
    public static string FormatDouble(double nDouble, int nNumber)
    {
        string val = default;
        int i;
        string nFormat = "#0";
        if (nNumber < 0)
        {
            nNumber = 0;
        }
        else if (nNumber > 10)
        {
            nNumber = 10;
        }

        var loopTo = nNumber;
        for (i = 1; i <= loopTo; i++)
        {
            if (i == 1)
            {
                nFormat = nFormat + ".0";
            }
            else
            {
                nFormat = nFormat + "0";
            }
        }

        val = Strings.Format(nDouble, nFormat);
        return val;
    }

    /// <summary>
    /// Looks up the open command registered for the PDF document class, strips it down to the
    /// executable path and starts it with an /A page argument so the file opens at the requested
    /// page.
    /// </summary>
    public static void OpenPDFPage(string PDFFilePath, int page)
    {
        string strCommandLine;
        try
        {
            // get registry
            strCommandLine =
                Registry.ClassesRoot.OpenSubKey("AcroExch.Document\\Shell\\Open\\Command").GetValue("").ToString();
            // A quoted command such as "X.exe" "%1" becomes X.exe" "%1 once the outer quotes are
            // trimmed, and cutting after ".exe" then leaves X.exe.
            strCommandLine = strCommandLine.Trim(['\"']);
            strCommandLine = strCommandLine.Remove(strCommandLine.LastIndexOf(".exe", StringComparison.Ordinal) +
                                                   ".exe".Length);
        }
        catch (Exception)
        {
            // A missing key or value makes the lookup throw and ends here, so no process is
            // started.
            EWPApplication.MessageBox(Resources.PromptPleaseInstallAcrobatReader);
            return;
        }

        System.Diagnostics.Process.Start(strCommandLine, "/A \"page=" + page + "\" \"" + PDFFilePath + "\"");
    }

    public static void OpenHelp(string topic)
    {
        ApplicationServices.InvokeHelp(string.Empty, topic);
    }

    /// <summary>
    /// Writes only indices 0 and 1 of both caller arrays, so each array must hold at least two
    /// items. The first vertex seeds both corners and each later vertex widens them. A polyline
    /// with no vertices leaves the arrays unchanged. Only 2D vertex coordinates are read, so
    /// elevation plays no part.
    /// </summary>
    public static void Polyline_GetBoundingBox(Autodesk.AutoCAD.DatabaseServices.Polyline polyline,
        ref double[] MaxPoint, ref double[] MinPoint)
    {
        // Handle highest/lowest point
        for (int i = 0; i < polyline.NumberOfVertices; i++)
        {
            if (i == 0)
            {
                MaxPoint[0] = polyline.GetPoint2dAt(i).X;
                MaxPoint[1] = polyline.GetPoint2dAt(i).Y;
                MinPoint[0] = polyline.GetPoint2dAt(i).X;
                MinPoint[1] = polyline.GetPoint2dAt(i).Y;
            }
            else
            {
                MaxPoint[0] = MaxPoint[0] < polyline.GetPoint2dAt(i).X ? polyline.GetPoint2dAt(i).X : MaxPoint[0];
                MaxPoint[1] = MaxPoint[1] < polyline.GetPoint2dAt(i).Y ? polyline.GetPoint2dAt(i).Y : MaxPoint[1];
                MinPoint[0] = MinPoint[0] > polyline.GetPoint2dAt(i).X ? polyline.GetPoint2dAt(i).X : MinPoint[0];
                MinPoint[1] = MinPoint[1] > polyline.GetPoint2dAt(i).Y ? polyline.GetPoint2dAt(i).Y : MinPoint[1];
            }
        }
    }

    /// <summary>
    /// Reorders the colour's RGB into a BGR integer. Red 255,0,0 has ARGB hex ffff0000; its last
    /// six digits ff0000 become 0000ff, so the result is 255. Alpha is dropped because only the
    /// last six hex digits are kept.
    /// </summary>
    public static long SetRGBValue(Colors.Color color)
    {
        var str_color = Convert.ToString(color.ColorValue.ToArgb(), 16);
        str_color = str_color.Substring(str_color.Length - 6);
        string r = str_color.Substring(0, 2);
        string g = str_color.Substring(2, 2);
        string b = str_color.Substring(4, 2);
        str_color = b + g + r;

        return Convert.ToInt64(str_color, 16);
    }

    public static Colors.Color AcadAcCmColorToColor(Common.AcadAcCmColor acad_color)
    {
        // Each component is cast to byte, so it keeps its value only if it already lies within
        // 0..255.
        return Colors.Color.FromRgb((byte)acad_color.Red, (byte)acad_color.Green, (byte)acad_color.Blue);
    }

    public static System.Drawing.Color AcadAcCmColorToSystemColor(Common.AcadAcCmColor acad_color)
    {
        // FromArgb with three components gives an opaque colour.
        return System.Drawing.Color.FromArgb(acad_color.Red, acad_color.Green, acad_color.Blue);
    }

    #endregion

    #region Custom type editors

    #region BooleanListBoxEditor

    /// <summary>
    /// Property-grid editor that offers the two resource names for true and false in a drop-down
    /// list and writes the chosen name back as the property value.
    /// </summary>
    public class BooleanListBoxEditor : UITypeEditor
    {
        private ListBox listBox;
        private IWindowsFormsEditorService service;

        public BooleanListBoxEditor()
        {
            // Use a ListBox to display items
            listBox = new ListBox();
            const int itemsToShow = 2;

            listBox.BorderStyle = BorderStyle.None;
            listBox.Items.Clear();
            listBox.BeginUpdate();
            listBox.Items.Add(Resources.NameTrue);
            listBox.Items.Add(Resources.NameFalse);
            listBox.EndUpdate();

            // The height fits exactly the two items.
            listBox.Size = new System.Drawing.Size(10, listBox.Font.Height * itemsToShow);

            // Handle a SelectedIndexChanged event so that we know when the user has clicked on an item in the ListBox
            listBox.SelectedIndexChanged += OnSelectedIndexChanged;
        }

        /// <summary>
        /// DropDownControl blocks until the drop-down closes, which OnSelectedIndexChanged triggers
        /// on a click. The selected item, a string rather than a bool, is then returned. The
        /// original value is kept when no service is available or nothing is selected.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service is not null)
            {
                // Show the drop-down
                service.DropDownControl(listBox);
                if (listBox.SelectedItem is not null)
                {
                    // return the value
                    return listBox.SelectedItem;
                }
            }

            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Read-only properties get no editor, and without a context the base style applies.
            if (context is not null && context.Instance is not null)
            {
                // If user cannot edit expression, no dropdown for it.
                if (context.PropertyDescriptor.IsReadOnly)
                    return UITypeEditorEditStyle.None;
                // get edit style.
                return UITypeEditorEditStyle.DropDown;
            }

            return base.GetEditStyle(context);
        }

        // When we detect that the user has clicked on an item in the listbox, close down the drop-down
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing service stops a later selection change, made while no drop-down is open,
            // from calling CloseDropDown on a service that is no longer showing one.
            if (service is not null)
            {
                service.CloseDropDown();
                service = null;
            }
        }
    }

    #endregion

    #endregion
}
