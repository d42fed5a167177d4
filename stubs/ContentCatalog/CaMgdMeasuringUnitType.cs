// Stand-in for the native content catalog API: kind of quantity a column measures.
public enum CaMgdMeasuringUnitType
{
    kCaMgdNone = 0,
    kCaMgdLength = 1,
    kCaMgdAngle = 2,
    kCaMgdTemperature = 3,
}
