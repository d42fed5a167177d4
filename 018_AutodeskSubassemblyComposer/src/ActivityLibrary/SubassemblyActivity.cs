/*
 * Supplies the shared plumbing for geometry-producing activities. It keeps the Geometry argument
 * and the IsCreatingAux flag in the inherited property store, propagates geometry renames made in
 * the designer to dependent activities, and parses comma-separated code arguments. Lists of code
 * arguments get numbered runtime arguments, and at design time a code given as an inline
 * expression must name a string parameter or variable. The ICustomTypeDescriptor members send
 * every query to TypeDescriptor with custom descriptors ignored, which keeps them from calling
 * back into this class.
 */
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation;
using System.Activities.Presentation.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using DescriptorTable = System.ComponentModel.TypeDescriptor;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Base activity for all activity in subassembly (not including workflow thing)
    /// </summary>
    public abstract class SubassemblyActivity : CustomActivity, ICustomTypeDescriptor
    {
        /// <summary>
        /// An activity id of 0 counts as invalid.
        /// </summary>
        public const int InValidActivityId = 0;

        protected void OnGeometryNameChanged(string propertyName,
            InArgument<string> oldName,
            InArgument<string> newName)
        {
            // A rename is propagated only at design time, outside pasting, when an old name exists
            // and differs from the new one, when ActivityId is set, and while no undo or redo is
            // being applied.
            if (ActivityDesigntime.Instance != null && !ActivityDesigntime.Instance.InPasting && oldName != null && oldName != newName && ActivityId != null
                && !ActivityDesigntime.Instance.Context.Services.GetService<System.Activities.Presentation.UndoEngine>().IsUndoRedoInProgress)
            {
                // ActivityId must be a Literal<int> here too. The model item found by that id and
                // the old and new expression texts go to GeometryNameChangedHelper together with
                // the code path tree; a null new name is passed as an empty string.
                var modelItem = FindActivityOnIdHelper.Execute((ActivityId.Expression as Literal<int>).Value);
                string newNameStr = newName != null ? newName.Expression.ToString() : string.Empty;
                GeometryNameChangedHelper.Execute(ActivityDesigntime.Instance.CodePathTree, modelItem, propertyName, oldName.Expression.ToString(), newNameStr);
            }
        }

        public SubassemblyActivity()
        {
            // Stores the IsCreatingAux value under its property name; the virtual call runs in the
            // base constructor, so the derived override supplies the value.
            PropertyCollection_Set(this.PropertyName(p => p.IsCreatingAux), IsCreatingAux);
        }

        /// <summary>
        /// An argument for passing in subassembly geometry
        /// </summary>
        [RequiredArgument]
        [Browsable(false)]
        public InOutArgument<Geometry> Geometry
        {
            // Yields null when the store holds nothing, or something other than an
            // InOutArgument<Geometry>, under "Geometry".
            get { return PropertyCollection_Get(this.PropertyName(p => p.Geometry)) as InOutArgument<Geometry>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.Geometry), value); }
        }

        /// <summary>
        /// Indicate if the activity is going to create aux geometry names.
        /// If go back to earlier version, auto update code for aux names.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsCreatingAux { get { return false; } }

        /// <summary>
        /// An unset argument or a null value gives an empty array. Otherwise the value is split on
        /// commas, each piece is trimmed and blanks are dropped, so " A, ,B " yields ["A", "B"].
        /// </summary>
        protected string[] GetCodes(CodeActivityContext context, InArgument<string> codesProp)
        {
            if (codesProp == null || codesProp.Expression == null)
            {
                return new string[0];
            }

            List<string> codes = new List<string>();
            var value = context.GetValue(codesProp);
            if (value != null)
            {
                string[] ss = value.Split(new char[] { ',' });

                foreach (string s in ss)
                {
                    if (!string.IsNullOrEmpty(s.Trim()))
                    {
                        codes.Add(s.Trim());
                    }
                }
            }
            return codes.ToArray();
        }

        /// <summary>
        /// Concatenates the codes of each argument in list order; duplicates across arguments are
        /// kept.
        /// </summary>
        protected string[] GetCodes(CodeActivityContext context, List<InArgument<string>> codesProperty)
        {
            if (codesProperty == null || codesProperty.Count == 0)
            {
                return new string[0];
            }

            List<string> codes = new List<string>();
            foreach (var codesProp in codesProperty)
            {
                codes.AddRange(GetCodes(context, codesProp));
            }

            return codes.ToArray();
        }

        /// <summary>
        /// Names each runtime argument propName plus a 1-based index, so propName "Codes" with two
        /// entries binds "Codes1" and "Codes2". All of them are required string inputs, so the
        /// numbering changes whenever the list length does.
        /// </summary>
        protected void BindCodeArguments(CodeActivityMetadata metadata, List<InArgument<string>> codesProperty, string propName)
        {
            if (codesProperty == null || codesProperty.Count == 0)
            {
                return;
            }

            int index = 1;
            foreach (var codeProp in codesProperty)
            {
                RuntimeArgument arg = new RuntimeArgument(propName + index.ToString(), typeof(string), ArgumentDirection.In, true);
                metadata.Bind(codeProp, arg);
                metadata.AddArgument(arg);
                ++index;
            }
        }

        /// <summary>
        /// Only design-time inline Visual Basic expressions are checked; literals pass unchecked.
        /// </summary>
        protected void ValidateCodeArguments(CodeActivityMetadata metadata, List<InArgument<string>> codesProperty)
        {
            if (codesProperty == null || codesProperty.Count == 0)
            {
                return;
            }

            // Validate let additionalCodes all known as argument in design time
            if (ActivityDesigntime.Instance != null)
            {
                // All known arguments
                ActivityDesigntime.Instance.GetInputParameterNames<string>();

                foreach (var codesProp in codesProperty)
                {
                    // VisualBasicValue is a result of inline expression
                    if (codesProp != null &&
                        codesProp.Expression != null &&
                        codesProp.Expression is Microsoft.VisualBasic.Activities.VisualBasicValue<string>)
                    {
                        // The whole expression text is taken as a name, so an expression that is
                        // not a bare identifier fails every lookup below and is reported.
                        string argName = (codesProp.Expression as Microsoft.VisualBasic.Activities.VisualBasicValue<string>).ExpressionText;
                        var parameterType = ActivityDesigntime.Instance.GetParameterType(argName);
                        var variableType = ActivityDesigntime.Instance.GetVariableType(argName);

                        // Accepted names are In or InOut string parameters or string variables;
                        // anything else adds a validation error naming the text.
                        if (parameterType != typeof(InArgument<string>) &&
                            parameterType != typeof(InOutArgument<string>) &&
                            variableType != typeof(string))
                        {
                            // Error, the argName is not code
                            var errMsg = string.Format(
                                Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource.Message_Validate_CodeNameNotArgument,
                                argName);
                            metadata.AddValidationError(errMsg);
                        }
                    }
                }
            }
        }

        public AttributeCollection GetAttributes()
        {
            // The true argument makes TypeDescriptor ignore this class's own ICustomTypeDescriptor
            // implementation, which would otherwise call back into this method without end; the
            // members below pass it for the same reason.
            return DescriptorTable.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return DescriptorTable.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return DescriptorTable.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return DescriptorTable.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return DescriptorTable.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return DescriptorTable.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return DescriptorTable.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return DescriptorTable.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return DescriptorTable.GetEvents(this, true);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return DescriptorTable.GetProperties(this, attributes, true);
        }

        /// <summary>
        /// Make the it as an ICustomTypeDescriptor
        /// </summary>
        public virtual PropertyDescriptorCollection GetProperties()
        {
            return DescriptorTable.GetProperties(this, true);
        }

        /// <summary>
        /// Every descriptor is read and written against this activity itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
    }
}
