using System;

namespace Express
{
    internal partial class TR55
    {
        /// <summary>Prints the TR-55 Tc worksheet.</summary>
        private void PRINTBUT_Click(object eventSender, EventArgs eventArgs)
        {
            // EndDoc ends the job on MainMenu.Printer, so it has to come after the worksheet has
            // been printed.
            PRINTTR55.TR55PRINT();
            MainMenu.Printer.EndDoc();
        }
    }
}
