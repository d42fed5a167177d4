// Stand-in for the civil layer: a point that does not project onto an entity.
using System;

namespace Autodesk.Civil
{
    public class PointNotOnEntityException : ArgumentException
    {
        public PointNotOnEntityException(string message) : base(message) { }
    }
}
