/*
 * Base for traverse file importers. It holds the file path and the row list a subclass fills in
 * ImportToImp, and shares the side names and comma escaping used by the file format. DoImport
 * opens the file, runs the subclass reader, and on success adjusts the side of a single-row
 * result. Any exception is shown to the user as a warning and yields false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Autodesk.Civil.UiCogo.TrvxFile
{
    public abstract class TraverseFileImporterBase
    {
        public const string TRVX_HEADER = "Traverse Data";
        public const string TRVX_POINT = "Point";
        public const string TRVX_LINE = "Line";
        public const string TRVX_ARC = "Arc";
        public const string TRVX_SIDE_SHOT = "Side Shot";

        public const string COMMA_SYMBOL_STRING = ",";
        public const char COMMA_SYMBOL_CHAR = ',';
        /// <summary>
        /// Stands in for a comma inside a field so that splitting a line on commas keeps the field
        /// whole.
        /// </summary>
        public const string COMMA_SYMBOL_REPLACEMENT = "{B238651D-COMMA-REPLACEMENT-8FFCD77DC530}";

        string sFile;
        public List<CogoPaletteData> Cogo2Data { get { return _cogo2Data; } }
        protected List<CogoPaletteData> _cogo2Data = new List<CogoPaletteData>();
        public TraverseFileImporterBase(string fileInput)
        {
            sFile = fileInput;
        }

        /// <summary>
        /// replace all ','
        /// before reading  ("," ===>  COMMA_SYMBOL_REPLACEMENT)
        /// after reading   (COMMA_SYMBOL_REPLACEMENT ===> ",")
        /// </summary>
        /// <param name="sNewline"></param>
        public static void ReplaceCommaSymbol(string[] sNewline, bool replacementToComma)
        {
            for (int i = 0; i < sNewline.Length; i++)
            {
                string s = sNewline[i];
                if (s.IsNotNullOrEmpty())
                {
                    if (replacementToComma)
                    {
                        if (s.Contains(COMMA_SYMBOL_REPLACEMENT))
                            sNewline[i] = s.Replace(COMMA_SYMBOL_REPLACEMENT, COMMA_SYMBOL_STRING);
                    }
                    else
                    {
                        if (s.Contains(COMMA_SYMBOL_STRING))
                            sNewline[i] = s.Replace(COMMA_SYMBOL_STRING, COMMA_SYMBOL_REPLACEMENT);
                    }

                }
            }

        }
        public bool DoImport()
        {
            try
            {
                Utils.WriteLog("-------------- DoImport begin ---------");
                using (StreamReader sr = new System.IO.StreamReader(sFile))
                {
                    bool ret= ImportToImp(sr);
                    if(ret)
                        fixLastSideType();

                    return ret;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Autodesk.Civil.UiCogo.Properties.Resources.TITLE_IMPORT_TRVX_FILE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// When the file yields exactly one row, that row becomes a Point so it can start a
        /// traverse; with more rows nothing changes.
        /// </summary>
        void fixLastSideType()
        {
            int lastIndex = _cogo2Data.Count - 1;
            if (lastIndex < 0)
                return;

            CogoPaletteData last = _cogo2Data[lastIndex];
            if (lastIndex == 0)
                last.Side = TRVX_POINT;
        }

        public abstract bool ImportToImp(StreamReader sr);
    }
}
