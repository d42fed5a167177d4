/*
 * Gives the whole program one shared DataBindings object through a static property, so every
 * caller reads and writes the same UI binding data.
 */
using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;
using Autodesk.Civil.UiCogo.Data;
using Autodesk.Civil.UiCogo.ViewModel;

namespace Autodesk.Civil.UiCogo.ApplicationServices
{
    /// <summary>
    /// Class that manages access to persistent application, such as UI Bindings.
    /// </summary>
    public class Application
    {
        #region Application properties

        private static DataBindings m_DataBindings = null;
        public static DataBindings UIBindings
        {
            get
            {
                // The instance is built lazily on the first read; later reads return that same
                // object for the life of the process.
                if (m_DataBindings == null)
                {
                    m_DataBindings = new DataBindings();
                }

                return m_DataBindings;
            }
        }

        #endregion
    }
}
