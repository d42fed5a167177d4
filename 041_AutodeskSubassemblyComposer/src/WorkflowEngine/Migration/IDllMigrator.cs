namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration
{
    /// <summary>
    /// This interface is for migrate DLL.
    /// This can be used for many things, for example, if a little typo is found in resource, it can be fixed without bumping the version number.
    /// </summary>
    interface IDllMigrator : IMigrator
    {
        /// <summary>
        /// Works on the file in place at its full path, so changes need no version bump of the
        /// configuration.
        /// </summary>
        void UpgradeDll(string dllFullPath);

        void DowngradeDll(string dllFullPath);
    }
}
