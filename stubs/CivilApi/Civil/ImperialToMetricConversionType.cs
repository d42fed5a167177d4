// Stand-in for the civil layer: which foot converts between imperial and metric units.
namespace Autodesk.Civil
{
    public enum ImperialToMetricConversionType
    {
        InternationalFoot = 1,
        UsSurveyFoot = 2,
    }
}
