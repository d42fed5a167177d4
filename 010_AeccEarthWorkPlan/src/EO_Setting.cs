using System;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace AeccEarthWorkPlan
{
    /// <summary>
    /// The settings of an earthwork plan: grid spacing, what is labelled and how, the layers,
    /// text styles, heights and colours of each kind of object drawn, and the extended-data names
    /// that tag the drawn objects. Colours are packed red-green-blue values; -1 means by layer.
    /// The settings are kept in a file of the user's application data between sessions.
    /// </summary>
    public class EO_Setting
    {
        // Grid and calculation.
        public double XSpace { get; set; } = 20.0;
        public double YSpace { get; set; } = 20.0;
        public bool AccurateCalculate { get; set; }
        /// <summary>0: four-prism formula for whole cells; 1 or 2: the three-prism split along either diagonal.</summary>
        public int NearArithmeticFlag { get; set; }

        // What is drawn.
        public bool DrawHorVerStatTable { get; set; } = true;
        public bool DrawStatGridSpace { get; set; } = true;
        public bool DrawVolumeTxtFrame { get; set; }
        /// <summary>0: no node labels; 1: existing, finished and cut/fill heights at each node.</summary>
        public int LabelPointFlag { get; set; } = 1;
        /// <summary>0: cells numbered; 1: cells lettered by row.</summary>
        public int LabelSymbolFlag { get; set; }
        /// <summary>0: no volumes; 1: fill and cut volume in each cell.</summary>
        public int LabelVolumeFlag { get; set; } = 1;

        // Extended data that tags every object of a plan: application name and the value's prefix.
        public string XDataOutName0 { get; set; } = "AeccEarthWorkPlan";
        public string XDataOutName1 { get; set; } = "EarthWorkPlan:";

        // Grid lines.
        public string GridLineLayerName { get; set; } = "EW-GRID";
        public string GridLineTypeName { get; set; } = "Continuous";
        public long GridLineColor { get; set; } = -1;

        // Node labels: existing (Grd), finished (Dgn) and cut/fill (Net) elevations.
        public string TextStyleName { get; set; } = "Standard";
        public string EGElevationTextStyleName { get; set; } = "Standard";
        public string FGElevationTextStyleName { get; set; } = "Standard";
        public string CutFillElevationTextStyleName { get; set; } = "Standard";
        public string PointGrdLayerName { get; set; } = "EW-EG-ELEV";
        public string PointDgnLayerName { get; set; } = "EW-FG-ELEV";
        public string PointNetLayerName { get; set; } = "EW-CUTFILL";
        /// <summary>Where a label sits about its node: 0 upper left, 1 upper right, 2 lower left, 3 lower right.</summary>
        public int PointGrdLocIndex { get; set; } = 1;
        public int PointDgnLocIndex { get; set; } = 3;
        public int PointNetLocIndex { get; set; } = 0;
        public double PointGrdTxtHeight { get; set; } = 1.0;
        public double PointDgnTxtHeight { get; set; } = 1.0;
        public double PointNetTxtHeight { get; set; } = 1.0;
        public long PointGrdTxtColor { get; set; } = -1;
        public long PointDgnTxtColor { get; set; } = -1;
        public long PointNetTxtColor { get; set; } = -1;
        public int PointFormatNumber { get; set; } = 2;

        // Point symbols and their table.
        public string PtSymbolLayerName { get; set; } = "EW-SYMBOL";
        public double PtSymbolTxtHeight { get; set; } = 1.0;
        public string SymbolTableStyleName { get; set; } = "Standard";
        public double SymbolTableTxtHeight { get; set; } = 1.0;

        // Cell volumes.
        public string FillVolumeTextStyleName { get; set; } = "Standard";
        public string CutVolumeTextStyleName { get; set; } = "Standard";
        public string VolumeFillLayerName { get; set; } = "EW-FILL";
        public string VolumeCutLayerName { get; set; } = "EW-CUT";
        public double VolumeFillTxtHeight { get; set; } = 1.0;
        public double VolumeCutTxtHeight { get; set; } = 1.0;
        public long VolumeFillTxtColor { get; set; } = -1;
        public long VolumeCutTxtColor { get; set; } = -1;
        public int VolumeFormatNumber { get; set; } = 2;

        // Statistics: axis dimensions and the row/column volume tables.
        public string StatAxisLayerName { get; set; } = "EW-STAT-AXIS";
        public double StatAxisLength { get; set; } = 10.0;
        public double StatAxisSpace { get; set; } = 5.0;
        public double StatAxisTxtHeight { get; set; } = 1.0;
        public long StatAxisTxtColor { get; set; } = -1;
        public string StatTableLayerName { get; set; } = "EW-STAT-TABLE";
        public string StatTableStyleName { get; set; } = "Standard";
        public double StatTableSpace { get; set; } = 5.0;
        public double StatTableTxtHeight { get; set; } = 1.0;
        public long StatTableTxtColor { get; set; } = -1;

        /// <summary>Splits a packed colour (red in the low byte) into its parts.</summary>
        public void GetRGBValue(long color, ref int red, ref int green, ref int blue)
        {
            red = (int)(color & 0xFF);
            green = (int)((color >> 8) & 0xFF);
            blue = (int)((color >> 16) & 0xFF);
        }

        /// <summary>The file the settings are kept in.</summary>
        public static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AeccEarthWorkPlan", "EarthWorkPlan.settings");

        /// <summary>Writes every setting as a "name=value" line.</summary>
        public void WriteToFile()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            using (var writer = new StreamWriter(FilePath))
            {
                foreach (var property in typeof(EO_Setting).GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    writer.WriteLine(property.Name + "=" + Convert.ToString(property.GetValue(this), CultureInfo.InvariantCulture));
            }
        }

        /// <summary>The saved settings, or the defaults where no file (or no line) gives one.</summary>
        public static EO_Setting ReadFromFile()
        {
            var setting = new EO_Setting();
            if (!File.Exists(FilePath))
                return setting;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int eq = line.IndexOf('=');
                if (eq <= 0)
                    continue;
                var property = typeof(EO_Setting).GetProperty(line.Substring(0, eq));
                if (property == null || !property.CanWrite)
                    continue;
                try
                {
                    property.SetValue(setting, Convert.ChangeType(line.Substring(eq + 1), property.PropertyType, CultureInfo.InvariantCulture));
                }
                catch (FormatException)
                {
                }
            }
            return setting;
        }
    }
}
