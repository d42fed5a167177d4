namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>Use-profile option parameter of the overlay subassemblies; its values come from the subassembly parameter.</summary>
    public enum UseProfileOptions
    {

    }
}
