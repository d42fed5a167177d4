/*
 * Shared helpers: rehab limits scaled for the UI, cell colors, name filtering that maps corridor
 * baseline and region names to indexes, timing and file logging, surface target lookup, a nullable
 * change test, locating XSL report templates from the product registry key, and a QAFlags check.
 * The baseline and region lookups compare already-filtered names, so the caller must pass a name
 * that has been through filterSpecialCharacter.
 */
using System;
using System.Linq;
using System.Drawing;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil.BrileTra.View;
using Autodesk.Civil.BrileTra.ViewModel;

namespace Autodesk.Civil.BrileTra
{
    public class Utils
    {
        /// <summary>
        /// Divides the rehab relative gradient limit by 100, so a limit of 4 gives 0.04.
        /// </summary>
        public static double MaxRelGradientValue
        {
            get
            {
                return (Autodesk.Civil.Rehab.AeccRehabUtils.GetRelativeGradientLimit() / 100.0);
            }
        }

        public static double MaxLaneBreakSlopeValue
        {
            get
            {
                return Autodesk.Civil.Rehab.AeccRehabUtils.GetLaneBreakSlopeLimit();
            }
        }


        /// <summary>
        /// Cell highlight colors: pink background for out-of-range cells, yellow background for
        /// differing values, green text for edited values.
        /// </summary>
        public static Color ColorBackColorOutofRange = Color.FromArgb(255, 150, 150);

        //use excel backcolor as default
        public static Color ColorBackColorNotSame = Color.FromArgb(255, 237, 136);
        public static Color ColorForeColorEdited = Color.FromArgb(0, 156, 33);
        public static Color ColorForeColorDefault = Color.Black;
        public static Color ColorBackColorDefault = Color.Empty;

        /// <summary>
        /// Readonly false, so WriteLog returns at once and no line, including those from
        /// WriteExceptionLog, reaches LogFile.
        /// </summary>
        private static readonly bool ShowLog = false;

        /// <summary>
        /// Log path in the user's temp folder; entries are appended and never cleared.
        /// </summary>
        private static readonly string LogFile = Path.GetTempPath() + "C3DRehabReportsLog.txt";

        /// <summary>
        /// Removes spaces and swaps parentheses for braces and underscores for hyphens: Base line
        /// (1)_A becomes Baseline{1}-A.
        /// </summary>
        internal static string filterSpecialCharacter(string strInput)
        {

            string filterd = strInput.Replace(" ", "");
            filterd = filterd.Replace("(", "{");
            filterd = filterd.Replace(")", "}");
            filterd = filterd.Replace("_", "-");

            return filterd;
        }

        /// <summary>
        /// Walks the corridor's baselines in order and returns the zero-based index of the first
        /// whose filtered name equals blName, or -1 when none does.
        /// </summary>
        internal static int GetBaselineIndexFromFilteredName(
            ObjectId corrId,
            string blName)
        {
            using (Transaction trans = 
                corrId.Database.TransactionManager.StartTransaction())
            {
                Autodesk.Civil.DatabaseServices.Corridor corridor = 
                    (Autodesk.Civil.DatabaseServices.Corridor)trans.GetObject(corrId, OpenMode.ForRead);

                if (corridor != null)
                {
                    int nBlIndex = 0;
                    foreach (Autodesk.Civil.DatabaseServices.Baseline bl in corridor.Baselines)
                    {
                        string _baseLineNamefilterd =
                            Utils.filterSpecialCharacter(bl.Name);


                        if (blName == _baseLineNamefilterd)
                        {
                            return nBlIndex;
                        }
                        nBlIndex++;
                    }
                }
            }


            return -1;
        }

