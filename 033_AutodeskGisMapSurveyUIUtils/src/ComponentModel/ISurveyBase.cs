namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// A survey object wrapper shown in a property grid.
    /// </summary>
    public interface ISurveyBase
    {
        void SetReadOnlyObject(bool isReadOnly);
    }
}
