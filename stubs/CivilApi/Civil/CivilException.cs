// Stand-in for the civil layer: the error a civil object raises when it cannot answer.
using System;

namespace Autodesk.Civil
{
    public class CivilException : Exception
    {
        public CivilException(string message) : base(message) { }
    }
}
