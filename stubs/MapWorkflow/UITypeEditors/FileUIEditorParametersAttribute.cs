// Stand-in for the host GIS layer's workflow framework: the file filter and dialog title of a file input.
using System;

namespace Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class FileUIEditorParametersAttribute : Attribute
    {
        public FileUIEditorParametersAttribute(string filterKey, string titleKey, bool saveFile)
        {
            FilterKey = filterKey;
            TitleKey = titleKey;
            SaveFile = saveFile;
        }

        public string FilterKey { get; }
        public string TitleKey { get; }
        public bool SaveFile { get; }
    }
}
