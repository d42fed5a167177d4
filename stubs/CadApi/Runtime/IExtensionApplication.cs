// Stand-in for the host CAD program's API: the load/unload entry of an add-in assembly.
namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}
