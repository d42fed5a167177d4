// Stand-in for the civil layer: one value of a settings object.
namespace Autodesk.Civil.Settings
{
    public sealed class Property<T>
    {
        public Property(T value)
        {
            Value = value;
        }

        public T Value { get; set; }
    }
}
