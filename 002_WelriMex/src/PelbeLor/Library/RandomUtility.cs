namespace PelbeLor.Library
{
    public static class RandomUtility
    {
        /// <summary>
        /// A whole number from min up to, not including, max.
        /// </summary>
        public static int GenerateRange(int min, int max)
        {
            return UnityEngine.Random.Range(min, max);
        }
    }
}
