// Stand-in for the presentation core's named font weights.
namespace System.Windows
{
    public static class FontWeights
    {
        public static FontWeight Normal => new FontWeight(400);

        public static FontWeight Bold => new FontWeight(700);
    }
}
