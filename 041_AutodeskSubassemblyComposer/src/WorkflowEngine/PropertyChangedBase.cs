/*
 * Supplies property change notification. NotifyPropertyChanged raises PropertyChanged with a given
 * name only when there are subscribers. The extension method lets callers pass a lambda such as x
 * => x.Name instead of a string and takes the name from the selected member.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;

    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public static class PropertyChangedBaseEx
    {
        public static void NotifyPropertyChanged<T, TProperty>(this T propertyChangedBase,
          Expression<Func<T, TProperty>> expression) where T : PropertyChangedBase
        {
            // Only a direct member access yields a name; any other body, such as a method call or
            // a constant, throws ArgumentException.
            if (expression.Body is MemberExpression body)
            {
                var propertyName = body.Member.Name;
                propertyChangedBase.NotifyPropertyChanged(propertyName);
            }
            else
            {
                throw new ArgumentException("The expression must select a member.", nameof(expression));
            }
        }
    }

}
