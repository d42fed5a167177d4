// Stand-in for the visual-programming host: the host's user preferences (decimal places shown).
namespace Dynamo.Interfaces
{
    public interface IPreferences
    {
        int NumberFormatDecimals { get; }
    }
}
