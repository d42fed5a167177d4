using System;

namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement;

/// <summary>
/// The rainfall data to import is not a readable export.
/// </summary>
public class RainfallImportException : Exception
{
    public RainfallImportException() : base("The rainfall data could not be imported") { }
}
