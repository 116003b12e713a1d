using System.Collections;
using UnityEngine;

/// <summary>
/// The Init scene's start: loads the shared tables and those of the kept difficulty, adds what
/// reads the tables when it is made (AchievesManage, Guide), then shows the start screen.
/// </summary>
public class GameStart : MonoBehaviour
{
    private IEnumerator Start()
    {
        AssetsLoadScript assets = GameCenter.Single.GetComponent<AssetsLoadScript>();
        // The difficulty last chosen is the one of the save that may be continued.
        Unit.nowDifficulty = (SaveDataPacket.DifficultyMode)PlayerPrefs.GetInt(Unit.difficultKey);
        assets.StartLoadConfig();
        GameCenter.Single.LoadDifficultConfig();
        while (assets.isLoad)
        {
            yield return 0;
        }
        gameObject.AddComponent<AchievesManage>();
        MellaZo.LoadResource.LoadResourceByPath<Guide>("Prefab/UI", GameCenter.Single.gameObject);
        GameCenter.Single.ShowStart();
    }
}
