/*
 * Edits a file-name value in a grid through a modal save-file dialog. EditValue fills the dialog
 * from the current value and from the property's TitleValue and KeyValue attributes, then returns
 * a new SurveyProperty when the user confirms, or the original object when they cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using Autodesk.Gis.Map.Survey.Resources;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// Opens a save-file dialog for a SurveyProperty holding a file name. The dialog's title is the
    /// property's TitleValue text, its filter the KeyValue kind with the current file's extension.
    /// </summary>
    public class SaveFileDialogEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal gives the grid row a button that opens the dialog.
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            SurveyProperty svProp = value as SurveyProperty;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // .xml is used when the property is null or its file name has no extension.
                string extension = ".xml";
                if (svProp != null && !svProp.IsNull)
                {
                    // The current name is filled in, and its extension drives the filter and the
                    // default extension below.
                    dialog.FileName = svProp.ToString();
                    if (Path.HasExtension(dialog.FileName))
                        extension = Path.GetExtension(dialog.FileName);
                }
                if (context != null && context.PropertyDescriptor != null)
                {
                    TitleValueAttribute title = context.PropertyDescriptor.Attributes[typeof(TitleValueAttribute)] as TitleValueAttribute;
                    // Title holds a string-table key, not the text itself.
                    if (title != null)
                        dialog.Title = LocalizedStrings.GetString(title.Title);
                    KeyValueAttribute key = context.PropertyDescriptor.Attributes[typeof(KeyValueAttribute)] as KeyValueAttribute;
                    // For example, a KeyValue of Report with current file out.csv gives the filter
                    // "Report (*.csv)|*.csv".
                    if (key != null)
                        dialog.Filter = key.Key + " (*" + extension + ")|*" + extension;
                }
                // DefaultExt takes the extension without its dot, for example csv.
                dialog.DefaultExt = extension.TrimStart('.');
                dialog.OverwritePrompt = true;
                // The new property is created dirty, so the change is noticed; cancelling returns
                // the original object.
                if (dialog.ShowDialog() == DialogResult.OK)
                    return new SurveyProperty(false, dialog.FileName);
            }
            return value;
        }
    }
}
