// Stand-in for the civil layer: the style collections of a drawing, by kind.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed partial class StylesRoot
    {
        public AlignmentStyleCollection AlignmentStyles { get; } = new AlignmentStyleCollection();

        public PointStyleCollection PointStyles { get; } = new PointStyleCollection();

        public MarkerStyleCollection MarkerStyles { get; } = new MarkerStyleCollection();

        public PipeStyleCollection PipeStyles { get; } = new PipeStyleCollection();

        public StructureStyleCollection StructureStyles { get; } = new StructureStyleCollection();

        public ProfileStyleCollection ProfileStyles { get; } = new ProfileStyleCollection();

        public SectionViewStyleCollection SectionViewStyles { get; } = new SectionViewStyleCollection();

        public SurfaceStyleCollection SurfaceStyles { get; } = new SurfaceStyleCollection();

        public CatchmentStyleCollection CatchmentStyles { get; } = new CatchmentStyleCollection();

        public FeatureLineStyleCollection FeatureLineStyles { get; } = new FeatureLineStyleCollection();

        public AlignmentDesignCheckSetCollection AlignmentDesignCheckSets { get; } = new AlignmentDesignCheckSetCollection();

        public PartsListCollection PartsListSet { get; } = new PartsListCollection();

        public LabelStylesRoot LabelStyles { get; } = new LabelStylesRoot();

        public LabelSetStylesRoot LabelSetStyles { get; } = new LabelSetStylesRoot();
    }
}
