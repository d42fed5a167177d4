// Stand-in for the native content catalog API: the reference table a column points into.
public class CaMgdForeignKeyInfo
{
    public CaMgdForeignKeyInfo(string referencedTable)
    {
        ReferencedTable = referencedTable;
    }

    public string ReferencedTable { get; private set; }
}
