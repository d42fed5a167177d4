// Stand-in for the graph player's host SDK: receives the player's requests for the host.
namespace DynamoPlayer
{
    public class DynamoController
    {
        public DynamoController(DynamoControllerImplementation implementation)
        {
            Implementation = implementation;
        }

        public DynamoControllerImplementation Implementation { get; }

        public string Receive(string request) => Implementation.Handle(request);
    }
}
