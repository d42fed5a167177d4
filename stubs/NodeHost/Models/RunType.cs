// Stand-in for the visual-programming host: whether a graph runs on every change or on request.
namespace Dynamo.Models
{
    public enum RunType
    {
        Manual,
        Automatic,
        Periodic
    }
}
