namespace c3d_switchtable
{
	/// <summary>
	/// stores message strings along with their ids
	/// </summary>
	public struct MsgRec
	{
		public int ID;
		public string Value;
	}
}
