// Stand-in for the civil layer: a design check of profile entities (a limit on a value such as the grade).
namespace Autodesk.Civil.DatabaseServices
{
    public class ProfileDesignCheck : DesignCheckRule
    {
        public ProfileDesignCheck() { }
    }
}
