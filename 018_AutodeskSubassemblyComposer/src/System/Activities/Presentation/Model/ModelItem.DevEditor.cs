/*
 * Declares an empty internal model item type with no members or state.
 */
namespace System.Activities.Presentation.Model
{
    internal class ModelItem
    {
    }
}
