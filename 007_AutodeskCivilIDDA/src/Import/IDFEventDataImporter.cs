using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;

namespace Autodesk.Civil.IDDA
{
    /// <summary>
    /// Reads intensity-duration-frequency tables into one rainfall event a return period. Durations
    /// are in minutes, intensities in the file's unit.
    /// </summary>
    public class IDFEventDataImporter
    {
        private static readonly char[] Separators = { ',', ';', '\t' };

        public string GetFormatExtension(IDFRainfall.IDFFileFormats format) => format switch
        {
            IDFRainfall.IDFFileFormats.Hydraflow => "idf",
            IDFRainfall.IDFFileFormats.SSA => "idf",
            _ => "csv",
        };

        /// <summary>
        /// A heading row of return periods ("Duration, 2, 5, 10, ...") followed by rows of a
        /// duration and one intensity a return period.
        /// </summary>
        public IEnumerable<IDFRainfallEvent> ImportCustomCsvFile(string path)
        {
            var rows = File.ReadLines(path).Select(l => l.Trim()).Where(l => l.Length > 0)
                .Select(l => l.Split(Separators).Select(f => f.Trim().Trim('"')).ToArray()).ToList();
            if (rows.Count < 2)
                throw new ParsingException("The file holds no intensity table.");
            var periods = rows[0].Skip(1).Select(ParseNumber).ToList();
            return BuildEvents(periods, rows.Skip(1).Select(r => (ParseNumber(r[0]), r.Skip(1).Select(ParseNumber).ToList())));
        }

        /// <summary>
        /// A precipitation-frequency export: after its notes, a heading row "by duration for ARI
        /// (years):, 1, 2, 5, ..." and rows "5-min:, i1, i2, ..." (durations in min, hr or day).
        /// </summary>
        public IEnumerable<IDFRainfallEvent> ImportNoaaCsvFile(string path)
        {
            var lines = File.ReadLines(path).ToList();
            int header = lines.FindIndex(l => l.IndexOf("ARI", StringComparison.OrdinalIgnoreCase) >= 0 && l.Contains(","));
            if (header < 0)
                throw new ParsingException("The file has no table of return periods.");
            var periods = lines[header].Split(',').Skip(1).Select(f => f.Trim()).Where(f => f.Length > 0).Select(ParseNumber).ToList();
            var rows = new List<(double, List<double>)>();
            foreach (var line in lines.Skip(header + 1))
            {
                var fields = line.Split(',').Select(f => f.Trim()).ToArray();
                var match = Regex.Match(fields[0], @"^(\d+(?:\.\d+)?)-(min|hr|day)", RegexOptions.IgnoreCase);
                if (!match.Success)
                {
                    if (rows.Count > 0)
                        break;
                    continue;
                }
                double minutes = ParseNumber(match.Groups[1].Value) * match.Groups[2].Value.ToLowerInvariant() switch { "hr" => 60.0, "day" => 1440.0, _ => 1.0 };
                rows.Add((minutes, fields.Skip(1).Take(periods.Count).Select(ParseNumber).ToList()));
            }
            return BuildEvents(periods, rows);
        }

        /// <summary>
        /// Intensity equation coefficients a return period, one period a line: "period B D E",
        /// giving i = B / (t + D)^E; intensities are tabulated at the usual durations.
        /// </summary>
        public IEnumerable<IDFRainfallEvent> ImportHydroflowIDFFile(string path)
        {
            double[] durations = { 5, 10, 15, 30, 60, 120, 180, 360, 720, 1440 };
            var events = new List<IDFRainfallEvent>();
            foreach (var line in File.ReadLines(path).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                var fields = line.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 4 || !double.TryParse(fields[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double period))
                    continue;
                double b = ParseNumber(fields[1]), d = ParseNumber(fields[2]), e = ParseNumber(fields[3]);
                if (b <= 0)
                    continue;
                events.Add(NewEvent(period, durations.Select(t => (t, b / Math.Pow(t + d, e)))));
            }
            if (events.Count == 0)
                throw new ParsingException("The file holds no intensity equations.");
            return events;
        }

        /// <summary>
        /// A whitespace separated table: a heading row of return periods after a duration column,
        /// then rows of a duration and one intensity a return period.
        /// </summary>
        public IEnumerable<IDFRainfallEvent> ImportSSAIDFFile(string path)
        {
            var rows = File.ReadLines(path).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith(";"))
                .Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
            if (rows.Count < 2)
                throw new ParsingException("The file holds no intensity table.");
            var periods = rows[0].Skip(1).Select(ParseNumber).ToList();
            return BuildEvents(periods, rows.Skip(1).Select(r => (ParseNumber(r[0]), r.Skip(1).Select(ParseNumber).ToList())));
        }

        private static IEnumerable<IDFRainfallEvent> BuildEvents(List<double> periods, IEnumerable<(double duration, List<double> intensities)> rows)
        {
            var table = rows.ToList();
            if (periods.Count == 0 || table.Count == 0)
                throw new ParsingException("The file holds no intensity table.");
            return periods.Select((period, column) => NewEvent(period,
                table.Where(r => column < r.intensities.Count).Select(r => (r.duration, r.intensities[column])))).ToList();
        }

        private static IDFRainfallEvent NewEvent(double period, IEnumerable<(double duration, double intensity)> points)
        {
            return new IDFRainfallEvent
            {
                eventId = Guid.NewGuid().ToString(),
                stormGuid = Guid.NewGuid().ToString(),
                returnPeriod = period,
                durationIntensities = points.OrderBy(p => p.duration)
                    .Select(p => new Autodesk_aec_water_rainfall_idf_durationIntensity_1_0_0 { Duration = p.duration, Intensity = p.intensity }).ToList(),
            };
        }

        private static double ParseNumber(string text)
        {
            if (!double.TryParse(text.Trim().Trim('"'), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                throw new ParsingException($"'{text}' is not a number.");
            return value;
        }
    }
}
