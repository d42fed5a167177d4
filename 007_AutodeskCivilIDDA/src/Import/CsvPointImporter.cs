using System.Globalization;

namespace Autodesk.Civil.IDDA
{
    /// <summary>
    /// Reads pairs of numbers from a text file, one pair a line, separated by a comma, semicolon or
    /// tab. Lines before the first pair that do not hold two numbers (headings) are skipped; a
    /// later line that does not is an error.
    /// </summary>
    public static class CsvPointImporter
    {
        private static readonly char[] Separators = { ',', ';', '\t' };

        public static List<T> ImportPoints<T>(Func<string, IEnumerable<string>> readLines, string path, Func<double, double, T> makePoint)
        {
            var points = new List<T>();
            int lineNumber = 0;
            foreach (var rawLine in readLines(path))
            {
                lineNumber++;
                var line = rawLine.Trim();
                if (line.Length == 0)
                    continue;
                var fields = line.Split(Separators).Select(f => f.Trim().Trim('"')).Where(f => f.Length > 0).ToArray();
                if (fields.Length >= 2
                    && double.TryParse(fields[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double x)
                    && double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double y))
                {
                    points.Add(makePoint(x, y));
                }
                else if (points.Count > 0)
                {
                    throw new ParsingException($"Line {lineNumber} does not hold two numbers: {line}");
                }
            }
            if (points.Count == 0)
                throw new ParsingException("The file holds no points.");
            return points;
        }
    }
}
