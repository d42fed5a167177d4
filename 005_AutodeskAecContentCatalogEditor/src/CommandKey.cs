/*
 * Lists seven command keys for part, part family and grid cell copy/paste actions, numbered 0 to 6
 * by default.
 */
using Autodesk.Aec.Content.CatalogEditor.Command;
using Autodesk.Aec.Content.CatalogEditor.Common;
using System.Windows;

namespace Autodesk.Aec.Content.CatalogEditor
{
    public enum CommandKey
    {
        RemovePartCommand,
        AddPartCommand,
        ChangePartFamilyByPartCommand,
        DeletePartFamilyCommand,
        BeginRenamePartFamilyCommand,
        DataGridCellCopyCommand,
        DataGridCellPasteCommand,
    }
}
