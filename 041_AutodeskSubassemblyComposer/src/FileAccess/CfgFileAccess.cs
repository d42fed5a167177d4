namespace Autodesk.SubassemblyComposer.FileAccess
{
    /// <summary>
    /// Reads and writes a package's configuration file (.cfg), which records the product and
    /// version that wrote the package.
    /// </summary>
    public static class CfgFileAccess
    {
        public static CfgFile LoadConfiguration(string cfgFile)
        {
            return SerializerManager.DeserializeFromXml<CfgFile>(cfgFile);
        }

        public static void SaveConfiguration(string cfgFile, Configuration configuration)
        {
            SerializerManager.SerializeToXml(cfgFile, configuration);
        }
    }
}
