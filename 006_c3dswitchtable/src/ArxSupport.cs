/*
 * Looks up message text by numeric id from a single shared CxMsg instance, filling its table on
 * first use. If the table is still empty, the id itself comes back as text. Also gives the folder
 * that holds this assembly.
 */
using System;
using System.Linq;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;

using System.Windows.Forms;

namespace c3d_switchtable
{
    //********************************************************************************
    class ArxSupport
    {
        /// <summary>
        /// Static, so every caller shares one message table for the lifetime of the app domain.
        /// </summary>
        static CxMsg m_cMessages = new CxMsg();

        /// <summary>
        /// imodule is not used; the lookup goes only by id.
        /// </summary>
        public static string getMsg(int imodule, long id)
        {
            int isize;

            string str;

            // Default result when nothing is loaded, e.g. id 42 returns "42".
            str = id.ToString();

            // Init runs only while the table is empty, so loading happens once; its return value
            // is used as the loaded count.
            if ((isize = m_cMessages.MsgSwTbl.Count) == 0)
                isize = m_cMessages.Init();

            if (isize > 0)
                str = m_cMessages.Get((int)id);

            return str;
        }
        /// <summary>
        /// Returns the folder of this assembly with a trailing separator; imodule is not used.
        /// </summary>
        public static string getARXSupportDir(int imodule)
        {
            string cmdStr;
            string zSupDir;

            //get the path to Support Dir. files

            cmdStr = System.Reflection.Assembly.GetAssembly(typeof(ArxSupport)).Location;
            // Keeps everything up to and including the last separator.
            zSupDir = cmdStr.Substring(0, cmdStr.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);

            return zSupDir;
        }
    }
}
