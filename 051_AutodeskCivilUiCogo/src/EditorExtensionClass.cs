/*
 * Debug-message extensions on Editor; the exception overload passes the exception's ToString text
 * to the string overload.
 */
using System;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.UiCogo
{
    public static class EditorExtensionClass
    {
        #region editor

        public static void WriteDebugMessage(this Editor editor, string msg){}

        public static void WriteDebugMessage(this Editor editor, System.Exception ex)
        {
            editor.WriteDebugMessage(ex.ToString());
        }
        #endregion
    }
}
