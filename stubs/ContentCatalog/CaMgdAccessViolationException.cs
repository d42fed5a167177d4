// Stand-in for the native content catalog API: the catalog file is held by another process.
using System;

public class CaMgdAccessViolationException : Exception
{
    public CaMgdAccessViolationException(string message)
        : base(message)
    {
    }
}
