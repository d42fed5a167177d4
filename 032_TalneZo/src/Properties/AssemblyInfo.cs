using System.Runtime.CompilerServices;

// The export plug-in builds this program's arguments from DefinedStrings.
[assembly: InternalsVisibleTo("Autodesk.Civil.AeccExportToDwgDgn")]
