// Stand-in for the native content catalog API: the catalog file cannot be read.
using System;

public class CaMgdFileAccessException : Exception
{
    public CaMgdFileAccessException(string message)
        : base(message)
    {
    }
}
