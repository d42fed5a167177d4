using System;
using System.Windows.Input;

namespace Autodesk.Civil.AeccExportToDwgDgn.Source;

/// <summary>
/// [MVVM] Handle the help button click: shows the command's help topic.
/// </summary>
public class HelpCommand : ICommand
{
    public event EventHandler CanExecuteChanged;

    public bool CanExecute(object parameter)
    {
        return true;
    }

    public void Execute(object parameter)
    {
        Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, ExtensionApplication.ExportC3DCmdName);
    }
}
