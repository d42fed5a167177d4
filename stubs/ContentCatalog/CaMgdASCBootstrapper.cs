// Stand-in for the native content catalog API: the content services start-up.
using System;
using System.IO;

public class CaMgdASCBootstrapper
{
    private static CaMgdASCBootstrapper instance;

    public static CaMgdASCBootstrapper Instance
    {
        get { return instance ?? (instance = new CaMgdASCBootstrapper()); }
    }

    /// <summary>
    /// The folder the content services are installed in: the one holding this library.
    /// </summary>
    public string GetInstalledPath()
    {
        return Path.GetDirectoryName(new Uri(typeof(CaMgdASCBootstrapper).Assembly.CodeBase).LocalPath);
    }

    public static void Destroy()
    {
        instance = null;
    }
}
