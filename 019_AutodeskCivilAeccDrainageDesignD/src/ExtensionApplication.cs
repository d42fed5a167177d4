/*
 * Forwards AutoCAD's extension load and unload calls to the drainage design runtime's Initialize
 * and Terminate.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.AeccDrainageDesignDynamo
{
    public class ExtensionApplication : IExtensionApplication
    {
        public void Initialize()
        {
            AeccDrainageDesignDynamoRuntime.Initialize();
        }

        public void Terminate()
        {
            // Does nothing unless Initialize ran first, because the runtime checks its initialized
            // flag.
            AeccDrainageDesignDynamoRuntime.Terminate();
        }
    }
}
