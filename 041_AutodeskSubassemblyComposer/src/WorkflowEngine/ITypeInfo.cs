namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// What types of data you can have as an argument to calculation methods in C3D
    /// </summary>

    public interface ITypeInfo
    {
        /// <summary>
        /// Returns this type info in string form.
        /// </summary>
        string FormatAsString();
    }
}
