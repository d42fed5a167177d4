namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Marker interface to indicate that a class manages creating MarkPoints.
    /// </summary>
    public interface IMarkPointManager
    {
        /// <summary>
        /// Returns a MarkPoint at the given index, or NULL if no
        /// mark point has been assigned to that index.
        /// </summary>
        Point GetMarkPoint(string name);

        /// <summary>
        /// Sets a MarkPoint at the given name, or throws an exception if the
        /// name is not a Link name.
        /// </summary>
        bool SetMarkPoint(string name, Point pt);

    }
}
