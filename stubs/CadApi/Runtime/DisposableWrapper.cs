// Stand-in for the host CAD program's API: base of the managed wrappers around host objects.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public abstract class DisposableWrapper : MarshalByRefObject, IDisposable
    {
        protected DisposableWrapper() { }

        protected DisposableWrapper(IntPtr unmanagedObject, bool autoDelete)
        {
            UnmanagedObject = unmanagedObject;
            AutoDelete = autoDelete;
        }

        public IntPtr UnmanagedObject { get; private set; }
        public bool AutoDelete { get; protected set; }
        public bool IsDisposed { get; private set; }

        protected virtual void DeleteUnmanagedObject() { }

        public void Dispose()
        {
            if (IsDisposed)
                return;
            Dispose(true);
            IsDisposed = true;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (AutoDelete && UnmanagedObject != IntPtr.Zero)
                DeleteUnmanagedObject();
        }

        public static bool operator ==(DisposableWrapper a, DisposableWrapper b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a is null || b is null) return false;
            return a.Equals(b);
        }

        public static bool operator !=(DisposableWrapper a, DisposableWrapper b) => !(a == b);

        /// <summary>
        /// Reference equality in this stub; AutoCAD's wrappers compare their UnmanagedObject
        /// pointers, so two wrappers of one native object are equal.
        /// </summary>
        public override bool Equals(object obj) => ReferenceEquals(this, obj);

        public override int GetHashCode() => base.GetHashCode();
    }
}
