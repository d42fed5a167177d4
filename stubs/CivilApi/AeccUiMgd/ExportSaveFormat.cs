// Stand-in for the civil layer's export internals: the drawing versions an export can save as.
namespace Autodesk.Civil.AeccUiMgd
{
    public enum ExportSaveFormat
    {
        ACAD2000_MS2 = 0,
        ACAD2000 = 1,
        ACAD2004 = 2,
        ACAD2007 = 3,
        ACAD2010 = 4,
        ACAD2013 = 5,
        R27 = ACAD2013,
        ACAD2018 = 6,
        AutomaticFormatConversion = 7,
    }
}
