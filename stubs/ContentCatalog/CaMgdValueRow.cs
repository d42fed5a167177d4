// Stand-in for the native content catalog API: a row of named cell values.
using System;
using System.Collections.Generic;

public abstract class CaMgdValueRow
{
    private readonly Dictionary<string, CaMgdContentValue> values = new Dictionary<string, CaMgdContentValue>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// The cell of a column; an unset column gets an empty cell that later edits fill in place.
    /// </summary>
    public CaMgdContentValue this[string columnName]
    {
        get
        {
            CaMgdContentValue value;
            if (!values.TryGetValue(columnName, out value))
            {
                value = new CaMgdContentValue();
                values[columnName] = value;
            }
            return value;
        }
        set { values[columnName] = value ?? new CaMgdContentValue(); }
    }

    public IEnumerable<string> ColumnNames
    {
        get { return values.Keys; }
    }
}
