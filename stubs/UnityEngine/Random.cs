// Stand-in for the game engine's UnityEngine.Random: random numbers.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }
}
