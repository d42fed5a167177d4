// Stand-in for the visual-programming host's view: the base of an extension to the host's window.
using System;

namespace Dynamo.Wpf.Extensions
{
    public abstract class ViewExtensionBase : IDisposable
    {
        public abstract string UniqueId { get; }

        public abstract string Name { get; }

        public abstract void Startup(ViewStartupParams viewStartupParams);

        public abstract void Loaded(ViewLoadedParams viewLoadedParams);

        public abstract void Shutdown();

        public virtual void Closed()
        {
        }

        public abstract void Dispose();
    }
}
