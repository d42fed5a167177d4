// Stand-in for Telerik's flow documents: which parts of a table style are applied.
using System;

namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    [Flags]
    public enum TableLooks
    {
        None = 0,
        FirstRow = 32,
        LastRow = 64,
        FirstColumn = 128,
        LastColumn = 256,
        BandedRows = 512,
        BandedColumns = 1024
    }
}
