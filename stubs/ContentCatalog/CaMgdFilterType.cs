// Stand-in for the native content catalog API: how a part filter compares a column.
public enum CaMgdFilterType
{
    ExactIncludeFilter,
    IsAnyValueIn,
}
