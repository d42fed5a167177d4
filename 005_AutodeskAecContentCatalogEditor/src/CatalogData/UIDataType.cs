namespace Autodesk.Aec.Content.CatalogEditor.CatalogData
{
    /// <summary>
    /// Column data types. Batch import parses INT and DOUBLE values, matches LIST values to select
    /// options, and passes the others through as text.
    /// </summary>
    public enum UIDataType
    {
        DATA_BOOLEAN,
        DATA_INT,
        DATA_DOUBLE,
        DATA_STRING,
        DATA_LIST,
        DATA_NONE,
        // Names the column builders use for the same types: text box columns for text and numbers.
        DATA_TEXTBOX = DATA_STRING,
        TEXT = DATA_STRING,
        INTEGER = DATA_INT,
        REAL = DATA_DOUBLE,
    }
}
