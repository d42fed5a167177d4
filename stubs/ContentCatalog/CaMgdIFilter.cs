// Stand-in for the native content catalog API: a condition on one column of a part.
public interface CaMgdIFilter
{
    bool Matches(CaMgdValueRow row);
}
