// Stand-in for the civil layer's AEC database API: the name of a list item as shown (the stand-in has one language: its name).
namespace Autodesk.Aec.DatabaseServices
{
    public partial class ListItem
    {
        public string LocalizedName => Name;
    }
}
