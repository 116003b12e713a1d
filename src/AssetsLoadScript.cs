using MellaZo;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads XML data tables out of asset bundles one per frame; each entry is bundle name, text asset
/// name, table name.
/// </summary>
public class AssetsLoadScript : MonoBehaviour
{
    private List<string[]> DataConfig;

    /// <summary>
    /// True while a run is loading; callers wait for it to clear before reading the tables.
    /// </summary>
    public bool isLoad { get; private set; }

    /// <summary>
    /// Shared tables; every one of them comes from the "data" bundle.
    /// </summary>
    public void StartLoadConfig()
    {
        DataConfig = new List<string[]>();
        DataConfig.Add(new string[3]
        {
            "data",
            "Item",
            "Item"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "Item",
            "Company"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "Default",
            "DefaultCom"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "Default",
            "Stocktech"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "RndEvent",
            "Event"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "RndEvent",
            "Msg"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "Default",
            "DefaultValue"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "House",
            "House"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "Auction",
            "Auction"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "Auction",
            "Manager"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "Auction",
            "Skill"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "Unlock",
            "Unlock"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "Unlock",
            "FirstUse"
        });
        DataConfig.Add(new string[3]
        {
            "data",
            "Achieve",
            "Achieve"
        });
        StartCoroutine(LoadAsset());
    }

    /// <summary>
    /// Difficulty tables come from a bundle named "data-" plus the lower-cased mode name; the
    /// entries are appended to any list already built.
    /// </summary>
    public void StartLoadDiffeicultyData(SaveDataPacket.DifficultyMode difficulty)
    {
        if (DataConfig == null)
        {
            DataConfig = new List<string[]>();
        }
        DataConfig.Add(new string[3]
        {
            "data-" + difficulty.ToString().ToLower(),
            "Tech",
            "Tech"
        });
        DataConfig.Add(new string[3]
        {
            "data-" + difficulty.ToString().ToLower(),
            "Robot",
            "RobotTech"
        });
        DataConfig.Add(new string[3]
        {
            "data-" + difficulty.ToString().ToLower(),
            "Robot",
            "Competition"
        });
        DataConfig.Add(new string[3]
        {
            "data-" + difficulty.ToString().ToLower(),
            "Robot",
            "Gift"
        });
        DataConfig.Add(new string[3]
        {
            "data-" + difficulty.ToString().ToLower(),
            "Hospital",
            "Hosevent"
        });
        DataConfig.Add(new string[3]
        {
            "data-" + difficulty.ToString().ToLower(),
            "Hospital",
            "Hosfee"
        });
        DataConfig.Add(new string[3]
        {
            "data-" + difficulty.ToString().ToLower(),
            "Hospital",
            "Hosstatus"
        });
        DataConfig.Add(new string[3]
        {
            "data-" + difficulty.ToString().ToLower(),
            "Hospital",
            "Hostech"
        });
        StartCoroutine(LoadAsset());
    }

    private IEnumerator LoadAsset()
    {
        // One run at a time: a call made while a run goes on only appends its entries, which the
        // loop picks up because Count is read on every pass. The run then empties the list and
        // clears isLoad, so a later call, such as one for another difficulty, loads its own.
        if (!isLoad)
        {
            isLoad = true;
            for (int i = 0; i < DataConfig.Count; i++)
            {
                // Yielding before each table spreads the loading over frames rather than stalling
                // a single frame.
                yield return 0;
                LoadDataConfig(DataConfig[i][0], DataConfig[i][1], DataConfig[i][2]);
            }
            DataConfig.Clear();
            isLoad = false;
            Resources.UnloadUnusedAssets();
            GC.Collect(0, GCCollectionMode.Optimized);
        }
    }

    private void LoadDataConfig(string abFileName, string configFileName, string ConfigName)
    {
        Debug.Log("开始加载ab " + ConfigName);
        // The bundle loaded under configFileName is registered under ConfigName; the two names
        // differ, as with Item/Company. The byte overload replaces a table already cached under
        // that name, so another difficulty's tables take the place of the earlier ones.
        MellaZo.XmlLoad.Load(System.Text.Encoding.UTF8.GetBytes(MellaZo.ABLoad.LoadAssetBundles(GlobalData.AssetPath() + abFileName, true).LoadAsset<TextAsset>(configFileName).text), ConfigName);
        Debug.Log("加载ab成功 " + ConfigName);
    }
}
