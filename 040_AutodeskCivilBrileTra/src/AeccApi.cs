// The current drawing, database and editor come from part 057's AcApi, which holds the members used here.
global using AeccApi = Autodesk.Civil.AeccExportToDwgDgn.AcApi;
