// Stand-in for the host CAD program's API: marks a method as a function of the host's script language.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class LispFunctionAttribute : Attribute
    {
        public LispFunctionAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public LispFunctionAttribute(string globalName, string localizedNameId)
        {
            GlobalName = globalName;
            LocalizedNameId = localizedNameId;
        }

        public string GlobalName { get; }
        public string LocalizedNameId { get; }
        public string HelpTopic { get; set; }
    }
}
