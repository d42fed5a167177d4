// Stand-in for the native content catalog API: a column filter made by CaMgdFilterFactory.
using System.Collections.Generic;

public class CaMgdColumnFilter : CaMgdIFilter
{
    private readonly string columnName;
    private readonly List<CaMgdContentValue> values;

    public CaMgdColumnFilter(string columnName, List<CaMgdContentValue> values)
    {
        this.columnName = columnName;
        this.values = values;
    }

    public bool Matches(CaMgdValueRow row)
    {
        CaMgdContentValue cell = row[columnName];
        return values.Exists(v => v.Equals(cell));
    }
}
