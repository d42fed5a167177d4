namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class DummyShape : Shape
    {
        // Dummy stand in for breaking changes on 11.217
        // A breaking change means Assemblies that want to use this version of ECs, but whose subassemblies
        // Only have a built to ACS version that supports this feature, wont work. Assembly will have no version number, and work only with a 
        // Matching Built ECS version
        // By adding a dummy shape, we cause the verison number in assembly to go from X.X.X.0 to X.X.X.1, which is considered a "broken" version number
    }
}
