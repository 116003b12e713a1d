using UnityEngine;

namespace MellaZo
{
    /// <summary>
    /// Resources.Load 加载资源管理器
    /// </summary>
    public class LoadResource : MonoBehaviour
    {
        /// <summary>
        /// 根据类型加载资源
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T LoadResourceByPath<T>(string path, GameObject parent = null) where T : class
        {
            if (path == "" || path == null)
            {
                return null;
            }
            // typeof(T) converts to the full type name with its namespace, so path "UI" for
            // MellaZo.Panel loads "UI/MellaZo.Panel".
            path = path + "/" + typeof(T);
            GameObject prefab = Resources.Load<GameObject>(path);
            if (prefab == null)
            {
                return null;
            }
            GameObject instance = GameObject.Instantiate(prefab);
            if (parent != null)
            {
                instance.transform.SetParent(parent.transform, false);
            }
            // The copy is returned inactive, with Init already run when the component is a
            // BaseInter; callers must activate it themselves.
            instance.SetActive(false);
            T find = instance.GetComponent<T>();
            if (find is BaseInter)
            {
                (find as BaseInter).Init();
            }
            return find;
        }
    }
}
