// Stand-in for the host GIS layer's API: the expression editor's link to the program that hosts it.
using System;

namespace Autodesk.Gis.UI.ExpressionEditor
{
    public abstract class EvaluatorContextBase : IDisposable
    {
        /// <summary>Shows what the expression selects.</summary>
        public abstract void Preview(string exprVal);

        /// <summary>Opens the help topic; false where it could not.</summary>
        public abstract bool ShowHelp(string keyVal);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~EvaluatorContextBase()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
