// Stand-in for the visual-programming host: a handler told about the host's model (for example when it has shut down).
namespace Dynamo.Models
{
    public delegate void DynamoModelHandler(DynamoModel model);
}
