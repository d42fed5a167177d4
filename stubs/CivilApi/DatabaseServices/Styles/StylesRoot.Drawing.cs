// Stand-in for the civil layer: a drawing's styles, kept under the named-objects dictionary; every collection has a "Standard" style, as a new drawing has.
using System;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed partial class StylesRoot
    {
        private const string StylesKey = "AECC_STYLES";

        /// <summary>The styles of the drawing, read from its style dictionaries (made, with a "Standard" style each, where missing).</summary>
        internal static StylesRoot Of(Database database)
        {
            var root = new StylesRoot();
            var nod = (DBDictionary)database.NamedObjectsDictionaryId.GetObject(OpenMode.ForWrite);
            var styles = nod.Contains(StylesKey) ? (DBDictionary)nod.GetAt(StylesKey).GetObject(OpenMode.ForWrite) : null;
            if (styles == null)
            {
                styles = new DBDictionary();
                nod.SetAt(StylesKey, styles);
            }
            Fill(root, string.Empty, styles);
            return root;
        }

        private static void Fill(object node, string path, DBDictionary styles)
        {
            foreach (var property in node.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                var value = property.GetValue(node);
                string key = path + property.Name;
                if (value is StyleCollectionBase collection)
                {
                    var kind = styles.Contains(key) ? (DBDictionary)styles.GetAt(key).GetObject(OpenMode.ForWrite) : null;
                    if (kind == null)
                    {
                        kind = new DBDictionary();
                        styles.SetAt(key, kind);
                    }
                    if (kind.Count == 0)
                    {
                        var standard = (StyleBase)Activator.CreateInstance(StyleTypeOf(collection));
                        standard.Name = "Standard";
                        kind.SetAt(standard.Name, standard);
                    }
                    foreach (var entry in kind)
                        collection.AddStyle(entry.Value);
                }
                else if (value is TreeOidWrapper)
                {
                    Fill(value, key + ".", styles);
                }
            }
        }

        private static Type StyleTypeOf(StyleCollectionBase collection)
        {
            switch (collection)
            {
                case LabelStyleCollection _: return typeof(LabelStyle);
                case PointStyleCollection _: return typeof(PointStyle);
                case MarkerStyleCollection _: return typeof(MarkerStyleBase);
                case AlignmentDesignCheckSetCollection _: return typeof(AlignmentDesignCheckSet);
                case PartsListCollection _: return typeof(PartsList);
                default: return collection.StyleType ?? typeof(ObjectStyle);
            }
        }
    }
}
