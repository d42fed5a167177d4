// Stand-in for the civil layer: the style collections of parcels, sample lines, corridors, assemblies, code sets, rule sets and pressure networks.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed partial class StylesRoot
    {
        public ParcelStyleCollection ParcelStyles { get; } = new ParcelStyleCollection();

        public SampleLineStyleCollection SampleLineStyles { get; } = new SampleLineStyleCollection();

        public CorridorStyleCollection CorridorStyles { get; } = new CorridorStyleCollection();

        public AssemblyStyleCollection AssemblyStyles { get; } = new AssemblyStyleCollection();

        public CodeSetStyleCollection CodeSetStyles { get; } = new CodeSetStyleCollection();

        public PipeRuleSetStyleCollection PipeRuleSetStyles { get; } = new PipeRuleSetStyleCollection();

        public StructureRuleSetStyleCollection StructureRuleSetStyles { get; } = new StructureRuleSetStyleCollection();

        public PressurePipeStyleCollection PressurePipeStyles { get; } = new PressurePipeStyleCollection();

        public PressureFittingStyleCollection PressureFittingStyles { get; } = new PressureFittingStyleCollection();

        public PressureAppurtenanceStyleCollection PressureAppurtenanceStyles { get; } = new PressureAppurtenanceStyleCollection();

        public PressurePartListCollection PressurePartLists { get; } = new PressurePartListCollection();

        public PressurePipeStyleCollection GetPressurePipeStyles() => PressurePipeStyles;

        public PressureFittingStyleCollection GetPressureFittingStyles() => PressureFittingStyles;

        public PressureAppurtenanceStyleCollection GetPressureAppurtenanceStyles() => PressureAppurtenanceStyles;

        public PressurePartListCollection GetPressurePartLists() => PressurePartLists;
    }
}
