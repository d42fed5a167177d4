// Stand-in for Telerik's document processing: standard paper sizes.
namespace Telerik.Windows.Documents.Model
{
    public enum PaperTypes
    {
        A3,
        A4,
        A5,
        B3,
        B4,
        B5,
        Executive,
        Folio,
        Legal,
        Letter,
        Quarto,
        Statement,
        Tabloid
    }
}