        /// <summary>
        /// Same scan over the baseline's regions, returning the index of the first match or -1.
        /// </summary>
        internal static int GetRegionIndexFromFilteredName(
            Autodesk.Civil.DatabaseServices.Baseline bl,
            string regionName)
        {
            using (Transaction trans =
                 bl.CorridorId.Database.TransactionManager.StartTransaction())
            {
                if (bl != null)
                {
                    int nRegionIndex = 0;
                    foreach (Autodesk.Civil.DatabaseServices.BaselineRegion region in bl.BaselineRegions)
                    {
                        string _regionNamefilterd =
                            Utils.filterSpecialCharacter(region.Name);


                        if (regionName == _regionNamefilterd)
                        {
                            return nRegionIndex;
                        }
                        nRegionIndex++;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// tsFrom must be a TimeSpan built from DateTime.Now.Ticks. The absolute gap to now is
        /// logged; for example, a start 1.5 s earlier logs 1500 milliseconds.
        /// </summary>
        internal static void PrintTimeSpanLog_TotalMilliseconds(TimeSpan tsFrom,
            string desc)
        {
            TimeSpan tsTo = new TimeSpan(DateTime.Now.Ticks);

            TimeSpan ts = tsTo.Subtract(tsFrom).Duration();

            Utils.WriteLog(String.Format(" [{0}] span time: {1} milliseconds",
                desc,
                ts.TotalMilliseconds));
        }

        internal static void WriteLog(string str)
        {
            if (ShowLog == false)
                return;

            string strToOutput = DateTime.Now.ToString() + " " + str;

            Utils.WriteToFile(Utils.LogFile, strToOutput, false);
        }

        /// <summary>
        /// Creates the folder if needed, deletes an existing file only when removeExisted is true,
        /// then appends one line. Any exception is caught and dropped, so the caller gets no sign
        /// of failure.
        /// </summary>
        internal static void WriteToFile(string fileName, string toOutput, bool removeExisted)
        {
            try
            {
                string dirName = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(dirName))
                {
                    Directory.CreateDirectory(dirName);
                }

                if (removeExisted && System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }

                System.IO.FileStream fs =
                    new System.IO.FileStream(fileName,
                    System.IO.FileMode.Append,
                    System.IO.FileAccess.Write);

                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);

                sw.WriteLine(toOutput);

                sw.Close();
                fs.Close();
            }
            catch
            { }
        }

        internal static void WriteExceptionLog(string exceptionPoint,
            Exception ex)
        {
            Utils.WriteLog(String.Format("!Exception here - {0}, {1}", exceptionPoint, ex.Message));
        }

        /// <summary>
        /// Returns the target ids of the first surface-type target whose subassembly name matches
        /// exactly, or null when none matches or the id does not open as a corridor.
        /// </summary>
        internal static Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection TargetSurface(
            Autodesk.AutoCAD.DatabaseServices.ObjectId corridorId,
            string subassemblyName)
        {
            using (Transaction trans = corridorId.Database.TransactionManager.StartTransaction())
            {
                Autodesk.Civil.DatabaseServices.Corridor corridor = trans.GetObject(corridorId,
                    OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor;
                if (corridor != null)
                {
                    foreach (Autodesk.Civil.DatabaseServices.SubassemblyTargetInfo sub in
                        corridor.GetTargets())
                    {
                        if (sub.TargetType != Autodesk.Civil.DatabaseServices.SubassemblyLogicalNameType.Surface)
                            continue;

                        if (subassemblyName == sub.SubassemblyName)
                        {
                            return sub.TargetIds;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// False when either value is null. Otherwise it is true only when the values differ by at
        /// least 1e-8, so 2.0 and 2.000000001 count as unchanged.
        /// </summary>
        public static bool IsValueChanged(double? v1, double? v2)
        {
            if (!v1.HasValue || !v2.HasValue)
                return false;
            return v1.Value.EqualTo(v2.Value) == false;
        }

        /// <summary>
        /// Reads the DataDir value under the AEC Directories subkey of the product's machine
        /// registry root.
        /// </summary>
        internal static string GetXSLRootPath()
        {
            string registryRootKey =
                HostApplicationServices.Current.MachineRegistryProductRootKey;

            string aecKey = @"AEC\Directories";
            string dataDir = "DataDir";

            return Autodesk.AutoCAD.Runtime.Registry.LocalMachine.OpenSubKey(registryRootKey + "\\" + aecKey).GetValue(dataDir).ToString();
        }

        #region GetXSLFileFullPath
        /// <summary>
        /// A non-empty xslPathDir is returned unchanged as the full path. An empty one gives the
        /// default template in the Rehab Report folder under the data directory, and any other type
        /// gives an empty string.
        /// </summary>
        internal static string GetXSLFileFullPath(string xslPathDir, XSLFileType type)
        {
            string strFileFullPath = "";

            switch (type)
            {
                case XSLFileType.CrossSlope:
                    if (string.IsNullOrEmpty(xslPathDir))
                    {
                        strFileFullPath = GetXSLRootPath() + "Rehab Report" + "\\" + "Report Rehab-All.xsl";
                    }
                    else
                    {
                        strFileFullPath = xslPathDir;
                    }

                    break;

                case XSLFileType.MillAndLevel:
                    if (string.IsNullOrEmpty(xslPathDir))
                    {
                        strFileFullPath = GetXSLRootPath() + "Rehab Report" + "\\" + "millandlevel.xsl";
                    }
                    else
                    {
                        strFileFullPath = xslPathDir;
                    }

                    break;
            }

            return strFileFullPath;
        }
        #endregion


        /// <summary>
        /// Whole days from today to a fixed date: zero on that date and negative after it.
        /// </summary>
        internal static int GetRemainingDaysBeforeLicenseExpired()
        {
            DateTime willExpiredData = new DateTime(2017, 11, 1);
            DateTime today = DateTime.Today;

            TimeSpan ts = willExpiredData - today;

            return ts.Days;
        }

        #region QAFlag
        /// <summary>
        /// True only when QAFlags reads exactly 1; any other value, such as 3, gives false.
        /// </summary>
        internal static bool GetQAFlags()
        {
            if ((Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("QAFlags").ToString() == "1"))
                return true;
            return false;
        }
        #endregion
    }
}
