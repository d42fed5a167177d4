/*
 * Declares an empty internal UndoEngine type holding no state or behavior.
 */
namespace System.Activities.Presentation.Model
{
    internal class UndoEngine
    {
    }
}
