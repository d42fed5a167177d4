/*
 * Exception type that carries only a message string to its base.
 */
using System;

namespace Autodesk.Civil.IDDA.API.Data.Utils
{
    public class NodException : Exception
    {
        public NodException(string message) : base(message)
        {
        }
    }
}
