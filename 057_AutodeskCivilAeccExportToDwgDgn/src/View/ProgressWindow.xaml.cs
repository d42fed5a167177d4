/*
 * Shows export progress and lets the user cancel, close, or copy the list of failed files. Both
 * the Cancel button and closing the window set CanceledByUser on the ProgressViewModel held in
 * DataContext. Cancel also subscribes once to the view model's PropertyChanged, so a later
 * CloseProgressWindowPropertyName notification closes the window. That close is sent to the
 * dispatcher thread when the notification is raised on another thread, and Closing removes the
 * subscription again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Microsoft.Win32;

namespace Autodesk.Civil.AeccExportToDwgDgn.View
{
    public partial class ProgressWindow : Window
    {
        /// <summary>
        /// Becomes true only after CancelButton_Click has subscribed progress_PropertyChanged; it
        /// stops the handler being added twice and tells Closing whether to remove it.
        /// </summary>
        bool _addPropertyChangedEvent = false;

        public ProgressWindow()
        {
            InitializeComponent();
            Closing += new CancelEventHandler(ProgressWindow_Closing);
        }

        private void ProgressWindow_Closing(object sender, CancelEventArgs e)
        {
            ViewModel.ProgressViewModel progressViewModel = DataContext as ViewModel.ProgressViewModel;
            if (progressViewModel != null)
            {
                progressViewModel.CanceledByUser = true;
                // Removing with a new delegate instance works because delegates compare equal by
                // target and method, so this detaches the handler added on Cancel.
                if (_addPropertyChangedEvent)
                    progressViewModel.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(progress_PropertyChanged);
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ProgressViewModel progressViewModel = DataContext as ViewModel.ProgressViewModel;
            if (progressViewModel != null)
            {
                progressViewModel.CanceledByUser = true;
                if (!_addPropertyChangedEvent)
                {
                    progressViewModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(progress_PropertyChanged);
                    _addPropertyChangedEvent = true;
                }
            }
            // The button stays disabled after the first click, so the cancel request is made only
            // once; the window then waits for the view model's close notification.
            CancelButton.IsEnabled = false;
        }

        private void progress_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ViewModel.ProgressViewModel.CloseProgressWindowPropertyName)
            {
                CloseProgressWindow();
            }
        }

        // .NET does not allow a developer to access a control (window) that is created in one thread from alient thread. Need to use dispather
        private delegate void ProgressWindowDispatcherInvoker();
        private void CloseProgressWindow()
        {
            if (Dispatcher.CheckAccess())
            {
                // Called on the Dispatcher thread
                Close();
            }
            else
            {
                // Invoke blocks until the dispatcher thread has run CloseProgressWindow again,
                // where CheckAccess is true and Close runs.
                Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new ProgressWindowDispatcherInvoker(CloseProgressWindow));
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void CopyInfoButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ViewModel.ProgressViewModel progressViewModel = DataContext as ViewModel.ProgressViewModel;
                if (progressViewModel is null)
                    return;

                string strInfo = string.Empty;
                List<string> errorList = progressViewModel.ExportFailedFileList;
                // cntr adds a newline between entries but not before the first; for example,
                // failures "a" and "b" give "a", a newline, then "b".
                int cntr = 0;
                foreach (string errorInfo in errorList)
                {
                    if (cntr++ > 0) strInfo += System.Environment.NewLine;
                    strInfo += errorInfo;
                }

                // Passing true keeps the text on the clipboard after the application exits; any
                // exception thrown here is ignored by the catch below.
                Clipboard.SetDataObject(strInfo, true);
            }
            catch
            {
            }
        }
    }
}
