// Stand-in for the civil layer's COM interop: the profile creation settings (sight-distance heights).

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccSettingsProfileCreation
    {
        public AeccSettingsProfileCreation(bool metric)
        {
            // Design defaults: 1.08 m / 3.5 ft eye, 0.6 m / 2 ft object, 0.6 m / 2 ft headlight, 1 degree beam.
            double f = metric ? 1.0 : 1.0 / 0.3048;
            StoppingEyeHeight = new AeccProperty<double>(metric ? 1.08 : 3.5);
            StoppingObjectHeight = new AeccProperty<double>(metric ? 0.6 : 2.0);
            PassingEyeHeight = new AeccProperty<double>(metric ? 1.08 : 3.5);
            PassingObjectHeight = new AeccProperty<double>(metric ? 1.08 : 3.5);
            HeadlightHeight = new AeccProperty<double>(metric ? 0.6 : 2.0);
            HeadlightAngle = new AeccProperty<double>(System.Math.PI / 180.0);
        }

        public AeccProperty<double> StoppingEyeHeight { get; }
        public AeccProperty<double> StoppingObjectHeight { get; }
        public AeccProperty<double> PassingEyeHeight { get; }
        public AeccProperty<double> PassingObjectHeight { get; }
        public AeccProperty<double> HeadlightHeight { get; }
        public AeccProperty<double> HeadlightAngle { get; }
    }
}
