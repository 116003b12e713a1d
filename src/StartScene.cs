using MellaZo;
using SaveDataPacket;
using System.Collections;
using UnityEngine;

/// <summary>
/// The title screen: a new game at the difficulty chosen, or continue from SaveFile.sav when it
/// exists. The difficulty in play is kept in PlayerPrefs under Unit.difficultKey for the next
/// start.
/// </summary>
public class StartScene : BaseGmManage
{
    public override void Init()
    {
        base.Init();
        transform.Find("Easy").GetComponent<ButtonExtend>().onClick_AddListener(() => Play(DifficultyMode.Easy, null));
        transform.Find("Normal").GetComponent<ButtonExtend>().onClick_AddListener(() => Play(DifficultyMode.Normal, null));
        transform.Find("Hard").GetComponent<ButtonExtend>().onClick_AddListener(() => Play(DifficultyMode.Hard, null));
        string path = GlobalData.SavePath() + "/SaveFile.sav";
        ButtonExtend btnContinue = transform.Find("Continue").GetComponent<ButtonExtend>();
        btnContinue.interactable = RWLocalFile.IsHaveFile(path);
        btnContinue.onClick_AddListener(() =>
        {
            string save = RWLocalFile.ReadFileToString(path);
            // The save names its difficulty; a bad save keeps the last one and takes loadSave's
            // own restore path.
            DifficultyMode mode = Unit.nowDifficulty;
            try
            {
                mode = ProtobufSerializer.DeSerialize(PlayerData.Parser, save).Nowdiff;
            }
            catch (System.Exception)
            {
            }
            Play(mode, save);
        });
    }

    /// <summary>
    /// Loads the tables of the difficulty, then starts a new game, or the save when one is given.
    /// </summary>
    private void Play(DifficultyMode mode, string save)
    {
        Unit.nowDifficulty = mode;
        PlayerPrefs.SetInt(Unit.difficultKey, (int)mode);
        HideView();
        // Run on GameCenter, since this object is hidden now.
        GameCenter.Single.StartCoroutine(LoadAndStart(save));
    }

    private IEnumerator LoadAndStart(string save)
    {
        AssetsLoadScript assets = GameCenter.Single.GetComponent<AssetsLoadScript>();
        GameCenter.Single.LoadDifficultConfig();
        while (assets.isLoad)
        {
            yield return 0;
        }
        if (save == null)
        {
            GameCenter.Single.StartGame();
        }
        else
        {
            GameCenter.Single.loadSave(save);
        }
    }
}
