// Stand-in for the native content catalog API: measuring units.
public enum CaMgdMeasuringUnit
{
    kCaMgdNoUnit = 0,
    kCaMgdLengthMillimeter = 1,
    kCaMgdLengthCentimeter = 2,
    kCaMgdLengthMeter = 3,
    kCaMgdLengthInch = 4,
    kCaMgdLengthFoot = 5,
    kCaMgdAngleDeg = 10,
    kCaMgdAngleRad = 11,
    kCaMgdAngleGrad = 12,
    kCaMgdAngleEgrad = 13,
    kCaMgdAngleCgrd = 14,
    kCaMgdAngleRev = 15,
    kCaMgdTempCelsius = 20,
    kCaMgdTempFahrenheit = 21,
}
