/*
 * Event argument types that carry one of three payloads to handlers: a designer selection, a
 * selected model item, or a batch of added and deleted workflow arguments.
 */
using System;
using System.Activities;
using System.Collections.ObjectModel;
namespace Autodesk.SubassemblyComposer.WorkflowEditor
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public System.Activities.Presentation.View.Selection Selection { get; set; }
        public SelectionChangedEventArgs(System.Activities.Presentation.View.Selection selection)
        {
            Selection = selection;
        }
    }

    #region GeometrySelectedEventArgs     
    public class GeometrySelectedEventArgs : EventArgs
    {
        public System.Activities.Presentation.Model.ModelItem ModelItem { get; set; }
        public GeometrySelectedEventArgs(System.Activities.Presentation.Model.ModelItem modelItem)
        {
            ModelItem = modelItem;
        }

    }
    #endregion

    #region ParameterEventArgs
    public class ParameterEventArgs : EventArgs
    {
        public ParameterEventArgs()
        {
            // Both lists start empty rather than null, so IsEmpty and callers can read Count on a
            // new instance; the public setters can still replace either list.
            ItemAdded = new Collection<DynamicActivityProperty>();
            ItemDeleted = new Collection<DynamicActivityProperty>();
        }

        public bool IsEmpty
        {
            get
            {
                // True only when neither list holds an entry, so a change with nothing added or
                // deleted can be recognised as empty.
                return ItemAdded.Count == 0 && ItemDeleted.Count == 0;
            }
        }

        public Collection<DynamicActivityProperty> ItemAdded { get; set; }
        public Collection<DynamicActivityProperty> ItemDeleted { get; set; }
    }
    #endregion   
}
