// Stand-in for the civil layer: one code of a code set style, with the styles its links, markers or shapes are drawn with.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class CodeSetStyleItem
    {
        public CodeSetStyleItem() { }

        public SubassemblySubentityStyleType SubentityStyleType { get; set; }

        public string Code { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public ObjectId CodeStyleId { get; set; }

        public string CodeStyleName { get; set; } = string.Empty;

        public ObjectId LabelStyleId { get; set; }

        public string LabelStyleName { get; set; } = string.Empty;

        public string RenderMaterialStyleName { get; set; } = string.Empty;

        public string MaterialAreaFillStyleName { get; set; } = string.Empty;

        public ObjectId FeatureLineStyleId { get; set; }

        /// <summary>The name of the feature line style (marker codes only), read from the style the id names.</summary>
        public string FeatureLineStyleName => FeatureLineStyleId.IsNull || !FeatureLineStyleId.IsValid
            ? string.Empty
            : (FeatureLineStyleId.GetObject(OpenMode.ForRead) as StyleBase)?.Name ?? string.Empty;
    }
}
