// Stand-in for the visual-programming host: the value an unconnected node input takes, as a script expression.
using System;

namespace Autodesk.DesignScript.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    public sealed class DefaultArgumentAttribute : Attribute
    {
        public DefaultArgumentAttribute(string argumentExpression)
        {
            ArgumentExpression = argumentExpression;
        }

        public string ArgumentExpression { get; }
    }
}
