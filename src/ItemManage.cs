using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of list rows cloned from a template row. The template itself is hidden and only serves as
/// the source of clones; rows hidden by HideAll are reused before new clones are made.
/// </summary>
public class ItemManage<T> where T : BaseGmManage
{
    public T prefabItem;
    /// <summary>
    /// Every clone made so far, shown or hidden; the template is not in it.
    /// </summary>
    public List<T> itemList;

    public ItemManage(T prefab)
    {
        prefabItem = prefab;
        itemList = new List<T>();
        prefabItem.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns the first hidden row, shown again as it was left. Otherwise clones the template
    /// as the last child of its parent and runs Init on the clone, once, before showing it.
    /// </summary>
    public T Instantiate()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            if (!itemList[i].IsActive())
            {
                itemList[i].SetActive(true);
                return itemList[i];
            }
        }
        T item = Object.Instantiate(prefabItem.gameObject).GetComponent<T>();
        item.transform.SetParent(prefabItem.transform.parent, false);
        item.Init();
        item.SetActive(true);
        itemList.Add(item);
        return item;
    }

    /// <summary>
    /// Hides every row and keeps it for reuse.
    /// </summary>
    public void HideAll()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].SetActive(false);
        }
    }
}

/// <summary>
/// The same pool for a template that is a plain GameObject; rows are handed out as one of their
/// components.
/// </summary>
public class ItemManage
{
    public GameObject prefabItem;
    private List<GameObject> itemList;

    public ItemManage(GameObject prefab)
    {
        prefabItem = prefab;
        itemList = new List<GameObject>();
        prefabItem.SetActive(false);
    }

    public T Instantiate<T>() where T : Component
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            if (!itemList[i].activeSelf)
            {
                itemList[i].SetActive(true);
                return itemList[i].GetComponent<T>();
            }
        }
        GameObject go = Object.Instantiate(prefabItem);
        go.transform.SetParent(prefabItem.transform.parent, false);
        go.SetActive(true);
        itemList.Add(go);
        return go.GetComponent<T>();
    }

    public void HideAll()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].SetActive(false);
        }
    }

    /// <summary>
    /// Destroys every clone; the template stays.
    /// </summary>
    public void ClearAll()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            Object.Destroy(itemList[i]);
        }
        itemList.Clear();
    }
}
