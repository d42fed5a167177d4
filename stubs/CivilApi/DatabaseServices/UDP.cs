// Stand-in for the civil layer: a user-defined property of a classification.
namespace Autodesk.Civil.DatabaseServices
{
    public abstract class UDP
    {
        public string Name { get; set; } = string.Empty;

        public string ClassificationName { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;
    }
}
