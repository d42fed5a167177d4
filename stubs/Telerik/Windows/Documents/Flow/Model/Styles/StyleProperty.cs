// Stand-in for Telerik's flow documents: one style property, set locally or left to its default.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public class StyleProperty<T>
    {
        private T localValue;

        public T LocalValue
        {
            get => localValue;
            set
            {
                localValue = value;
                HasLocalValue = true;
            }
        }

        public bool HasLocalValue { get; private set; }
    }
}
