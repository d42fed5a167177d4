/*
 * String helpers for the COGO UI. It has number parsing that logs and returns NaN or false instead
 * of throwing, null-or-empty tests and a loose boolean reader. It also appends text with a comma,
 * checks that a file can be opened exclusively for read and write, and strips units from distance
 * and location text.
 */
using System;
using System.IO;


namespace Autodesk.Civil.UiCogo
{
    public static class StringExtensionClass
    {
        public static double ToDouble(this string value)
        {
            try
            {
                // Parsing follows the current culture; any failure, including null input, is
                // logged and turns into NaN.
                return double.Parse(value);
            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
            }
            return double.NaN;
        }

        public static bool IsDouble(this string value)
        {
            try
            {
                double dPara = 0.0;
                return double.TryParse(value, out dPara);
            }
            catch (Exception ex)
            {
                Utils.WriteDebugLog(ex);
            }
            return false;
        }

        public static bool IsNotNullOrEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static bool isNullOrEmpty(this string value)
        {
           return string.IsNullOrEmpty(value);
        }

        public static bool ToBool(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            value = value.Trim().ToLower();

            // After trimming and lower-casing, only "1" and "true" count as true; " TRUE " passes
            // but "yes" does not.
            if (value == "1" || value == "true")
                return true;

            return false;
        }

        public static string AddContentWithComma(this string value, string con)
        {
            // The comma goes after the new content, so "a,".AddContentWithComma("b") gives "a,b,".
            return value + con + ",";

        }

        // check whether the file content is writeable.

        public static bool FileWriteable(this string filePath)
        {
            bool fileOperable = false;

            try
            {
                System.IO.FileInfo fileInfo = new FileInfo(filePath);

                System.IO.FileStream fileStream = null;

                try
                {
                    // FileShare.None makes the open fail while another handle holds the file, so
                    // true means exclusive read-write access; a missing file gives false.
                    fileStream = fileInfo.Open(System.IO.FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                    fileOperable = true;
                }
                catch (Exception )
                {
                }
                finally
                {
                    if (fileStream != null)
                        fileStream.Close();
                }
            }
            catch (Exception )
            {
            }
            return fileOperable;
        }

        public static string ExportDistance(this string sValue)
        {
            // Removes every apostrophe and every lowercase 'm', so "12.5m" becomes "12.5".
            if(sValue.IsNotNullOrEmpty())
                return sValue.Replace("'", "").Replace("m", "");
            else
                return sValue;
        }

        public static string ExportLocation(this string sValue)
        {
            // Commas become tabs before the unit stripping, so "10m,20m" exports as 10 and 20
            // separated by a tab.
            sValue = sValue.Replace(',', '\t');
            return sValue.ExportDistance();
        }
    }

}
