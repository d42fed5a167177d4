/*
 * Bundles a palette set, a data grid page and a show flag. The flag defaults to true and is the
 * only value that can change after construction.
 */
using Autodesk.AutoCAD.Windows;
namespace AeccTraverseEditor
{
	public class TraverseInfo
	{
		private PaletteSet m_ps = null;
		private DataGridPage m_dgPage = null;
		private bool m_show = false;

		public TraverseInfo(PaletteSet ps, DataGridPage dgPage, bool show = true)
		{
			m_ps = ps;
			m_dgPage = dgPage;
			m_show = show;
		}

		public PaletteSet PaletteSet
        {
            get { return m_ps; }
        }

		public DataGridPage DataGridPage
        {
            get { return m_dgPage; }
        }

		public bool Show
        {
            get { return m_show; }
            set { m_show = value; }
        }
	}
}
