using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.UI;
using Autodesk.Civil.IDDA.Resources;

#if !DSACI
using Autodesk.AutoCAD.Runtime;
#endif

namespace Autodesk.Civil.IDDA
{
    public class Main : IExtensionApplication {
        public void Initialize() {
            if (Utils.CheckRequiredModules()) {
                Ribbon.Initialize();
                Logger.LogInfo(Resources.Resources.DRAINAGE_INTEGRATION_LOADED);
            }
        }

        public void Terminate() {
        }
    }
}
