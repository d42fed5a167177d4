// Stand-in for Telerik's flow documents: the document's styles, looked up by id.
using System.Collections;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public class StyleRepository : IEnumerable<Style>
    {
        private readonly Dictionary<string, Style> styles = new Dictionary<string, Style>();

        public void Add(Style style)
        {
            styles[style.Id] = style;
        }

        public Style GetStyle(string styleId)
        {
            if (styleId == null) return null;
            styles.TryGetValue(styleId, out Style style);
            return style;
        }

        public IEnumerator<Style> GetEnumerator() => styles.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
