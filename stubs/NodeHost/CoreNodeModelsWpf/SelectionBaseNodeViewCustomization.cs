// Stand-in for the visual-programming host's core node views: the view of a selection node (its Select button and selection text).
using System;
using System.Windows.Controls;
using CoreNodeModels;
using Dynamo.Controls;
using Dynamo.Wpf;

namespace CoreNodeModelsWpf.Nodes
{
    public class SelectionBaseNodeViewCustomization<TSelection, TResult> : INodeViewCustomization<SelectionBase<TSelection, TResult>>
    {
        protected SelectionBase<TSelection, TResult> Model { get; private set; }

        protected Button SelectButton { get; private set; }

        public void CustomizeView(SelectionBase<TSelection, TResult> model, NodeView nodeView)
        {
            Model = model;
            SelectButton = new Button { Content = CoreNodeModels.Properties.Resources.SelectionButtonSelect, IsEnabled = model.CanSelect, ToolTip = model.SelectionSuggestion };
            SelectButton.Click += (sender, e) => model.Select(null);
            nodeView.inputGrid.Children.Add(SelectButton);
            // Set once and not bound, so later selections don't show, unlike the host's view,
            // which follows Text.
            nodeView.inputGrid.Children.Add(new TextBlock { Text = model.Text });
        }

        public void Dispose()
        {
        }
    }
}
