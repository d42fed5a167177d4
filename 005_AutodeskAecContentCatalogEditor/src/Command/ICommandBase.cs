/*
 * Declares a command with a bool-returning Execute, plus Undo and Redo.
 */
namespace Autodesk.Aec.Content.CatalogEditor.Command
{
    public interface ICommandBase
    {
        bool Execute();
        void Undo();
        void Redo();
    }
}
