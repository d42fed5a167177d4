/*
 * Hands each AcNodeModel the AutoCAD Dynamo model when its view is built; if the host model is not
 * an AcDynamoModel, the node gets null.
 */
using Autodesk.AutoCAD.DynamoApp;
using Dynamo.Controls;
using Dynamo.Wpf;
using dynRevitNodes = Autodesk.DesignScript.Runtime;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public sealed class AcNodeModelViewCustomization : INodeViewCustomization<AcNodeModel>
    {
        public void CustomizeView(AcNodeModel model, NodeView nodeView)
        {
            model.DynamoModel = nodeView.ViewModel.DynamoViewModel.Model as AcDynamoModel;
        }

        public void Dispose() { }
    }
}
