// Stand-in for the host GIS layer's API: the kinds of object in the survey data store.
namespace Autodesk.Gis.Map.Survey
{
    public enum SurveyObjectType
    {
    }
}
