using UnityEngine;

/// <summary>
/// ObjectManage 中存储的对象接口
/// </summary>
public interface BaseInter
{
	void Init();

	void OnAddGM();

	GameObject GetGameObject();
}
