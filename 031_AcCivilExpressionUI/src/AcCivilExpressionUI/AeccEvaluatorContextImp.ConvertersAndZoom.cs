using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace AcCivilExpressionUI
{
    public partial class AeccEvaluatorContextImp
    {
        /// <summary>
        /// Releases the coordinate converters made for the cached connections and empties the list.
        /// </summary>
        void freeAllConverters()
        {
            foreach (object convertor in mConvertors)
            {
                IDisposable disposable = convertor as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            mConvertors.Clear();
        }

        /// <summary>
        /// Sets the current viewport's view to the given center and size, in drawing units. False
        /// when no drawing is open.
        /// </summary>
        internal static bool ZoomCurViewport(double dCenterX, double dCenterY, double dWidth, double dHeight)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return false;
            ViewTableRecord view = doc.Editor.GetCurrentView();
            view.CenterPoint = new Point2d(dCenterX, dCenterY);
            view.Width = dWidth;
            view.Height = dHeight;
            doc.Editor.SetCurrentView(view);
            return true;
        }
    }
}
