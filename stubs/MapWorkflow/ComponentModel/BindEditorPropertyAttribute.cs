// Stand-in for the host GIS layer's workflow framework: how the designer's input editor offers a property.
using System;

namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class BindEditorPropertyAttribute : Attribute
    {
        public BindEditorPropertyAttribute(bool showInEditor, bool promptAtRuntime, bool bindable)
        {
            ShowInEditor = showInEditor;
            PromptAtRuntime = promptAtRuntime;
            Bindable = bindable;
        }

        public bool ShowInEditor { get; }
        public bool PromptAtRuntime { get; }
        public bool Bindable { get; }
    }
}
