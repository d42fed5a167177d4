// Stand-in for the ComponentOne FlexGrid library: editing settings of the classic grid.
namespace C1.Win.C1FlexGrid.Classic
{
    public enum EditableSettings
    {
        flexEDNone = 0, flexNotEditable = flexEDNone, flexEDKbd = 1, flexEDKbdMouse = 2, Yes = flexEDKbdMouse
    }
}
