/*
 * Orders geometry names for display lists. Identical names tie, and the origin name sorts after
 * every other name. A name without a match of the digit pattern falls back to the default string
 * order. Otherwise names are grouped by the text before and after their first match, and the
 * parsed numbers are ordered from largest to smallest.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    // Used to compare names based on its digital part;
    internal class GeometryNameComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            int result = 0;
            if (x.Equals(y))
            {
                return result;
            }
            // Checked before x, so comparing Origin with any other name puts the other name first;
            // two Origin names were already caught by the equality test.
            if (y.Equals(GlobleString.String_Origin))
            {
                return -1;
            }
            if (x.Equals(GlobleString.String_Origin))
            {
                return 1;
            }

            string xHead = "";
            string yHead = "";
            string xTail = "";
            string yTail = "";
            int xDigital = 0;
            int yDigital = 0;
            var collection1 = DigitalPattern.Matches(x);
            if (collection1.Count == 0)
            {
                result = Comparer<string>.Default.Compare(x, y);
                return result;
            }
            var m1 = collection1[0];
            xHead = x.Substring(0, m1.Index);
            xTail = x.Substring(m1.Index + m1.Length);
            // TryParse leaves 0 when the matched text does not fit an int, so such names tie on
            // the number.
            int.TryParse(m1.Value, out xDigital);
            var collection2 = DigitalPattern.Matches(y);
            if (collection2.Count == 0)
            {
                result = Comparer<string>.Default.Compare(x, y);
                return result;
            }
            var m2 = collection2[0];
            yHead = y.Substring(0, m2.Index);
            yTail = y.Substring(m2.Index + m2.Length);
            int.TryParse(m2.Value, out yDigital);

            result = Comparer<string>.Default.Compare(xHead, yHead);
            if (result != 0)
            {
                return result;
            }
            result = Comparer<string>.Default.Compare(xTail, yTail);
            if (result != 0)
            {
                return result;
            }
            // This gives descending order: with equal head and tail and numbers 3 and 10, Compare
            // returns 1, so the name holding 10 sorts first.
            if (xDigital < yDigital)
            {
                result = 1;
            }
            else if (xDigital > yDigital)
            {
                result = -1;
            }
            return result;
        }

        private static Regex DigitalPattern = new Regex(GeometryNamePatterns.DigitalPattern);
    }
}
