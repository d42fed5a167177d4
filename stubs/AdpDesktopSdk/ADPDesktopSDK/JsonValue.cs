// Stand-in for the desktop telemetry SDK: a JSON payload handed along with facets and events.
namespace Autodesk.ADPDesktopSDK
{
    public class JsonValue
    {
    }
}
