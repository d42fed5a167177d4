// Stand-in for the civil layer: the design cross section of a channel.
namespace Autodesk.Civil.DatabaseServices
{
    public abstract class ChannelDesignCrossSection
    {
        public abstract CrossSectionType CrossSectionType { get; }
    }
}
