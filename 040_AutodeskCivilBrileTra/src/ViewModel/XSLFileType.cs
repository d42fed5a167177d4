namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>The report style sheets.</summary>
    public enum XSLFileType
    {
        CrossSlope,
        MillAndLevel
    }
}
