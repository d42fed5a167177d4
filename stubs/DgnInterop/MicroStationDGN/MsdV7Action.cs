// Stand-in for the DGN program's COM interface: what to do with an old-format file on open.
namespace Bentley.Interop.MicroStationDGN
{
    public enum MsdV7Action
    {
        msdV7ActionAsk = 0,
        msdV7ActionReadOnly = 1,
        msdV7ActionUpgradeToV8 = 3,
    }
}
