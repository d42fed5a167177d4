namespace Autodesk.Civil.IDDA.Data
{
    /// <summary>A channel whose longitudinal slopes cannot be analysed, as the page lists it.</summary>
    public class InvalidChannel
    {
        public string id { get; set; } = string.Empty;
        public string name { get; set; } = string.Empty;
    }
}
