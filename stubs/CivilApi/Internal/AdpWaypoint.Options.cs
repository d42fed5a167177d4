// Stand-in for the civil layer's telemetry: a text attribute given with its handling options (escaping, dynamic choice).
namespace Autodesk.Civil.Internal
{
    public partial class AdpWaypoint
    {
        /// <summary>Records a text attribute; reserved characters are escaped unless told not to, and a dynamic choice is kept as given.</summary>
        public void addAttribute(string name, string value, bool escapeReservedCharacters = true, bool isDynamicChoice = false, bool anonymize = false)
        {
            string text = value ?? string.Empty;
            if (escapeReservedCharacters && !isDynamicChoice)
                text = text.Replace("\\", "\\\\").Replace("\"", "\\\"");
            addAttribute(name, text, anonymize);
        }
    }
}
