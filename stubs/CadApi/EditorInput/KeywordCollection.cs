// Stand-in for the host CAD program's API: the keywords of a prompt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class KeywordCollection : IEnumerable<Keyword>
    {
        private readonly List<Keyword> keywords = new List<Keyword>();

        internal KeywordCollection() { }

        public int Count => keywords.Count;

        public Keyword this[int index] => keywords[index];

        /// <summary>Global name of the keyword Enter gives; empty when none.</summary>
        public string Default { get; set; } = string.Empty;

        /// <summary>
        /// Only * and ? act as wildcards in this stub, while AutoCAD also honors others such as #
        /// and @.
        /// </summary>
        public void Add(string globalName) => keywords.Add(new Keyword(globalName, globalName, globalName));

        public void Add(string globalName, string localName) => keywords.Add(new Keyword(globalName, localName, localName));

        public void Add(string globalName, string localName, string displayName) => keywords.Add(new Keyword(globalName, localName, displayName));

        public void Add(string globalName, string localName, string displayName, bool visible, bool enabled)
            => keywords.Add(new Keyword(globalName, localName, displayName) { Visible = visible, Enabled = enabled });

        public void Clear() => keywords.Clear();

        public string GetDisplayString(bool showNoDefault)
        {
            var shown = keywords.Where(k => k.Visible && k.Enabled).Select(k => k.DisplayName).ToList();
            if (shown.Count == 0)
                return string.Empty;
            string text = "[" + string.Join("/", shown) + "]";
            if (!showNoDefault && !string.IsNullOrEmpty(Default))
                text += " <" + (keywords.FirstOrDefault(k => k.GlobalName == Default)?.DisplayName ?? Default) + ">";
            return text;
        }

        /// <summary>The keyword typed: a whole name, or the start of exactly one keyword's name.</summary>
        internal Keyword Match(string input)
        {
            if (string.IsNullOrEmpty(input))
                return null;
            input = input.TrimStart('_');
            var enabled = keywords.Where(k => k.Enabled).ToList();
            var exact = enabled.FirstOrDefault(k => string.Equals(k.LocalName, input, StringComparison.OrdinalIgnoreCase)
                || string.Equals(k.GlobalName, input, StringComparison.OrdinalIgnoreCase)
                || string.Equals(k.DisplayName, input, StringComparison.OrdinalIgnoreCase));
            if (exact != null)
                return exact;
            var prefix = enabled.Where(k => k.LocalName.StartsWith(input, StringComparison.OrdinalIgnoreCase)).ToList();
            return prefix.Count == 1 ? prefix[0] : null;
        }

        public IEnumerator<Keyword> GetEnumerator() => keywords.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
