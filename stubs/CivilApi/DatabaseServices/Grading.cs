// Stand-in for the civil layer: a grading, a slope projected from a feature line to a target.
namespace Autodesk.Civil.DatabaseServices
{
    public class Grading : Entity
    {
        public Grading() { }

        public Autodesk.AutoCAD.DatabaseServices.ObjectId FeatureLineId { get; set; }
    }
}
