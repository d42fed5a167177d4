// Stand-in for the host CAD program's API: the system registry roots, handed on to the framework's registry.
namespace Autodesk.AutoCAD.Runtime
{
    public static class Registry
    {
        public static Microsoft.Win32.RegistryKey LocalMachine => Microsoft.Win32.Registry.LocalMachine;

        public static Microsoft.Win32.RegistryKey CurrentUser => Microsoft.Win32.Registry.CurrentUser;
    }
}
