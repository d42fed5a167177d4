// Stand-in for the civil layer: which given value fixes a profile tangent besides its points (its length or its grade).
namespace Autodesk.Civil.DatabaseServices
{
    public enum ProfileEntityParameterConstraint
    {
        Unknown = 0,
        Length,
        Grade,
    }
}
