// Stand-in for the DGN program's COM interface: the creatable application class, run in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Bentley.Interop.MicroStationDGN
{
    public class ApplicationClass : Application
    {
        private readonly Dictionary<string, object> cExpressions = new Dictionary<string, object>(StringComparer.Ordinal);
        private bool quit;

        public ApplicationClass()
        {
            ActiveWorkspace = new Workspace();
            CadInputQueue = new CadInputQueue();
        }

        public bool Visible { get; set; }

        /// <summary>
        /// Gives this process's own id, unlike the real application, whose process id is that of
        /// the separate program the COM class starts.
        /// </summary>
        public int ProcessID => System.Diagnostics.Process.GetCurrentProcess().Id;

        public Workspace ActiveWorkspace { get; }

        public DesignFile ActiveDesignFile { get; private set; }

        public CadInputQueue CadInputQueue { get; }

        /// <summary>Opens a drawing or design file; a drawing is translated with the seed file named by MS_TRANSEED.</summary>
        public DesignFile OpenDesignFile(string DesignFileName, bool ReadOnly, MsdV7Action V7Action)
        {
            if (quit)
                throw new COMException("The application has quit.");
            if (!File.Exists(DesignFileName))
                throw new COMException("Cannot open design file " + DesignFileName);
            ActiveDesignFile?.Close();
            string seed = ActiveWorkspace.IsConfigurationVariableDefined("MS_TRANSEED")
                ? ActiveWorkspace.ConfigurationVariableValue("MS_TRANSEED", true) : string.Empty;
            ActiveDesignFile = new DesignFile(this, DesignFileName, ReadOnly, seed);
            return ActiveDesignFile;
        }

        internal void Closed(DesignFile file)
        {
            if (ReferenceEquals(ActiveDesignFile, file))
                ActiveDesignFile = null;
        }

        public void SetCExpressionValue(string CExpression, object NewValue, string MdlApplicationName)
        {
            cExpressions[MdlApplicationName + ":" + CExpression] = NewValue;
        }

        /// <summary>Reads a value set before; one never set is not known to the application.</summary>
        public object GetCExpressionValue(string CExpression, string MdlApplicationName)
        {
            // Only a value stored by SetCExpressionValue comes back, or 0 once a design file is
            // open, whereas the real application evaluates the expression within the named MDL
            // application.
            if (cExpressions.TryGetValue(MdlApplicationName + ":" + CExpression, out object value))
                return value;
            if (ActiveDesignFile != null)
                return 0;
            throw new COMException("Expression not available: " + CExpression);
        }

        public void Quit()
        {
            ActiveDesignFile?.Close();
            quit = true;
        }
    }
}
