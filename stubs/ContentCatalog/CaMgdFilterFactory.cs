// Stand-in for the native content catalog API: makes part filters.
using System.Collections.Generic;

public static class CaMgdFilterFactory
{
    public static CaMgdIFilter CreateFilter(CaMgdFilterType type, string columnName, CaMgdContentValue value)
    {
        return new CaMgdColumnFilter(columnName, new List<CaMgdContentValue> { value });
    }

    /// <summary>
    /// ExactIncludeFilter and IsAnyValueIn both keep a row whose cell equals one of the values.
    /// </summary>
    public static CaMgdIFilter CreateFilter(CaMgdFilterType type, string columnName, List<CaMgdContentValue> values)
    {
        return new CaMgdColumnFilter(columnName, new List<CaMgdContentValue>(values));
    }
}
