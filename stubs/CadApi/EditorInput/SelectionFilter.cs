// Stand-in for the host CAD program's API: a filter of a selection by group codes (type, layer, ... with -4 operators).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class SelectionFilter
    {
        private readonly TypedValue[] values;

        public SelectionFilter(TypedValue[] value)
        {
            values = value ?? new TypedValue[0];
        }

        public TypedValue[] GetFilter() => values;

        /// <summary>True when the entity passes every test (tests inside &lt;OR ... OR&gt; need one, &lt;NOT ... NOT&gt; none).</summary>
        internal bool Matches(Entity entity)
        {
            int index = 0;
            return EvalGroup(entity, ref index, "AND", null);
        }

        private bool EvalGroup(Entity entity, ref int index, string op, string closing)
        {
            var results = new List<bool>();
            while (index < values.Length)
            {
                var tv = values[index++];
                if (tv.TypeCode == (short)DxfCode.Operator)
                {
                    string text = Convert.ToString(tv.Value, CultureInfo.InvariantCulture).Trim().ToUpperInvariant();
                    if (text.StartsWith("<", StringComparison.Ordinal))
                    {
                        string inner = text.Substring(1);
                        results.Add(EvalGroup(entity, ref index, inner, inner + ">"));
                        continue;
                    }
                    if (closing != null && text == closing)
                        break;
                    continue;
                }
                results.Add(Test(entity, tv));
            }
            switch (op)
            {
                case "OR": return results.Any(r => r);
                case "NOT": return !results.All(r => r);
                case "XOR": return results.Count(r => r) == 1;
                default: return results.All(r => r);
            }
        }

        private static bool Test(Entity entity, TypedValue tv)
        {
            string text = Convert.ToString(tv.Value, CultureInfo.InvariantCulture) ?? string.Empty;
            switch (tv.TypeCode)
            {
                case (short)DxfCode.Start:
                    return Wildcard(text, entity.GetRXClass().DxfName) || Wildcard(text, entity.GetType().Name);
                case (short)DxfCode.LayerName:
                    return Wildcard(text, entity.Layer);
                case (short)DxfCode.LinetypeName:
                    return Wildcard(text, entity.Linetype);
                case (short)DxfCode.Color:
                    return Convert.ToInt32(tv.Value, CultureInfo.InvariantCulture) == entity.ColorIndex;
                case (short)DxfCode.BlockName:
                    var nameProp = entity.GetType().GetProperty("Name");
                    return nameProp != null && Wildcard(text, Convert.ToString(nameProp.GetValue(entity), CultureInfo.InvariantCulture));
                case (short)DxfCode.ExtendedDataRegAppName:
                    return entity.GetXDataForApplication(text) != null;
                case 67:
                    return (Convert.ToInt32(tv.Value, CultureInfo.InvariantCulture) == 1) == entity.BlockName.StartsWith(BlockTableRecord.PaperSpace, StringComparison.OrdinalIgnoreCase);
                case 410:
                    // A layout-name test always passes in this stub, while AutoCAD keeps only
                    // entities on the named layout.
                    return true;
            }
            // Any other group code passes every entity here, while AutoCAD tests it against the
            // entity's own value for that code.
            return true;
        }

        /// <summary>Comma-separated patterns with * and ? wildcards, case-insensitive.</summary>
        private static bool Wildcard(string patterns, string value)
        {
            value = value ?? string.Empty;
            foreach (var p in patterns.Split(','))
            {
                // Only * and ? act as wildcards here. AutoCAD's wildcard matching also gives #, @,
                // ~ and [ ] special meanings, but in this stub they match only themselves.
                string pattern = "^" + Regex.Escape(p.Trim()).Replace("\\*", ".*").Replace("\\?", ".") + "$";
                if (Regex.IsMatch(value, pattern, RegexOptions.IgnoreCase))
                    return true;
            }
            return false;
        }
    }
}
