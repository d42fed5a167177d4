// Stand-in for the host CAD program's API: the application, as named in the ApplicationServices namespace (same state as Core.Application).
using System;
using Autodesk.AutoCAD.Runtime;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        public static DocumentCollection DocumentManager => CoreApp.DocumentManager;
        public static Windows.Window MainWindow => CoreApp.MainWindow;
        public static Version Version => CoreApp.Version;
        public static object AcadApplication => CoreApp.AcadApplication;

        public static event EventHandler Idle
        {
            add => CoreApp.Idle += value;
            remove => CoreApp.Idle -= value;
        }

        public static Windows.Data.UIBindings UIBindings => CoreApp.UIBindings;

        public static event BeginQuitEventHandler BeginQuit
        {
            add => CoreApp.BeginQuit += value;
            remove => CoreApp.BeginQuit -= value;
        }

        public static event EventHandler QuitWillStart
        {
            add => CoreApp.QuitWillStart += value;
            remove => CoreApp.QuitWillStart -= value;
        }

        public static event SystemVariableChangedEventHandler SystemVariableChanged
        {
            add => CoreApp.SystemVariableChanged += value;
            remove => CoreApp.SystemVariableChanged -= value;
        }

        public static event SystemVariableChangingEventHandler SystemVariableChanging
        {
            add => CoreApp.SystemVariableChanging += value;
            remove => CoreApp.SystemVariableChanging -= value;
        }

        public static object GetSystemVariable(string name) => CoreApp.GetSystemVariable(name);
        public static object TryGetSystemVariable(string name) => CoreApp.TryGetSystemVariable(name);
        public static void SetSystemVariable(string name, object value) => CoreApp.SetSystemVariable(name, value);

        public static void ShowAlertDialog(string message) => CoreApp.ShowAlertDialog(message);

        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.Form formToShow) => CoreApp.ShowModalDialog(formToShow);
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form formToShow) => CoreApp.ShowModalDialog(owner, formToShow);
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form formToShow, bool persistSizeAndPosition) => CoreApp.ShowModalDialog(owner, formToShow, persistSizeAndPosition);
        public static void ShowModelessDialog(System.Windows.Forms.Form formToShow) => CoreApp.ShowModelessDialog(formToShow);
        public static void ShowModelessDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form formToShow) => CoreApp.ShowModelessDialog(owner, formToShow);
        public static void ShowModelessDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form formToShow, bool persistSizeAndPosition) => CoreApp.ShowModelessDialog(owner, formToShow, persistSizeAndPosition);
        public static void ShowModelessDialog(IntPtr owner, System.Windows.Forms.Form formToShow) => CoreApp.ShowModelessDialog(owner, formToShow);
        public static bool? ShowModalWindow(System.Windows.Window window) => CoreApp.ShowModalWindow(window);
        public static bool? ShowModalWindow(IntPtr owner, System.Windows.Window window) => CoreApp.ShowModalWindow(owner, window);
        public static void ShowModelessWindow(System.Windows.Window window) => CoreApp.ShowModelessWindow(window);
        public static void ShowModelessWindow(IntPtr owner, System.Windows.Window window) => CoreApp.ShowModelessWindow(owner, window);

        public static void InvokeHelp(string topic) => CoreApp.InvokeHelp(topic);
        public static void InvokeHelp(string helpFile, string topic) => CoreApp.InvokeHelp(helpFile, topic);
        public static void UpdateScreen() => CoreApp.UpdateScreen();
        public static object GetInterfaceObject(string progId) => CoreApp.GetInterfaceObject(progId);
    }
}
