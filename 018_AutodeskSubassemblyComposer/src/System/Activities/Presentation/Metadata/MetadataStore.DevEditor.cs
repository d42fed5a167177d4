/*
 * AddAttributeTable accepts any table and discards it, with no effect.
 */
namespace System.Activities.Presentation.Metadata
{
    internal class MetadataStore
    {
        public static void AddAttributeTable(object table)
        {
        }
    }
}
