// Stand-in for the civil layer: a design rule of a pipe or structure rule set, with its real-number and whole-number parameters.
using Autodesk.Civil.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
    public class NetworkRule : Autodesk.AutoCAD.DatabaseServices.DBObject
    {
        public NetworkRule() { }

        public string Name { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public ParamDoubleCollection ParamsDouble { get; } = new ParamDoubleCollection();

        public ParamLongCollection ParamsLong { get; } = new ParamLongCollection();
    }
}
