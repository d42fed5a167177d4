// Stand-in for the visual-programming host's core nodes: the helper through which a selection node asks the host program for a selection.
using Dynamo.Logging;

namespace CoreNodeModels
{
    /// <summary>
    /// A helper asks the host program for a selection with a public method
    /// RequestSelectionOfType(string message, SelectionType, SelectionObjectType) returning IEnumerable&lt;T&gt;;
    /// helpers that only stand for their node's kind have none.
    /// </summary>
    public interface IModelSelectionHelper<T> : ILogSource
    {
    }
}
