// Stand-in for the civil layer: a design check of alignment entities (a limit on a value such as the radius).
namespace Autodesk.Civil.DatabaseServices
{
    public class AlignmentDesignCheck : DesignCheckRule
    {
        public AlignmentDesignCheck() { }
    }
}
