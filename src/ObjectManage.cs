/*
 * Keeps at most one object per type, keyed by typeof(T).ToString(), in a lazily created registry
 * that is reached through GM. Entries are stored as BaseInter and are told of their addition
 * through OnAddGM; lookups cast them back to the requested type. Destroy tears down every
 * registered Unity object and drops the registry.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 物品管理器
/// </summary>
public class ObjectManage
{


    private Dictionary<string, BaseInter> gameDic;
    private static ObjectManage gm;

    /// <summary>
    /// The constructor is private, so instances come only from GM, and it sets gm itself.
    /// </summary>
    private ObjectManage()
    {
        gm = this;
        gameDic = new Dictionary<string, BaseInter>();
    }

    public static ObjectManage GM
    {
        get
        {
            if (null == gm)
            {
                gm = new ObjectManage();
            }
            return gm;
        }

        set
        {

        }
    }

    /// <summary>
    /// 获取存储的指定对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public T GetObject<T>() where T : class
    {
        // Returns null when the key is absent, its value is null, or the stored object is not a T.
        if (gameDic.ContainsKey(typeof(T).ToString())&&gameDic[typeof(T).ToString()] != null)
        {
            return gameDic[typeof(T).ToString()] as T;
        }
        return null;
    }

    /// <summary>
    /// 通过路径获得对象并存储到管理器中
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public T CreateNewGameObject<T>(GameObject go, string path) where T : class
    {
        if (path == "" || path == null)
        {
            return null;
        }
        T t = MellaZo.LoadResource.LoadResourceByPath<T>(path, go);
        if (t != null)
        {
            this.AddGameObject<T>(t);
            return t;
        }
        return t;
    }

    /// <summary>
    /// 添加对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    public void AddGameObject<T>(T obj)
    {
        // The key comes from the type argument T, not from obj's runtime type; adding the same T
        // again replaces the earlier entry.
        if (!gameDic.ContainsKey(typeof(T).ToString()))
        {
            gameDic.Add(typeof(T).ToString(), obj as BaseInter);
        }
        else
        {
            gameDic[typeof(T).ToString()] = obj as BaseInter;
        }
        // obj must be a BaseInter; otherwise null is stored and this call throws
        // NullReferenceException.
        gameDic[typeof(T).ToString()].OnAddGM();
    }

    /// <summary>
    /// 删除字典中为空的物体
    /// </summary>
    public void ClearNullObject()
    {
        // Keys are gathered first, because removing from a Dictionary while enumerating it throws.
        List<string> nullKeys = new List<string>();
        foreach (var item in gameDic)
        {
            if (item.Value == null)
            {
                nullKeys.Add(item.Key);
            }
        }
        foreach (var key in nullKeys)
        {
            gameDic.Remove(key);
        }
    }

    /// <summary>
    /// 删除对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    public void DelectObject<T>(T obj)
    {
        if (gameDic.ContainsKey(typeof(T).ToString()))
        {
            gameDic.Remove(typeof(T).ToString());
        }
    }

    public void Destroy()
    {
        foreach (var item in gameDic)
        {
            // Plain classes such as PlayerInfo give null here, and so does an object already
            // destroyed; both are skipped.
            if ((item.Value as Object) != null)
            {
                Object.Destroy(item.Value.GetGameObject());
            }
        }
        gameDic.Clear();
        // Clearing gm makes the next GM access build a new, empty manager.
        gm = null;
    }

}
