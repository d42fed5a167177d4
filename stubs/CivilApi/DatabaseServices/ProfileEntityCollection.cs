// Stand-in for the civil layer: the elements of a profile.
namespace Autodesk.Civil.DatabaseServices
{
    public class ProfileEntityCollection
    {
    }
}
