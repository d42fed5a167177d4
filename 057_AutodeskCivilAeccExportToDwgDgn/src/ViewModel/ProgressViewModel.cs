/*
 * Holds the progress window's state as bindable properties. Each setter stores the value and
 * raises PropertyChanged, even when the value is unchanged. CanceledByUser carries the cancel
 * request set through ExportViewModel, and Reset clears the run-specific state before a new run.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel
{
    /// <summary>
    /// What the progress window shows during an export: three info lines, the progress ratio,
    /// the failed files and which buttons are enabled. A change named CloseProgressWindowPropertyName
    /// asks the window to close.
    /// </summary>
    public class ProgressViewModel : INotifyPropertyChanged
    {
        public const string CloseProgressWindowPropertyName = "CloseProgressWindow";

        private string _info1 = string.Empty;
        private string _info2 = string.Empty;
        private string _info3 = string.Empty;
        private double _progressValue;
        private bool _errorInfoIsVisible;
        /// <summary>
        /// OK starts enabled and Cancel starts disabled.
        /// </summary>
        private bool _okButtonIsEnabled = true;
        private bool _cancelButtonIsEnabled;
        private bool _canceledByUser;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Info1 { get { return _info1; } set { _info1 = value; OnPropertyChanged(nameof(Info1)); } }
        public string Info2 { get { return _info2; } set { _info2 = value; OnPropertyChanged(nameof(Info2)); } }
        public string Info3 { get { return _info3; } set { _info3 = value; OnPropertyChanged(nameof(Info3)); } }
        public double ProgressValue { get { return _progressValue; } set { _progressValue = value; OnPropertyChanged(nameof(ProgressValue)); } }
        public bool ErrorInfoIsVisible { get { return _errorInfoIsVisible; } set { _errorInfoIsVisible = value; OnPropertyChanged(nameof(ErrorInfoIsVisible)); } }
        public bool OKButtonIsEnabled { get { return _okButtonIsEnabled; } set { _okButtonIsEnabled = value; OnPropertyChanged(nameof(OKButtonIsEnabled)); } }
        public bool CancelButtonIsEnabled { get { return _cancelButtonIsEnabled; } set { _cancelButtonIsEnabled = value; OnPropertyChanged(nameof(CancelButtonIsEnabled)); } }
        public bool CanceledByUser { get { return _canceledByUser; } set { _canceledByUser = value; OnPropertyChanged(nameof(CanceledByUser)); } }

        /// <summary>
        /// Add and Clear raise no change events, so a binding to the list or to
        /// ExportFailedFileListCount sees new entries only when it reads the property again.
        /// </summary>
        public List<string> ExportFailedFileList { get; } = new List<string>();
        public int ExportFailedFileListCount => ExportFailedFileList.Count;

        public void AddFailedFile(string file)
        {
            ExportFailedFileList.Add(file);
        }

        public void ClearFailedFileList()
        {
            ExportFailedFileList.Clear();
        }

        /// <summary>Starts a new run for the given export view model.</summary>
        public void Reset(ExportViewModel exportViewModel)
        {
            // Cleared first, so a cancel from the previous run does not stop the new one; the
            // button states are left as they are.
            CanceledByUser = false;
            ClearFailedFileList();
            Info1 = Info2 = Info3 = string.Empty;
            ProgressValue = 0;
            ErrorInfoIsVisible = false;
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
