/*
 * Writes a text file with one STN line for each grid row, replacing any file already at that path.
 */
using System.IO;
using System.Windows.Forms;

namespace AeccTraverseEditor
{
    /// <summary>
    /// ATv1.0 ( Field To Finish ) の形式でファイルをエクスポートするクラス
    /// </summary>
    public  class FbkFileExporter
    {
		public FbkFileExporter( )
		{
		}

        /// <summary>
        /// エクスポート
        /// </summary>
        internal void Export(string sFilename, DataGridViewRowCollection rows)
        {
			// The using block flushes and closes the file even if writing throws.
			using (StreamWriter sw = new StreamWriter(sFilename))
			{
				foreach ( DataGridViewRow row in rows )
				{
					sw.WriteLine("STN {0}", "");
				}
			}
        }
    }
}
