// Stand-in for the civil layer: whether a profile follows changes of the surface it is sampled from (its update mode's values).
namespace Autodesk.Civil.DatabaseServices
{
    public static class ProfileUpdateType
    {
        public const UpdateModeType Dynamic = UpdateModeType.Dynamic;

        public const UpdateModeType Static = UpdateModeType.Static;
    }
}
