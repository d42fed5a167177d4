namespace Autodesk.Civil.AeccExportToDwgDgn.Source
{
	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.ApplicationServices;
	using Autodesk.AutoCAD.DatabaseServices;
	using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;
	using Autodesk.AutoCAD.Geometry;
	using Autodesk.Civil.AeccUiMgd;
	/// <summary>
	/// Plain data record describing one layout to export; every field is public and set only
	/// through the constructor.
	/// </summary>
	class ExportOneLayoutInfo
	{
		public string _originalFileName;
		public bool _isModelSpace;
		public bool _isExportedToDgn;  // if model spac has been exported to dgn, here need export its layouts by acet 
		public string _destDwgFile; // Model space Exported dwg file first time. It's for handing gis layout, as we need import dwg into the export.dwg.
		public string _handlingDocFileName; // By default it's equal to the original dwg file.
		public string _layoutName; // for viewport related layout info, will add all linked layouts to the list.

		/// <summary>
		/// Target file format for the saved copy of this layout.
		/// </summary>
		public ExportSaveFormat _savedDwgFormat;
		
		public ExportOneLayoutInfo(string originalFileName, bool isModelSpace, bool isExportedToDgn, string destDwgFile,
			string handlingDocFileName, string layoutName, ExportSaveFormat savedDwgFormat)
		{
			_originalFileName = originalFileName;
			_isModelSpace = isModelSpace;
			_isExportedToDgn = isExportedToDgn;
			_destDwgFile = destDwgFile;
			_handlingDocFileName = handlingDocFileName;
			_savedDwgFormat = savedDwgFormat;
			_layoutName = layoutName;
		}
	}
}
