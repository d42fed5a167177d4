// Stand-in for the native content catalog API: unit system of a catalog.
public enum CaMgdUnitSystem
{
    Imperial = 0,
    Metric = 1,
    kUnitLess = 2,
    kArchitectural = Imperial,
    kMetric = Metric,
}
