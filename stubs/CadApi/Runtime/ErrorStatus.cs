// Stand-in for the host CAD program's API: status codes of the host's errors.
namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Only a few of the host's status codes appear here; the host's enum has many more.
    /// </summary>
    public enum ErrorStatus
    {
        OK = 0,
        NotImplementedYet = 4,
        NotApplicable = 3,
        InvalidInput = 5,
        InvalidIndex = 10,
        KeyNotFound = 19,
        DuplicateKey = 20,
        InvalidKey = 30,
        NullObjectId = 33,
        NullPointer = 36,
        WrongDatabase = 62,
        NotOpenForRead = 77,
        NotOpenForWrite = 78,
        WasErased = 84,
        WasOpenForWrite = 86,
        NoActiveTransactions = 87,
        FileNotFound = 101,
        FilerError = 131,
        NotInDatabase = 136,
        NoDatabase = 137,
        DuplicateRecordName = 138,
        InvalidDwgVersion = 139,
        WrongObjectType = 144,
        InvalidOwnerObject = 175,
        NotFromThisDocument = 301,
        LockViolation = 363,
        UserBreak = 365,
        NullExtents = 74,
    }
}
