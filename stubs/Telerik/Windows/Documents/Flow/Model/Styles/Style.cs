// Stand-in for Telerik's flow documents: a named style kept in the document's style repository.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public class Style
    {
        public Style(string styleId, StyleType styleType)
        {
            Id = styleId;
            StyleType = styleType;
            Name = styleId;
        }

        public string Id { get; }
        public string Name { get; set; }
        public StyleType StyleType { get; }
        public TableProperties TableProperties { get; } = new TableProperties();
        public TableCellProperties TableCellProperties { get; } = new TableCellProperties();
        public ParagraphProperties ParagraphProperties { get; } = new ParagraphProperties();
        public CharacterProperties CharacterProperties { get; } = new CharacterProperties();
    }
}
