/*
 * Extension parsers for traverse input text, where a field may hold several backslash-separated
 * entries and only the last non-empty one is used. The result comes back as a string, as a double,
 * or as a 2D point built from comma-separated X and Y.
 */
using System;
using System.Linq;
using System.Windows;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.UiCogo
{
    public static class UserInputParser
    {
        public const char CHAR_SLASH = '\\';
        public const char CHAR_COMMA = ',';
        public const string STR_SLASH = "\\";
        public const int TRVFILE_VERSION = 2;
        public const string TRVHEADER = "TrvFileHeader";
        public const string VERSION = "Version";

        public static string ParseUserInputDataForString(this string inputStr, int version)
        {
            string inputData = inputStr;
            if (inputStr.Contains(STR_SLASH))
            {
                string[] inputDatas = inputStr.Split(new char[] { CHAR_SLASH }, StringSplitOptions.RemoveEmptyEntries);
                // For example 5\7 gives "7", and a trailing backslash as in 5\ still gives "5"
                // because empty entries are dropped.
                inputData = inputDatas.Last();
            }

            return inputData;
        }

        public static double ParseUserInputDataForDouble(this string inputStr, int version)
        {
            string inputData = inputStr;
            if (inputStr.Contains(STR_SLASH))
            {
                string[] inputDatas = inputStr.Split(new char[] { CHAR_SLASH }, StringSplitOptions.RemoveEmptyEntries);
                inputData = inputDatas.Last();
            }
            // double.Parse follows the current culture and throws on text that is not a number.
            return double.Parse(inputData);
        }

        public static Point2d ParseUserInputDataForLocation(this string inputStr, int version)
        {
            string inputData = inputStr;
            if (inputStr.Contains(STR_SLASH))
            {
                string[] inputDatas = inputStr.Split(new char[] { CHAR_SLASH }, StringSplitOptions.RemoveEmptyEntries);
                inputData = inputDatas.Last();
            }

            string[] locations = inputData.Split(new char[] { CHAR_COMMA }, StringSplitOptions.RemoveEmptyEntries);

            // Only the first two comma-separated values are read, so "1,2,3" gives (1, 2); fewer
            // than two values throws.
            return new Point2d(double.Parse(locations[0]), double.Parse(locations[1]));
        }
    }
}
