using System;
using System.Globalization;
using System.Threading;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Switches the thread to the invariant culture until disposed, so numbers written into
    /// workflow text and package files do not depend on the user's locale.
    /// </summary>
    public sealed class InvariantCulture : IDisposable
    {
        private readonly CultureInfo _culture;
        private readonly CultureInfo _uiCulture;

        public InvariantCulture()
        {
            _culture = Thread.CurrentThread.CurrentCulture;
            _uiCulture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
        }
    }
}
