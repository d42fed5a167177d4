using System;
using System.Collections.Generic;
using System.IO;

namespace c3d_switchtable
{
	/// <summary>
	/// message table of the switch table dialogs; read from c3d_switchtable.msg in the support folder,
	/// one message a line: id, a tab, the text
	/// </summary>
	public class CxMsg
	{
		public List<MsgRec> MsgSwTbl = new List<MsgRec>();

		/// <summary>
		/// Loads the table and returns its size; a missing or unreadable file leaves it empty.
		/// </summary>
		public int Init()
		{
			MsgSwTbl.Clear();
			string file = ArxSupport.getARXSupportDir(22) + "c3d_switchtable.msg";
			try
			{
				foreach (string line in File.ReadAllLines(file))
				{
					int tab = line.IndexOf('\t');
					int id;
					if (tab > 0 && int.TryParse(line.Substring(0, tab).Trim(), out id))
					{
						MsgRec rec;
						rec.ID = id;
						rec.Value = line.Substring(tab + 1);
						MsgSwTbl.Add(rec);
					}
				}
			}
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }
			return MsgSwTbl.Count;
		}

		/// <summary>
		/// Text of a message; an id not in the table gives the id as text.
		/// </summary>
		public string Get(int id)
		{
			foreach (MsgRec rec in MsgSwTbl)
			{
				if (rec.ID == id) return rec.Value;
			}
			return id.ToString();
		}
	}
}
