using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp;
using CoreNodeModels.Properties;
using CoreNodeModelsWpf.Nodes;
using Dynamo.Controls;
using Dynamo.Wpf;
using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.DynamoNodes;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Attaches selection nodes to the host model so they can follow document and run-setting
    /// events.
    /// </summary>
    public class AcObjectSelectionNodeViewCustomization<T, TNodeType> :
         SelectionBaseNodeViewCustomization<T, T>,
         INodeViewCustomization<AcObjectSelectionBase<T, TNodeType>>,
         IDisposable
    where T : Entity
    {
        public void CustomizeView(AcObjectSelectionBase<T, TNodeType> model, NodeView nodeView)
        {
            // Call the base class method to fall back to the standard CoreNodeModels UI logic.
            // This ensures all inherited behaviors and elements are set up correctly.
            base.CustomizeView(model, nodeView);

            // Give the node access to the host Dynamo model.
            model.DynamoModel = nodeView.ViewModel.DynamoViewModel.Model as AcDynamoModel;
        }

    }
}
