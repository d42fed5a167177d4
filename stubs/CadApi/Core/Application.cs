// Stand-in for the host CAD program's API: the application (documents, system variables, idle, dialogs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        /// <summary>
        /// Only these names and the five drawing variables exist in this stub, and one value serves
        /// every open document. Values change only through the set calls, so SCREENSIZE and DBMOD
        /// never follow the window or the drawing's edits. The host knows many more variables,
        /// keeps some per drawing and updates such ones itself.
        /// </summary>
        private static readonly Dictionary<string, object> systemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            // QA switches for internal test commands; 0 for users.
            ["QAFLAGS"] = (short)0,
            // Whether the host and its add-ins may reach the internet (0 = not allowed).
            ["INTERNETACCESS"] = (short)0,
            ["ACADVER"] = "25.1",
            ["PRODUCT"] = "CivilHost",
            ["PLATFORM"] = Environment.OSVersion.VersionString,
            ["LOCALE"] = "ENU",
            ["CMDECHO"] = (short)1,
            ["CMDDIA"] = (short)1,
            ["FILEDIA"] = (short)1,
            ["PICKFIRST"] = (short)1,
            ["OSMODE"] = (short)0,
            ["ANGBASE"] = 0.0,
            ["ANGDIR"] = (short)0,
            ["AUNITS"] = (short)0,
            ["AUPREC"] = (short)0,
            ["LUNITS"] = (short)2,
            ["LUPREC"] = (short)4,
            ["LWDISPLAY"] = (short)0,
            ["LWUNITS"] = (short)1,
            ["CANNOSCALEVALUE"] = 1.0,
            ["CTABLESTYLE"] = "Standard",
            ["TEXTSTYLE"] = "Standard",
            ["CVPORT"] = (short)2,
            ["COLORTHEME"] = (short)0,
            ["SCREENSIZE"] = new Geometry.Point2d(1024.0, 768.0),
            ["ONLINEUSERID"] = string.Empty,
            ["DGNMAPPINGPATH"] = string.Empty,
            ["CGEOCS"] = string.Empty,
            ["ACADPREFIX"] = AppDomain.CurrentDomain.BaseDirectory,
            ["LOCALROOTPREFIX"] = HostApplicationServices.Current.LocalRootFolder,
            ["DBMOD"] = (short)0,
            ["TILEMODE"] = (short)1,
            ["CTAB"] = "Model",
            ["UNDOCTL"] = (short)5,
            ["ATTREQ"] = (short)1,
            ["DIMZIN"] = (short)0,
        };

        private static readonly HashSet<string> readOnlyVariables = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ACADVER", "PRODUCT", "PLATFORM", "LOCALE", "SCREENSIZE", "ACADPREFIX", "LOCALROOTPREFIX",
            "DBMOD", "ONLINEUSERID", "DWGNAME", "DWGPREFIX", "DWGTITLED",
        };

        private static readonly string[] drawingVariables = { "DWGNAME", "DWGPREFIX", "DWGTITLED", "INSUNITS", "CLAYER" };

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        public static UserConfigurationManager UserConfigurationManager { get; } = new UserConfigurationManager();

        public static Windows.Window MainWindow { get; } = new Windows.Window();

        public static Windows.Data.UIBindings UIBindings { get; } = new Windows.Data.UIBindings();

        public static Version Version => typeof(Application).Assembly.GetName().Version;

        /// <summary>The host's COM automation object; this host has none.</summary>
        public static object AcadApplication => Autodesk.AutoCAD.DatabaseServices.ComObjects.Application;

        public static event EventHandler Idle;
        public static event BeginQuitEventHandler BeginQuit;
        public static event EventHandler QuitWillStart;
        public static event SystemVariableChangedEventHandler SystemVariableChanged;
        public static event SystemVariableChangingEventHandler SystemVariableChanging;

        /// <summary>Called by the host whenever it waits for input.</summary>
        public static void RaiseIdle() => Idle?.Invoke(null, EventArgs.Empty);

        /// <summary>Called by the host when it ends.</summary>
        public static void RaiseQuit()
        {
            QuitWillStart?.Invoke(null, EventArgs.Empty);
            BeginQuit?.Invoke(null, new BeginQuitEventArgs());
        }

        public static bool IsSystemVariable(string name) => name != null && (systemVariables.ContainsKey(name) || DrawingVariable(name) != null);

        /// <summary>Names of all system variables, those of the active drawing included.</summary>
        public static IEnumerable<string> SystemVariableNames
        {
            get
            {
                var names = new List<string>(systemVariables.Keys);
                if (DocumentManager.MdiActiveDocument != null)
                    names.AddRange(drawingVariables);
                names.Sort(StringComparer.OrdinalIgnoreCase);
                return names;
            }
        }

        public static bool IsReadOnlySystemVariable(string name) => name != null && readOnlyVariables.Contains(name);

        public static object GetSystemVariable(string name)
        {
            var value = TryGetSystemVariable(name);
            if (value == null)
                throw new Exception(ErrorStatus.InvalidInput, "Unknown system variable: " + name);
            return value;
        }

        public static object TryGetSystemVariable(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            var drawing = DrawingVariable(name);
            if (drawing != null)
                return drawing;
            systemVariables.TryGetValue(name, out var value);
            return value;
        }

        /// <summary>Sets a variable, converting the value to the variable's type; unknown names are refused.</summary>
        public static void SetSystemVariable(string name, object value)
        {
            if (!IsSystemVariable(name))
                throw new Exception(ErrorStatus.InvalidInput, "Unknown system variable: " + name);
            if (IsReadOnlySystemVariable(name))
                throw new Exception(ErrorStatus.InvalidInput, name.ToUpperInvariant() + " is read-only.");
            var current = TryGetSystemVariable(name);
            object converted = value;
            if (current != null && value != null && current.GetType() != value.GetType() && value is IConvertible)
                converted = Convert.ChangeType(value, current.GetType(), CultureInfo.InvariantCulture);
            SystemVariableChanging?.Invoke(null, new SystemVariableChangingEventArgs(name));
            if (!SetDrawingVariable(name, converted))
                systemVariables[name] = converted;
            SystemVariableChanged?.Invoke(null, new SystemVariableChangedEventArgs(name, true));
        }

        /// <summary>Sets a variable the host itself keeps (read-only to users), raising the change events.</summary>
        internal static void SetHostVariable(string name, object value)
        {
            SystemVariableChanging?.Invoke(null, new SystemVariableChangingEventArgs(name));
            systemVariables[name] = value;
            SystemVariableChanged?.Invoke(null, new SystemVariableChangedEventArgs(name, true));
        }

        /// <summary>Variables the active drawing holds (its name, folder, units, current layer).</summary>
        private static object DrawingVariable(string name)
        {
            var doc = DocumentManager.MdiActiveDocument;
            if (doc == null)
                return null;
            var db = doc.Database;
            switch (name.ToUpperInvariant())
            {
                case "DWGNAME": return System.IO.Path.GetFileName(doc.Name);
                case "DWGPREFIX":
                    return doc.IsNamedDrawing ? System.IO.Path.GetDirectoryName(doc.Name) + System.IO.Path.DirectorySeparatorChar : AppDomain.CurrentDomain.BaseDirectory;
                case "DWGTITLED": return (short)(doc.IsNamedDrawing ? 1 : 0);
                case "INSUNITS": return (short)db.Insunits;
                case "CLAYER": return (db.Clayer.IsValid ? (db.Clayer.GetObject(OpenMode.ForRead) as SymbolTableRecord)?.Name : null) ?? "0";
            }
            return null;
        }

        private static bool SetDrawingVariable(string name, object value)
        {
            var doc = DocumentManager.MdiActiveDocument;
            if (doc == null)
                return false;
            var db = doc.Database;
            switch (name.ToUpperInvariant())
            {
                case "INSUNITS":
                    db.Insunits = (UnitsValue)Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    return true;
                case "CLAYER":
                    var lt = (LayerTable)db.LayerTableId.GetObject(OpenMode.ForRead);
                    db.Clayer = lt[Convert.ToString(value, CultureInfo.InvariantCulture)];
                    return true;
            }
            return false;
        }

        /// <summary>Shows an alert: this host writes it to its command line.</summary>
        public static void ShowAlertDialog(string message)
        {
            HostCommandLine.WriteLine(message);
        }

        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.Form formToShow)
            => formToShow.ShowDialog();

        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form formToShow)
            => formToShow.ShowDialog(owner);

        /// <summary>
        /// persistSizeAndPosition is ignored in this stub, while in the host true keeps the
        /// dialog's size and position between showings.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form formToShow, bool persistSizeAndPosition)
            => formToShow.ShowDialog(owner);

        public static void ShowModelessDialog(System.Windows.Forms.Form formToShow) => formToShow.Show();

        public static void ShowModelessDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form formToShow)
            => formToShow.Show(owner);

        /// <summary>
        /// Here too persistSizeAndPosition is ignored, whereas the host remembers the dialog's size
        /// and position when it is true.
        /// </summary>
        public static void ShowModelessDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form formToShow, bool persistSizeAndPosition)
            => formToShow.Show(owner);

        /// <summary>
        /// The owner handle is ignored in this stub, so the form is shown with no owner window; the
        /// host makes the window behind that handle its owner.
        /// </summary>
        public static void ShowModelessDialog(IntPtr owner, System.Windows.Forms.Form formToShow)
            => formToShow.Show();

        public static bool? ShowModalWindow(System.Windows.Window window) => window.ShowDialog();

        /// <summary>
        /// The owner handle is ignored here and the window is shown without an owner, unlike the
        /// host, which parents it to that handle's window.
        /// </summary>
        public static bool? ShowModalWindow(IntPtr owner, System.Windows.Window window) => window.ShowDialog();

        public static void ShowModelessWindow(System.Windows.Window window) => window.Show();

        /// <summary>
        /// As with the modal call, the owner handle is dropped here, so the host's parenting to
        /// that window does not happen.
        /// </summary>
        public static void ShowModelessWindow(IntPtr owner, System.Windows.Window window) => window.Show();

        /// <summary>Help is offered on the command line: this host has no help viewer.</summary>
        public static void InvokeHelp(string topic) => HostCommandLine.WriteLine("Help: " + topic);

        public static void InvokeHelp(string helpFile, string topic) => HostCommandLine.WriteLine("Help: " + (string.IsNullOrEmpty(helpFile) ? topic : helpFile + " " + topic));

        /// <summary>
        /// An empty body in this stub: nothing is redrawn, whereas the host refreshes its display.
        /// </summary>
        public static void UpdateScreen() { }

        public static object GetInterfaceObject(string progId) => Type.GetTypeFromProgID(progId) is Type t ? Activator.CreateInstance(t) : null;
    }
}
