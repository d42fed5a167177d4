/*
 * Maps item names to numeric keys: built-in names get fixed keys and any other name gets the next
 * number above 300.
 */
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
	public static class EnumKeyManager
	{
		internal const long c_BaseNum = 300;

		private static long _key = 0;
		private static Dictionary<string, long> _dic = null;

		static EnumKeyManager()
		{
			_key = 0;
			_dic = new Dictionary<string, long>();
			_dic.Add("None", -1);
			_dic.Add("Right", 0);
			_dic.Add("Left", 1);
			_dic.Add(Resources.EnumItem_Yes, 10);
			_dic.Add(Resources.EnumItem_No, 11);
			int num = 0;
			foreach (var segType in CrossSegmentTypeExtension.GetAvailableSegmentTypes(CrossSegmentType.None))
			{
				// Segment types get keys 20, 21, 22 and so on, in the order the extension lists
				// them.
				_dic.Add(segType.ToString(), 20 + num++);
			}
			_dic.Add(Resources.EnumItem_Supported, 30);
			_dic.Add(Resources.EnumItem_Unsupported, 31);			
			_dic.Add(Resources.EnumItem_TowardsCrown, 40);
			_dic.Add(Resources.EnumItem_AwayFromCrown, 41);
		}

		/// <summary>
		/// Only restarts the counter; the fixed name table stays as it is.
		/// </summary>
		public static void ResetKeys()
		{
			_key = 0;
		}

		public static long GetItemKey(string name)
		{
			if (_dic.ContainsKey(name))
			{
				return _dic[name];
			}
			else
			{
				// Unknown names are not recorded, so each call returns a new key: after a reset,
				// the first one is 301 and the next is 302.
				return AddAKey();
			}
		}

		private static long AddAKey()
		{
			_key++;
			return c_BaseNum + _key;
		}
	}
}
