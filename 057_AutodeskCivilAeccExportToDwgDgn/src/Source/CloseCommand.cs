using System;
using System.Windows.Input;
using Autodesk.Civil.AeccExportToDwgDgn.ViewModel;

namespace Autodesk.Civil.AeccExportToDwgDgn.Source;

/// <summary>
/// [MVVM] Runs when the export window closes: a running export stops at its next check.
/// </summary>
public class CloseCommand : ICommand
{
    private readonly ExportViewModel _viewModel;

    public CloseCommand(ExportViewModel viewModel)
    {
        _viewModel = viewModel;
    }

    public event EventHandler CanExecuteChanged;

    public bool CanExecute(object parameter)
    {
        return true;
    }

    public void Execute(object parameter)
    {
        _viewModel.CanceledByUser = true;
    }
}
