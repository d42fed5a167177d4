// Stand-in for the host CAD program's API: data bindings the host's UI offers (its system variables).
namespace Autodesk.AutoCAD.Windows.Data
{
    public sealed class UIBindings
    {
        internal UIBindings() { }

        public SystemVariableCollection SystemVariables { get; } = new SystemVariableCollection();
    }
}
