// Stand-in for the native content catalog API: filters that a part must all pass.
using System.Collections.Generic;

public class CaMgdFilters
{
    private readonly List<CaMgdIFilter> filters = new List<CaMgdIFilter>();

    public void AddFilter(CaMgdIFilter filter)
    {
        filters.Add(filter);
    }

    public bool Matches(CaMgdValueRow row)
    {
        return filters.TrueForAll(f => f.Matches(row));
    }
}
