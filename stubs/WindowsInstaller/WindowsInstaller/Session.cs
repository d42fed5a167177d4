// Stand-in for the installer's custom-action library: the installer session a custom action runs in.
using System;
using System.Globalization;
using System.IO;

namespace Microsoft.Deployment.WindowsInstaller
{
    public class Session
    {
        private readonly TextWriter log;

        /// <summary>A session whose log lines go to the given writer (standard output when null).</summary>
        public Session(CustomActionData customActionData, TextWriter log = null)
        {
            CustomActionData = customActionData ?? new CustomActionData();
            this.log = log ?? Console.Out;
        }

        public CustomActionData CustomActionData { get; }

        /// <summary>Writes one line to the installer log.</summary>
        public void Log(string msg)
        {
            log.WriteLine(msg);
            log.Flush();
        }

        public void Log(string format, params object[] args)
        {
            Log(string.Format(CultureInfo.InvariantCulture, format, args));
        }
    }
}
