/*
 * Holds two Span values together with a float weight and a flag. The three-argument constructor
 * converts its int weight to float when storing it.
 */
namespace App.Setup
{
    public struct RangePair
    {
        public Span From;
        public Span To;
        public float Weight;
        public bool HasWeight;

        public RangePair(Span from, Span to, int weight)
        {
            From = from;
            To = to;
            Weight = weight;
            HasWeight = false;
        }

        public RangePair(Span from, Span to)
        {
            From = from;
            To = to;
            Weight = 0f;
            HasWeight = true;
        }
    }
}
