// Stand-in for the civil layer's COM interop: a setting value (the property objects the settings hand out).

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccProperty<T>
    {
        private readonly System.Func<T> get;
        private readonly System.Action<T> set;
        private T value;

        public AeccProperty(T value)
        {
            this.value = value;
        }

        /// <summary>A value kept by the civil layer's own settings.</summary>
        public AeccProperty(System.Func<T> get, System.Action<T> set)
        {
            this.get = get;
            this.set = set;
        }

        public T Value
        {
            get => get != null ? get() : value;
            set
            {
                if (set != null)
                    set(value);
                else
                    this.value = value;
            }
        }
    }
}
