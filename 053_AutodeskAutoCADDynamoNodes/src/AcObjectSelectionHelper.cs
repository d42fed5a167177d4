/*
 * Supplies one shared selection-helper instance per entity type T for AcObjectSelectionBase.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Dynamo.Logging;

namespace Autodesk.AutoCAD.DynamoNodes
{
    internal class AcObjectSelectionHelper<T> : LogSourceBase, CoreNodeModels.IModelSelectionHelper<T> 
        where T : Entity
    {

        public static AcObjectSelectionHelper<T> Instance { get; } = new AcObjectSelectionHelper<T>();
    }
}
