/*
 * Builds the catalog-entry object graph (one category holding one tool) from the given names and
 * paths, then writes it as XML to the .atc file through SerializerManager.
 */
using System.IO;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    /// <summary>
    /// Writes a package's catalog entry (.atc). Image and help files are recorded by file name,
    /// since the package holds them beside the entry.
    /// </summary>
    public static class AtcFileAccess
    {
        private static string FileNameOf(string path)
        {
            // Keeps only the file name, so "C:\art\road.png" becomes "road.png". A null or empty
            // path gives an empty string, so the attribute is written as empty instead of being
            // left out.
            return string.IsNullOrEmpty(path) ? string.Empty : Path.GetFileName(path);
        }

        public static void CreateAtcFile(string atcFile, string categoryName, string categoryDescription, string categoryImage,
            string saName, string saDescription, string saVersion, string saImage, string saHelpFile,
            ParamCollection parameters, string xamlFileName)
        {
            var category = new CategoryItem();
            category.Properties.Name = categoryName;
            category.Properties.Description = categoryDescription;
            category.Properties.Images.Image.Source = FileNameOf(categoryImage);

            var tool = new Tool { Name = saName };
            tool.Properties.Name = saName;
            tool.Properties.Description = saDescription;
            tool.Images.Image.Source = FileNameOf(saImage);
            tool.HelpItem.HelpFile = FileNameOf(saHelpFile);
            tool.Data.AeccDbSubassembly.Version = saVersion;
            tool.Data.AeccDbSubassembly.WorkflowFile = xamlFileName;
            // With null parameters, the empty ParamCollection built by SubassemblyData's
            // constructor stays, so an empty Params element is still written.
            if (parameters != null)
                tool.Data.AeccDbSubassembly.Params = parameters;
            category.Tools.ToolCollection.Add(tool);

            // Replaces any existing file, written as UTF-8 without a byte-order mark.
            SerializerManager.SerializeToXml(atcFile, category);
        }
    }
}
