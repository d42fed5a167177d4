/*
 * Returns an ICommand looked up by its command name string.
 */
using System.Windows.Input;
namespace Autodesk.Aec.Content.CatalogEditor.Common
{
    public interface IWinFormCommand
    {
        ICommand GetCommand(string cmdName);
    }
}
