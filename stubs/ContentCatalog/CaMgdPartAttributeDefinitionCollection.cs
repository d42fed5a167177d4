// Stand-in for the native content catalog API: the ordered columns of a table.
using System.Collections.Generic;

public class CaMgdPartAttributeDefinitionCollection
{
    private readonly List<CaMgdPartAttributeDefinition> items = new List<CaMgdPartAttributeDefinition>();

    public int Size
    {
        get { return items.Count; }
    }

    public CaMgdPartAttributeDefinition this[int index]
    {
        get { return items[index]; }
    }

    public void Add(CaMgdPartAttributeDefinition definition)
    {
        items.Add(definition);
    }

    public CaMgdPartAttributeDefinition Find(string columnName)
    {
        return items.Find(d => string.Equals(d.ColumnName, columnName, System.StringComparison.OrdinalIgnoreCase));
    }
}
