// Stand-in for the native content catalog API: definition of one catalog column.
public class CaMgdPartAttributeDefinition
{
    public string TableName { get; set; }
    public string ColumnName { get; set; }
    public string DisplayName { get; set; }
    public string Description { get; set; }
    public CaMgdContentAttributeType AttributeType { get; set; }
    public CaMgdContentValue DefaultValue { get; set; } = new CaMgdContentValue();
    public bool IsRequired { get; set; }
    public bool IsReadOnly { get; set; }
    public CaMgdMeasuringUnitType UnitType { get; set; }
    public int Unit { get; set; }
    public CaMgdForeignKeyInfo ForeignKeyInfo { get; set; }

    public bool IsReferenceKey
    {
        get { return ForeignKeyInfo != null; }
    }
}
