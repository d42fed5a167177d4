// Stand-in for the civil layer: a code set style, the styles the link, marker and shape codes of corridors and assemblies are drawn with.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    /// <summary>Enumerating the style yields the codes of the kind SubentityStyleType names.</summary>
    public class CodeSetStyle : StyleBase, IEnumerable<CodeSetStyleItem>
    {
        [DrawingField]
        private List<CodeSetStyleItem> items = new List<CodeSetStyleItem>();

        public CodeSetStyle() { }

        public string Description { get; set; } = string.Empty;

        public SubassemblySubentityStyleType SubentityStyleType { get; set; } = SubassemblySubentityStyleType.LinkType;

        /// <summary>Adds a code of the kind given.</summary>
        public CodeSetStyleItem Add(SubassemblySubentityStyleType type, string code)
        {
            var item = new CodeSetStyleItem { SubentityStyleType = type, Code = code };
            items.Add(item);
            return item;
        }

        public int Count => items.Count(i => i.SubentityStyleType == SubentityStyleType);

        public IEnumerator<CodeSetStyleItem> GetEnumerator() => items.Where(i => i.SubentityStyleType == SubentityStyleType).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
