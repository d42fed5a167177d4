// Stand-in for the civil layer's export internals: one named DGN mapping setup.
using System.Collections.Generic;

namespace Autodesk.Civil.AeccUiMgd
{
    public class DgnMappingSetup
    {
        public string Name { get; set; } = string.Empty;

        /// <summary>Drawing colour (book colour name) to DGN colour index text.</summary>
        public Dictionary<string, string> DwgToDgnColors { get; } = new Dictionary<string, string>();
    }
}
