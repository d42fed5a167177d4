// Stand-in for the host CAD program's API: walks the host's system variables.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.Runtime
{
    public sealed class SystemVariableEnumerator : IEnumerator<Variable>
    {
        private readonly List<string> names = CoreApp.SystemVariableNames.ToList();
        private int index = -1;

        public Variable Current => index >= 0 && index < names.Count ? new Variable(names[index]) : null;

        object IEnumerator.Current => Current;

        public bool MoveNext() => ++index < names.Count;

        public void Reset() => index = -1;

        public void Dispose() { }
    }
}
