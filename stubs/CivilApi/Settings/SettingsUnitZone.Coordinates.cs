// Stand-in for the civil layer: the coordinate system a drawing's zone is set to.
namespace Autodesk.Civil.Settings
{
    public sealed partial class SettingsUnitZone
    {
        /// <summary>The coordinate system code; "." where none is set.</summary>
        public string CoordinateSystemCode { get; set; } = ".";
    }
}
