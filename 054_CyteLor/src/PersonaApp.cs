/*
 * Hooks the persona survey into AutoCAD start-up. When internet access is allowed, Initialize
 * subscribes to Idle, and the first Idle event shows the survey window without forcing. Two test
 * commands open the same window, with or without force, but only when QAFLAGS holds one exact
 * value.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace CyteLor
{
    public class PersonaApp : IExtensionApplication
    {
        private static bool checkQaFlags()
        {
            const int internalFlags = 328;
            // The system variable comes back as an object, so it is converted to int. Only an
            // exact match passes, and any other flag set blocks both test commands.
            int flags = Convert.ToInt32(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("QAFLAGS"));
            return flags == internalFlags;
        }

        [CommandMethod("InternalTestPersona")]
        public void cmdInternalTest()
        {
            testPersona(false);
        }

        [CommandMethod("InternalForcePersona")]
        public void cmdInternalForceTest()
        {
            testPersona(true);
        }

        private void testPersona(bool bForce)
        {
            if (!checkQaFlags())
                return;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("Test command for Civil 3D persona survey (internal only).\n");
            UIFramework.ProfileSurveyWindow.ShowProfileWindow(bForce);
        }

        public void Initialize()
        {
            if (!Autodesk.AutoCAD.Internal.SecUtil.IsInternetConnectionAllowed())
                return;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle += onAppIdle;
        }

        public void Terminate() { }

        private void onAppIdle(object sender, EventArgs e)
        {
            // Unsubscribing before showing the window keeps later idle ticks from requesting it
            // again, so start-up asks for it only once.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle -= onAppIdle;
            UIFramework.ProfileSurveyWindow.ShowProfileWindow(false);
        }
    }
}
