/*
 * Classifies a subassembly by its geometry generator. A rehab type is recognized only when the
 * lowercased assembly file name is c3dstocksubassemblies.dll and the macro or class name matches
 * one of six Overlay names; any other combination gives NotRehab. The constructor computes the
 * type once, and Type and IsRehab expose it.
 */
using System.IO;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.BrileTra.ViewModel
{
	public class SubAssemblyType
	{
		private string _macroOrClassName;
		private string _projectOrAssemblyName;
		private string _dotNetFileName;
		private SubAssemblyTypeEnum _type;

		public SubAssemblyType(Subassembly subassembly)
		{
			_macroOrClassName = subassembly.GeometryGenerator.MacroOrClassName;
			_projectOrAssemblyName = subassembly.GeometryGenerator.ProjectOrAssemblyName;
			// Path.GetFileName drops any directory, and ToLower makes the file-name comparison
			// case-insensitive.
			_dotNetFileName = Path.GetFileName(_projectOrAssemblyName).ToLower();
			CalculateType();
		}

		public SubAssemblyTypeEnum Type
		{
			get { return _type; }
		}

		public bool IsRehab
		{
			get { return _type != SubAssemblyTypeEnum.NotRehab; }
		}

		private void CalculateType()
		{
			// First checks need to make sure it is one of the rehab reports assemblies
			_type = SubAssemblyTypeEnum.NotRehab;
			if (!string.IsNullOrEmpty(_dotNetFileName) &&
				((_dotNetFileName == "c3dstocksubassemblies.dll") &&
				!string.IsNullOrEmpty(_macroOrClassName)))
			{
				// Names are compared exactly and with case, so an unlisted or differently cased
				// name keeps the NotRehab value set above.
				switch (_macroOrClassName)
				{
					case "Subassembly.Overlay_Level_1Lane_1Side":
						_type = SubAssemblyTypeEnum.RehabLevel;
						break;
					case "Subassembly.Overlay_Mill_Level_1Lane_1Side":
						_type = SubAssemblyTypeEnum.RehabLevelAndMill;
						break;
					case "Subassembly.Overlay_Mill_1Lane_1Side":
						_type = SubAssemblyTypeEnum.RehabMill;
						break;
					case "Subassembly.Overlay_Mill_Crown":
						_type = SubAssemblyTypeEnum.RehabMillCrown;
						break;
                    case "Subassembly.Overlay_Mill_Level_Crown":
                        _type = SubAssemblyTypeEnum.RehabLevelAndMillCrown;
                        break;
					case "Subassembly.Overlay_Level_Crown":
                        _type = SubAssemblyTypeEnum.RehabLevelCrown;
						break;
				}
			}
		}
	}
}
