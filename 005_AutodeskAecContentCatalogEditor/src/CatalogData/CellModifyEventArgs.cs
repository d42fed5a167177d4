/*
 * Carries one cell edit as event data: the text before and after the change and the identifier of
 * the column definition whose cell changed.
 */
using System;

namespace Autodesk.Aec.Content.CatalogEditor.CatalogData
{
    public class CellModifyEventArgs : EventArgs
    {
        public CellModifyEventArgs(String oldValue, String newValue, String colDefID)
        {
            OldValue = oldValue;
            NewValue = newValue;
            ColumnDefID = colDefID;
        }

        public String OldValue { get; set; }

        public String NewValue { get; set; }

        public String ColumnDefID { get; set; }
    }
}
