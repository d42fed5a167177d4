using System.Text;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// A corridor assembly. Only its code set style and offset baseline names are stored; its
	/// subassemblies and their hook groups are rebuilt after reading from the drawing's subassemblies.
	/// </summary>
	public class CivAssembly : CivItem
	{
		public override CivItemType ItemType => CivItemType.Assembly;

		public override string FullName => string.Format(Localizer.Get("RefNameFullCivilAssembly"), Head.Name);

		public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilAssembly"), Head.Name);

		public string CodeSetStyleName { get; set; }

		public IList<string> OffsetBaselineNames => _offsetBaselineNames;

		/// <summary>The subassemblies that belong to this assembly (rebuilt data).</summary>
		public IList<CivSubassembly> Subassemblies => _subassemblies;

		/// <summary>One group for each subassembly hooked to no other, holding it and all hooked to it (rebuilt data).</summary>
		public IList<CivSubassemblyGroup> SubassemblyGroups => _subassemblyGroups;

		private readonly List<string> _offsetBaselineNames = new List<string>();
		private readonly List<CivSubassembly> _subassemblies = new List<CivSubassembly>();
		private readonly List<CivSubassemblyGroup> _subassemblyGroups = new List<CivSubassemblyGroup>();

		public CivAssembly()
		{
			CodeSetStyleName = null;
		}

		public override void Clear(bool initialize)
		{
			_offsetBaselineNames.Clear();
			ClearReconstructedData(initialize);
			base.Clear(initialize);

			if (initialize)
			{
				CodeSetStyleName = null;
			}
		}

		public override void ClearReconstructedData(bool initialize)
		{
			foreach (var group in _subassemblyGroups)
			{
				group.Clear();
			}

			_subassemblyGroups.Clear();
			_subassemblies.Clear();
			base.ClearReconstructedData(initialize);
		}

		/// <summary>Groups the subassemblies by the subassembly each chain of hooks starts from.</summary>
		public void ReconstructSubassemblyGroups()
		{
			_subassemblyGroups.Clear();
			foreach (var subassembly in _subassemblies)
			{
				if (subassembly.SubassemblyHookTo == null)
				{
					_subassemblyGroups.Add(new CivSubassemblyGroup(subassembly));
				}
			}
		}

		public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
		{
			base.Read(br, parameters, parent);

			CodeSetStyleName = IoHelper.ReadString(br);
			IoHelper.Read(br, _offsetBaselineNames);
		}

		public override void Write(BinaryWriter bw)
		{
			base.Write(bw);

			IoHelper.Write(bw, CodeSetStyleName);
			IoHelper.Write(bw, _offsetBaselineNames);
		}

		public override string AsText()
		{
			var sb = new StringBuilder();
			sb.Append(base.AsText() + "\n--- Item Data ---\n");
			sb.AppendFormat("CodeSetStyleName      : {0}\n", CodeSetStyleName);
			sb.AppendFormat("# Offset Baselines    : {0}\n", _offsetBaselineNames.Count);
			foreach (var name in _offsetBaselineNames)
			{
				sb.AppendFormat("  {0}\n", name);
			}

			sb.AppendFormat("# Subassemblies       : {0}\n", _subassemblies.Count);
			sb.AppendFormat("# Subassembly Groups  : {0}\n", _subassemblyGroups.Count);
			return sb.ToString();
		}
	}
}
