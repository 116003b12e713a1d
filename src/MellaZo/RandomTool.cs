namespace MellaZo
{
    /// <summary>
    /// 随机数工具
    /// </summary>
    public static class RandomTool
    {
        /// <summary>
        /// [min, max) 之间的整数
        /// </summary>
        public static int GetRandom(int min, int max)
        {
            return UnityEngine.Random.Range(min, max);
        }

        public static float GetRandom(float min, float max)
        {
            return UnityEngine.Random.Range(min, max);
        }

        /// <summary>
        /// 万分之 chance 的几率返回 true
        /// </summary>
        public static bool GetRandom(int chance)
        {
            return UnityEngine.Random.Range(0, 10000) < chance;
        }
    }
}
