// Stand-in for the host bridge of the drainage analysis add-in: the service environment kinds.
namespace Autodesk.Civil.IDDA.Mgd
{
    public enum EnvironmentType
    {
        Dev,
        QA,
        Prod
    }
}
