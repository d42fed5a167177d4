using Autodesk.Civil.ApplicationServices;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// The civil application as an object: its active document.
    /// </summary>
    internal sealed class CivilApplicationAccess
    {
        public Autodesk.Civil.ApplicationServices.CivilDocument ActiveDocument => CivilApplication.ActiveDocument;
    }
}
