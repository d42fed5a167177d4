// Stand-in for the native content catalog API: the catalog file does not exist.
using System;

public class CaMgdInvalidFilePathException : Exception
{
    public CaMgdInvalidFilePathException(string message)
        : base(message)
    {
    }
}
