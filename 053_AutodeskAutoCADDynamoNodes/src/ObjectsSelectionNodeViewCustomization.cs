/*
 * Reuses the object selection view setup for entity selections.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public class ObjectsSelectionNodeViewCustomization : AcObjectSelectionNodeViewCustomization<Entity, object[]> { }
}
