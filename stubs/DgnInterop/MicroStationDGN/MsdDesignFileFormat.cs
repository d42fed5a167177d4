// Stand-in for the DGN program's COM interface: the design file formats SaveAs writes.
namespace Bentley.Interop.MicroStationDGN
{
    public enum MsdDesignFileFormat
    {
        msdDesignFileFormatCurrent = 0,
        msdDesignFileFormatV7 = 1,
        msdDesignFileFormatV8 = 2,
    }
}
