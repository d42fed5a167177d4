// Stand-in for the native content catalog API: data type of a catalog column.
public enum CaMgdContentAttributeType
{
    Real = 0,
    Integer = 1,
    String = 2,
    Boolean = 3,
    Other = 4,
    DOUBLE = Real,
    INTEGER = Integer,
    BOOLEAN = Boolean,
    kCaMgdDouble = Real,
    kCaMgdInteger = Integer,
    kCaMgdString = String,
    kCaMgdBoolean = Boolean,
}
