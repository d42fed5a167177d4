/*
 * Holds one designer model property together with public fields for its types, expression text,
 * property option and a code flag.
 */
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.PropertyEditing;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    class DynamicLinkItem
    {
        /// <summary>
        /// Only modelProperty is set here; the other fields stay null or false until assigned.
        /// </summary>
        public DynamicLinkItem(ModelProperty prop)
        {
            modelProperty = prop;
        }
        public ModelProperty modelProperty;
        public Type propertyType;
        public Type expressionType;
        public Type genericType;
        public Type argumentType;
        public string expressionText;
        public PropertyOption propertyOption;
        public bool isCode;
    }
}
