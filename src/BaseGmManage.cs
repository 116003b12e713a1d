/*
 * Base component that passes object registration, lookup and removal to the shared ObjectManage.GM
 * registry, and shows or hides by toggling its own GameObject's active state.
 */
using UnityEngine;

public class BaseGmManage:MonoBehaviour,BaseInter
{
	public virtual void Init()
	{

	}

	public virtual void OnAddGM()
	{

	}

	public GameObject GetGameObject()
	{
		return gameObject;
	}

	public virtual void OnDestroy()
	{
		// On destruction, asks the shared registry to clear entries for objects that have been
		// destroyed.
		ObjectManage.GM.ClearNullObject ();
	}

	public T GetObject<T>() where T : class
	{
		return ObjectManage.GM.GetObject<T> ();
	}

	public virtual void HideView()
	{
		gameObject.SetActive(false);
	}

	public virtual void ShowView()
	{
		gameObject.SetActive(true);
	}

	public void AddObject<T>(T ob)
	{
		ObjectManage.GM.AddGameObject<T> (ob);
	}

	public void RemoveObject<T>(T ob)
	{
		ObjectManage.GM.DelectObject <T>(ob);
	}

	public bool IsActive()
	{
		return gameObject.activeSelf;
	}

	public virtual void RefreshView()
	{

	}

	public void SetActive(bool bo)
	{
		gameObject.SetActive(bo);
	}

}
