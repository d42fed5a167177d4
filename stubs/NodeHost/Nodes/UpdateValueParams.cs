// Stand-in for the visual-programming host: a named value set on a node from text.
namespace Dynamo.Graph.Nodes
{
    public class UpdateValueParams
    {
        public UpdateValueParams(string propertyName, string propertyValue)
        {
            PropertyName = propertyName;
            PropertyValue = propertyValue;
        }

        public string PropertyName { get; }

        public string PropertyValue { get; }
    }
}
