// Stand-in for the visual-programming host: marks a node class or member whose calls keep trace data (binding to the objects they made).
using System;

namespace DynamoServices
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class RegisterForTraceAttribute : Attribute
    {
    }
}
