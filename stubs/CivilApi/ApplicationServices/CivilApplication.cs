// Stand-in for the civil layer: the civil application and its active document.
using Autodesk.AutoCAD.DatabaseServices;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.Civil.ApplicationServices
{
    public static class CivilApplication
    {
        /// <summary>The civil document of the host's active drawing, or null when none is open.</summary>
        public static CivilDocument ActiveDocument
        {
            get
            {
                Database db = HostApplication.DocumentManager.MdiActiveDocument?.Database ?? HostApplicationServices.WorkingDatabase;
                return db == null ? null : CivilDocument.GetCivilDocument(db);
            }
        }
    }
}
