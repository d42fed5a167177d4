// Stand-in for the presentation core's font weight: an OpenType weight (400 normal, 700 bold).
namespace System.Windows
{
    public struct FontWeight
    {
        private readonly int weight;

        internal FontWeight(int weight)
        {
            this.weight = weight;
        }

        public int ToOpenTypeWeight() => weight;
    }
}
