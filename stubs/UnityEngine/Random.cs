// Stand-in for Unity's Random (Unity can't run here): random numbers from System.Random.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        // max is exclusive.
        public static int Range(int min, int max)
        {
            return max > min ? random.Next(min, max) : min;
        }

        // max is inclusive.
        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }
}
