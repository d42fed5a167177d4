/*
 * Declares an empty internal PropertyValueEditor type with no members at all.
 */
namespace System.Activities.Presentation.PropertyEditing
{
    internal class PropertyValueEditor
    {
    }
}
