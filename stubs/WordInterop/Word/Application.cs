// Stand-in for the word processor's COM interop: the application. Creating it fails as it does where the program is not installed.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public class Application : _Application
    {
        /// <summary>Throws as COM activation does when the program is not registered.</summary>
        public Application()
        {
            throw new COMException("Class not registered: the word processor is not installed.", unchecked((int)0x80040154));
        }

        public WdAlertLevel DisplayAlerts { get; set; }

        public Documents Documents { get; }

        public float InchesToPoints(float inches) => inches * 72f;

        public void Quit(object saveChanges = null, object originalFormat = null, object routeDocument = null) { }
    }
}
