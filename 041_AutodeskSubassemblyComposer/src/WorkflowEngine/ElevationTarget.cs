namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// An elevation the subassembly can reach (a profile at the current station); Value is the
    /// absolute elevation.
    /// </summary>
    public abstract class ElevationTarget : Target
    {
        /// <summary>
        /// The target's elevation, as the script API reads it; the same as Value.
        /// </summary>
        public virtual double Elevation
        {
            get { return Value; }
        }
    }
}
