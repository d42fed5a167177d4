// Stand-in for the word processor's COM interop: the enum WdInlineShapeType.

namespace Microsoft.Office.Interop.Word
{
    public enum WdInlineShapeType
    {
        wdInlineShapeEmbeddedOLEObject = 1,
        wdInlineShapePicture = 3,
        wdInlineShapeHorizontalLine = 6,
    }
}
