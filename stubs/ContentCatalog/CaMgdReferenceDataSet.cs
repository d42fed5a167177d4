// Stand-in for the native content catalog API: rows of one reference table.
using System.Collections.Generic;

public class CaMgdReferenceDataSet
{
    public CaMgdReferenceDataSet(CaMgdPartAttributeDefinitionCollection definition)
    {
        Definition = definition;
        ReferenceData = new List<List<CaMgdContentValue>>();
    }

    public CaMgdPartAttributeDefinitionCollection Definition { get; private set; }

    /// <summary>
    /// The table the columns belong to.
    /// </summary>
    public string TableName
    {
        get { return Definition.Size > 0 ? Definition[0].TableName : null; }
    }

    /// <summary>
    /// One list per row, holding the cells in column order; the first cell is the row ID.
    /// </summary>
    public List<List<CaMgdContentValue>> ReferenceData { get; private set; }

    public void AddReferenceData(List<CaMgdContentValue> row)
    {
        ReferenceData.Add(row);
    }
}
