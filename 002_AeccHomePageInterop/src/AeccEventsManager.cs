/*
 * Forwards two AutoCAD application events to the home page script as asynchronous callbacks with
 * an empty JSON payload. Activating no document signals that the home page is active, and a change
 * to ONLINEUSERID reports a login or logout. BindEvents and UnbindEvents attach and detach the
 * same static handlers, so they should be called in pairs; calling BindEvents twice would deliver
 * each event twice.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using AeccHomePageInterop.Utils;
using System;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace AeccHomePageInterop
{
    internal static class AeccEventsManager
    {
        public static void BindEvents()
        {
            Application.DocumentManager.DocumentActivated += DocumentManager_DocumentActivated;
            Application.SystemVariableChanged += AcApp_SystemVariableChanged;
        }
        public static void UnbindEvents()
        {
            Application.DocumentManager.DocumentActivated -= DocumentManager_DocumentActivated;
            Application.SystemVariableChanged -= AcApp_SystemVariableChanged;
        }
        
        private static void DocumentManager_DocumentActivated(object sender, DocumentCollectionEventArgs e)
        {
            // A null document means no drawing became active, which is reported to the page as
            // homePageActivated.
            if (e.Document == null)
            {
                PInvoke.AsyncCallback("c3d_homepage.homePageActivated", "{}");
            }
        }

        private static void AcApp_SystemVariableChanged(object sender, SystemVariableChangedEventArgs e)
        {
            if (e.Name == "ONLINEUSERID")
            {
                var result = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("ONLINEUSERID").ToString();
                // An empty or whitespace-only user id counts as logged out; any other value counts
                // as logged in.
                if (string.IsNullOrWhiteSpace(result))
                {
                    PInvoke.AsyncCallback("c3d_homepage.loggedOut", "{}");
                }
                else
                {
                    PInvoke.AsyncCallback("c3d_homepage.loggedIn", "{}");
                }
            }
        }
    }
}
