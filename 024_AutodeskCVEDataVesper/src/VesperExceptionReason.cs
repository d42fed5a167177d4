namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Why a <see cref="VesperException"/> was raised.
    /// </summary>
    public enum VesperExceptionReason
    {
        Undefined = 0,
        FileIO,
        InvalidFile
    }
}
