// Stand-in for the civil layer: how a text subassembly parameter is read and shown (access, order).
namespace Autodesk.Civil.Runtime
{
    public partial class ParamString
    {
        public ParamAccessType Access { get; set; } = ParamAccessType.Input;

        /// <summary>The place of the parameter in the list shown to the user.</summary>
        public int DisplayOrder { get; set; }
    }
}
