// The chart part of the spreadsheet drawings, not the DrawingML animation element of the same name.
global using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;
