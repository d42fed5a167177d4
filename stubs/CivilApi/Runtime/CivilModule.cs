// Stand-in for the civil layer: its module start, registering the services it provides with the host.
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.Runtime
{
    internal static class CivilModule
    {
        /// <summary>The storm-water control service of the civil layer (ponds, underground storage).</summary>
        public const string StormWaterControlService = "AeccStormWaterControl130";

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Register()
        {
            SystemObjects.ServiceDictionary.Add(StormWaterControlService);
        }
    }
}
