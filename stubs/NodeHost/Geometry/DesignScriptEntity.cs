// Stand-in for the visual-programming host's geometry library: the base of every geometry value.
using System;

namespace Autodesk.DesignScript.Geometry
{
    public abstract class DesignScriptEntity : IDisposable
    {
        public bool IsDisposed { get; private set; }

        public virtual void Dispose()
        {
            IsDisposed = true;
        }
    }
}
