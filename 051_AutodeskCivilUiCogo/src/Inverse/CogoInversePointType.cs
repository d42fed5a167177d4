/*
 * Lists the ways a point can be identified for a COGO inverse: by point number, point name, XY
 * coordinates or station.
 */
using System.Windows.Controls;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil;
using Autodesk.Civil.UiCogo;
using AutoApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.Civil.UiCogo.Inverse
{
    #region Enums

    internal enum CogoInversePointType
    {
        PointNumber,
        PointName,
        XY,
        Station
    };

    #endregion
}
