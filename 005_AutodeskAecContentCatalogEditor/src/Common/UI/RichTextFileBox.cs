using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Reflection;
using System.IO;

namespace Autodesk.Aec.Content.CatalogEditor.Common.UI
{
        /// <summary>
        /// Simple extension of RichTextBox that has the ability to contain
        /// a path string to a RTF file which gets loaded into the RichTextBox.
        /// </summary>
    class RichTextFileBox : RichTextBox
    {
        // property that holds the name of the file loaded into the RichTextBox
        public static DependencyProperty RtfFileProperty = DependencyProperty.Register("RtfFile",typeof(string),typeof(RichTextFileBox), new PropertyMetadata(new PropertyChangedCallback(OnFileChanged)));

        /// <summary>
        /// Holds a manifest resource name in this assembly, not a disk path. Each change reloads
        /// the document, and an unknown name leaves the current content as it is.
        /// </summary>
        public string RtfFile
        {
            get { return (string)GetValue(RtfFileProperty); }
            set { SetValue(RtfFileProperty, value); }
        }

        private static void OnFileChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RichTextFileBox rtfBox = d as RichTextFileBox;
            if (d == null)
                return;
            ReadRtfFile(rtfBox.RtfFile, rtfBox.Document);
        }

        /// <summary>
        /// Load replaces the whole document content with the RTF. Errors are logged rather than
        /// thrown, and the stream is always closed.
        /// </summary>
        private static void ReadRtfFile(string inFilename, FlowDocument inFlowDocument)
        {
            Stream fileStream = null;
            try
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                fileStream = asm.GetManifestResourceStream(inFilename);
                if (fileStream != null)
                {
                    TextRange tr = new TextRange(inFlowDocument.ContentStart, inFlowDocument.ContentEnd);
                    tr.Load(fileStream, DataFormats.Rtf);
                }
            }
            catch (Exception ex)
            {
                EditorHelper.LogErrorTrace(ex.Message);
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }
    }
}
