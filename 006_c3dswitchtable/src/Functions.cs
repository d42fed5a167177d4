using System;
using System.Windows.Forms;
using System.Xml;

namespace c3d_switchtable
{
	/// <summary>
	/// switch table catalog: the XML file whose root holds one element per named table layout
	/// </summary>
	public class Functions
	{
		/// <summary>
		/// Path of the layout catalog, in the support folder beside this assembly.
		/// </summary>
		public static string tt_catalog = ArxSupport.getARXSupportDir(22) + "c3d_switchtable.xml";

		/// <summary>
		/// Fills the combo box with the layout names of the catalog in document order; the typed
		/// text is kept. An unreadable catalog leaves the list empty.
		/// </summary>
		public static void RefreshTableList(ComboBox combo)
		{
			string text = combo.Text;
			combo.Items.Clear();
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(tt_catalog);
			}
			catch
			{
				combo.Text = text;
				return;
			}
			foreach (XmlNode n in doc.DocumentElement.ChildNodes)
			{
				if (n.NodeType == XmlNodeType.Element) combo.Items.Add(n.Name);
			}
			combo.Text = text;
		}
	}
}
