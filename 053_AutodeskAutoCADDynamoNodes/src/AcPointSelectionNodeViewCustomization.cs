/*
 * Point selection view setup that runs the standard selection view customization and then hands
 * the node the AutoCAD Dynamo model, which starts its document and run-setting subscriptions.
 * PickPointNodeViewCustomization binds it to PickPoint's type arguments.
 */
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.AutoCAD.DynamoApp;
using CoreNodeModelsWpf.Nodes;
using Dynamo.Controls;
using Dynamo.Wpf;
using Autodesk.AutoCAD.Geometry;
using dynRevitNodes = Autodesk.DesignScript.Runtime;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [dynRevitNodes.IsVisibleInDynamoLibrary(false)]
    public class AcPointSelectionNodeViewCustomization<T, TNodeType> : SelectionBaseNodeViewCustomization<T, T>, INodeViewCustomization<AcPointSelectionBase<T, TNodeType>>
    {
        #region INodeViewCustomization interface
        public void CustomizeView(AcPointSelectionBase<T, TNodeType> model, NodeView nodeView)
        {
            base.CustomizeView(model, nodeView);

            model.DynamoModel = nodeView.ViewModel.DynamoViewModel.Model as AcDynamoModel;
        }
        #endregion
    }

    public class PickPointNodeViewCustomization : AcPointSelectionNodeViewCustomization<Point3d, Autodesk.DesignScript.Geometry.Point> { }
}
