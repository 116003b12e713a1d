/*
 * Loads asset bundles from file paths and, when isKeep is set, stores each bundle by path so later
 * calls for that path return it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MellaZo
{
    /// <summary>
    /// AssetBundle 加载管理器
    /// </summary>
    public static class ABLoad
    {
        // 同一个包不能重复加载，加载过的包保存起来
        static Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

        public static AssetBundle LoadAssetBundles(string path, bool isKeep)
        {
            AssetBundle ab;
            // A stored null, or a bundle that has since been unloaded and destroyed, counts as
            // absent and is loaded again.
            if (bundles.TryGetValue(path, out ab) && ab != null) return ab;
            ab = AssetBundle.LoadFromFile(path);
            if (isKeep) bundles[path] = ab;
            return ab;
        }
    }
}
