// Stand-in for the civil layer: how a real-number subassembly parameter is read and shown (access, order, kind).
namespace Autodesk.Civil.Runtime
{
    public partial class ParamDouble
    {
        public ParamAccessType Access { get; set; } = ParamAccessType.Input;

        /// <summary>The place of the parameter in the list shown to the user.</summary>
        public int DisplayOrder { get; set; }

        public TypeInfoDouble TypeInfo { get; set; } = TypeInfoDouble.Distance;
    }
}
