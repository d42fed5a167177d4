// Stand-in for the civil layer: the label style collections of parcels and of gravity and pressure networks.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed partial class LabelStylesRoot
    {
        public ParcelLabelStylesRoot ParcelLabelStyles { get; } = new ParcelLabelStylesRoot();

        public PipeLabelStylesRoot PipeLabelStyles { get; } = new PipeLabelStylesRoot();

        public StructureLabelStylesRoot StructureLabelStyles { get; } = new StructureLabelStylesRoot();

        public PressurePipeLabelStylesRoot PressurePipeLabelStyles { get; } = new PressurePipeLabelStylesRoot();

        public PressureFittingLabelStylesRoot PressureFittingLabelStyles { get; } = new PressureFittingLabelStylesRoot();

        public PressureAppurtenanceLabelStylesRoot PressureAppurtenanceLabelStyles { get; } = new PressureAppurtenanceLabelStylesRoot();

        public PressurePipeLabelStylesRoot GetPressurePipeLabelStyles() => PressurePipeLabelStyles;

        public PressureFittingLabelStylesRoot GetPressureFittingLabelStyles() => PressureFittingLabelStyles;

        public PressureAppurtenanceLabelStylesRoot GetPressureAppurtenanceLabelStyles() => PressureAppurtenanceLabelStyles;
    }
}
