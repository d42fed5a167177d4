using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.IDDA.Data.Utils;

/// <summary>
/// Maps the guids written into an analysis payload back to the drawing objects they came from.
/// </summary>
public interface IObjectIdReadonlyLookup
{
    ObjectId? GetObjectIdFromGuid(string guid);

    string? GetGuidFromObjectId(ObjectId oid);
}
