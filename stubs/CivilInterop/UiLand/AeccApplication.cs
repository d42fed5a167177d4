// Stand-in for the civil layer's COM interop: the civil application as the COM interface sees it.
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AECC.Interop.UiLand
{
    public class AeccApplication : IAeccApplication
    {
        /// <summary>The host COM application given to Init.</summary>
        public object AcadApplication { get; private set; }

        public void Init(object AcadApplication)
        {
            this.AcadApplication = AcadApplication;
        }

        /// <summary>The civil document of the host active drawing.</summary>
        public AeccDocument ActiveDocument
        {
            get
            {
                var doc = HostApplication.DocumentManager.MdiActiveDocument;
                return doc == null ? null : new AeccDocument(doc);
            }
        }

        public AeccDocuments Documents => new AeccDocuments();
    }
}
