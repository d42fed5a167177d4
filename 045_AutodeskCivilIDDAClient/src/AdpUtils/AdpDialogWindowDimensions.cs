namespace Autodesk.Civil.IDDA.Client.AdpUtils;

/// <summary>
/// Size of a web dialog as the web UI reports it.
/// </summary>
public class AdpDialogWindowDimensions
{
    public string name { get; set; } = string.Empty;
    public int width { get; set; }
    public int height { get; set; }
}
