// Stand-in for the DGN program's COM interface: the queue of commands and key-ins.
using System.Collections.Generic;

namespace Bentley.Interop.MicroStationDGN
{
    public class CadInputQueue
    {
        public List<string> Sent { get; } = new List<string>();

        public void SendCommand(string Command)
        {
            Sent.Add(Command);
        }

        public void SendKeyin(string Keyin)
        {
            Sent.Add(Keyin);
        }
    }
}
