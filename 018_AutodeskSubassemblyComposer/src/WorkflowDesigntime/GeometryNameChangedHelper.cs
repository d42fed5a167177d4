/*
 * Validates and applies a change to a geometry name held in one property of one activity. The
 * constructor reads that property's GeometryAutoNumberingAttribute, whose pattern, prefix,
 * messages and next-name generator drive the rest. VerifyGeometryName checks a proposed name
 * against the pattern, the int range of its digits and the code path tree, and can substitute the
 * next free name. Run renames references through CorrectGeometryNameReferencesHelper and the
 * rename callback, then updates the display name and marks the code path tree dirty.
 */
using System;
using System.Text.RegularExpressions;
using System.Activities;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using System.Activities.Presentation.Model;
using System.ComponentModel;
using System.Windows;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    class GeometryNameChangedHelper
    {
        private GeometryAutoNumberingAttribute _geometryAttribute = null;
        private string _propertyName = string.Empty;
        private CodePathTreeNode _codePathTree =null;
        private ModelItem _modelItem = null;
        public static void Execute(CodePathTreeNode codePathTree, ModelItem modelItem, string propertyName, string oldName, string newName)
        {
            var helper = new GeometryNameChangedHelper(codePathTree, modelItem, propertyName);
            helper.Run(oldName, newName);
        }

        public GeometryNameChangedHelper(CodePathTreeNode codePathTree, ModelItem modelItem, string propertyName)
        {
            this._codePathTree = codePathTree;
            this._modelItem = modelItem;
            this._propertyName = propertyName;
            // The property is looked up on the runtime object. A property without
            // GeometryAutoNumberingAttribute throws NotSupportedException, while an unknown
            // property name leaves the attribute null.
            var descriptor = TypeDescriptor.GetProperties(modelItem.GetCurrentValue())[_propertyName];
            if(descriptor !=null)
            {
                _geometryAttribute = descriptor.Attributes[typeof(GeometryAutoNumberingAttribute)] as GeometryAutoNumberingAttribute;
                if(_geometryAttribute == null)
                {
                    throw new NotSupportedException();
                }
            }
        }

        public void Run(string oldName, string newName)
        {
            // A null new name, or a new name equal to the old one, does nothing; oldName must not
            // be null.
            if (newName == null || oldName.Equals(newName))
                return;
            // References elsewhere are renamed and the host is told through the callback before
            // the display name is touched.
            CorrectGeometryNameReferencesHelper.Execute(oldName, newName);
            ActivityLibraryAppCallbacks.RenameGeometryIdCallback(oldName, newName);
            var displayName = ActivityHelpers.GetStringPropertyValue(_modelItem, "DisplayName");
            if (!string.IsNullOrEmpty(displayName))
            {

                var builder = string.Empty;
                // A part is replaced only when it both matches the attribute's pattern and equals
                // the old name. Empty parts are dropped when the separator-joined name is rebuilt.
                var parts = displayName.Split(SubassemblyActivityAutoNumberingAttribute.DisplayNameSeparator);
                foreach (var part in parts)
                {
                    var value = part;
                    if (Regex.Match(value, _geometryAttribute.IDPattern).Success
                        && value.Equals(oldName))
                        value = newName;
                    if (!string.IsNullOrEmpty(value))
                    {
                        if(!string.IsNullOrEmpty(builder))
                        {
                            builder += SubassemblyActivityAutoNumberingAttribute.DisplayNameSeparator;
                            builder += value;
                        }
                        else
                        {
                            builder = value;
                        }
                    }
                }

                // The property is written and the grid refreshed only when the rebuilt name
                // differs.
                if (!displayName.Equals(builder))
                {
                    _modelItem.Properties["DisplayName"].SetValue(builder);
                    ActivityDesigntime.Instance.RefreshPropertyGrid();
                }
            }
            // A dirty flag makes the next GeomertyNameCheckHelper.Run scan the workflow instead of
            // relying only on the old tree.
            ActivityDesigntime.Instance.CodePathTreeDirty = true;
        }

        public bool VerifyGeometryName(ref string newName)
        {
            // An empty name passes only when the attribute allows null; otherwise it faces the
            // pattern check.
            if (string.IsNullOrEmpty(newName) && _geometryAttribute.AllowNull)
                return true;

            bool rgx_result = Regex.Match(newName, _geometryAttribute.IDPattern).Success;
            if (!rgx_result)
            {
                MessageBox.Show(_geometryAttribute.ValidatePromptMessage,
                Resource.Message_Caption_Warning, MessageBoxButton.OK,
                MessageBoxImage.Warning);
                return false;
            }
            try
            {
                // The digits taken by the digital pattern must fit in an int. For example,
                // 99999999999 exceeds int.MaxValue (2147483647), so a message naming the prefix
                // and the limit is shown.
                int.Parse(Regex.Match(newName, GeometryNamePatterns.DigitalPattern).Value);
            }
            catch (OverflowException)
            {
                string message = string.Format(Resource.Message_GeometryNumExceedLimit, _geometryAttribute.IDPrefix, int.MaxValue);
                MessageBox.Show(message,
                Resource.Message_Caption_Warning, MessageBoxButton.OK,
                MessageBoxImage.Warning);
                return false;
            }

            // On a clash the attribute's next generated name is offered. Yes writes it to the
            // property as an InArgument<string> and hands it back through newName; No rejects.
            if (!GeomertyNameCheckHelper.Execute(_codePathTree, newName, ActivityHelpers.GetActivityId(_modelItem)))
            {
                var nextID = _geometryAttribute.GetNextGeometryName(_geometryAttribute.GetType());
                var result = MessageBox.Show(string.Format(Resource.Message_UsedName, nextID),

                Resource.Message_Caption_Warning, MessageBoxButton.YesNo,
                MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    ModelProperty property = this._modelItem.Properties[this._propertyName];
                    if(property != null)
                    {
                        property.SetValue(new InArgument<string>{ Expression = nextID });
                        newName = nextID;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}
