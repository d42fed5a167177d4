/*
 * Walks the workflow model for properties that may refer to one kind of code name (point, link or
 * shape), and passes each one with the old name to DynamicLinkHelper.CheckForReference. The
 * CodeType given at construction picks the marker attribute a property must carry. Run starts the
 * base class's Traverse, and the TraverseItem override does the per-item check.
 */
using System;
using System.Activities.Presentation.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    // This utility is used to correct code reference if code name change
    class CorrectCodeReferenceHelper : TraverseWorkflow
    {
        /// <summary>
        /// Builds a helper and runs it at once; a null or empty old name makes it do nothing.
        /// </summary>
        public static void Execute(string oldValue, string newValue, CodeType type)
        {
            var helper = new CorrectCodeReferenceHelper(oldValue, newValue, type);
            helper.Run();
        }

        public CorrectCodeReferenceHelper(string oldValue, string newValue, CodeType type)
        {
            OldCodeName = oldValue;
            NewCodeName = newValue;
            switch (type)
            {
                case CodeType.Point:
                    CodeTypeAttribute = typeof(CanReferPointCodeNameAttribute);
                    break;
                case CodeType.Link:
                    CodeTypeAttribute = typeof(CanReferLinkCodeNameAttribute);
                    break;
                case CodeType.Shape:
                    CodeTypeAttribute = typeof(CanReferShapeCodeNameAttribute);
                    break;
                // Any other CodeType leaves CodeTypeAttribute null; CastType then matches nothing,
                // so no property is checked.
                default:
                    break;
            }
        }

        private string OldCodeName { get; set; }
        private string NewCodeName { get; set; }
        private Type CodeTypeAttribute { get; set; }

        public void Run()
        {
            if (!string.IsNullOrEmpty(OldCodeName))
                Traverse();
        }

        /// <summary>
        /// Reads the property descriptors of the item's underlying object and checks only those
        /// that carry the chosen attribute and also exist on the model item with a non-null value.
        /// </summary>
        protected override void TraverseItem(ModelItem modelItem, List<ModelItem> modelItems)
        {
            var pdCollection = TypeDescriptor.GetProperties(modelItem.GetCurrentValue());
            foreach (PropertyDescriptor descriptor in pdCollection)
            {
                var attribute = descriptor.Attributes[CodeTypeAttribute] as Attribute;
                if (CastType(attribute) != null)
                {
                    var modelProperty = modelItem.Properties[descriptor.Name];
                    if (modelProperty != null && modelProperty.Value != null)
                    {
                        DynamicLinkHelper.CheckForReference(modelProperty, OldCodeName, typeof(System.Activities.Expressions.Literal<>));

                    }
                }
            }
        }

        /// <summary>
        /// Returns the attribute only when it is an instance of the attribute type picked in the
        /// constructor; otherwise returns null.
        /// </summary>
        private object CastType(Attribute attr)
        {
            if (CodeTypeAttribute == typeof(CanReferPointCodeNameAttribute))
            {
                return attr as CanReferPointCodeNameAttribute;
            }
            else if (CodeTypeAttribute == typeof(CanReferLinkCodeNameAttribute))
            {
                return attr as CanReferLinkCodeNameAttribute;
            }
            else if (CodeTypeAttribute == typeof(CanReferShapeCodeNameAttribute))
            {
                return attr as CanReferShapeCodeNameAttribute;
            }
            return null;
        }

    }
}
