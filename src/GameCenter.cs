/*
 * Runs the main game session as a singleton that survives scene loads. It loads the UI panels,
 * creates or restores the player, and drives game time through a Tick that runs two loops.
 * OnLogicAction counts frames in frameTick and advances production. OnDayAccout turns every Frame
 * frames into one nowTick and moves to the next day once nowTick reaches AdayTime. StopGame and
 * PlayGame share a lock flag, so a deliberate pause survives a focus change. The class also caches
 * icon sprites by resource path and ends a session by tearing everything down and reloading the
 * Init scene.
 */
using MellaZo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class GameCenter : BaseGmManage
{
    public GameObject loading;

    /// <summary>
    /// Set in Awake to the newest instance; other code reaches the running session through it.
    /// </summary>
    public static GameCenter Single;

    private Tick gameTick;

    private TimeAction OnDayAction;

    private TimeAction logicFrame;

    private PlayerInfo player;

    public CommpanyList commpanyList;

    public HomeFrame homeFrame;

    public IndustryInfo industryInfo;

    public InvestPanel investPanel;

    public BarPanel barPanel;

    public HospitalPanel hospital;

    public AchievePanel achievePanel;

    public GameObject loadingView;

    /// <summary>
    /// Both this and fuliDays drop by one in GOToNextDay, once per game day.
    /// </summary>
    public int fubaoDays;

    public int fuliDays;

    private MessagePanel messagepanel;

    private StartAnimationPanel paperPanel;

    /// <summary>
    /// Ticks per game day; write it through AdayTime so timeRate is recomputed with it.
    /// </summary>
    private int adayTime;

    public const int Frame = 30;

    /// <summary>
    /// Whole ticks elapsed in the current day, advanced by OnDayAccout and reset to 0 when a new
    /// day starts.
    /// </summary>
    public int nowTick;

    /// <summary>
    /// Share of a day per logic frame, 1 / AdayTime / Frame, so Frame frames make one tick's share.
    /// </summary>
    private float timeRate;

    private float leaveTime;

    /// <summary>
    /// Set by StopGame(true); while it is set, only PlayGame(true) resumes the tick.
    /// </summary>
    private bool isStoplock;

    /// <summary>
    /// Logic frames counted since the last conversion; OnDayAccout takes them out Frame at a time.
    /// </summary>
    public int frameTick;

    /// <summary>
    /// Keeps Escape from opening a second quit prompt while one is already shown.
    /// </summary>
    private bool isShowQuit;

    /// <summary>
    /// One sprite cache shared by every Load*Icon method, keyed by full resource path, so the path
    /// prefixes keep the icon kinds apart.
    /// </summary>
    public Dictionary<string, Sprite> icons;

    public StartAnimationPanel newPaperPanel
    {
        // Loads the popup under this object on first use and returns the same instance after that.
        get
        {
            if (paperPanel == null)
            {
                paperPanel = LoadResource.LoadResourceByPath<StartAnimationPanel>("Prefab/UI/Popup", base.gameObject);
            }
            return paperPanel;
        }
    }

    public MessagePanel messagePanel
    {
        get
        {
            if (messagepanel == null)
            {
                messagepanel = LoadResource.LoadResourceByPath<MessagePanel>("Prefab/UI/Popup", base.gameObject);
            }
            return messagepanel;
        }
        set
        {
            messagepanel = value;
        }
    }

    [SerializeField]
    public int AdayTime
    {
        get
        {
            return adayTime;
        }
        set
        {
            adayTime = value;
            // Example: AdayTime 60 gives 1 / 60 / 30 ≈ 0.000556 of a day per frame.
            timeRate = 1f / AdayTime / Frame;
        }
    }

    private void Awake()
    {
        Single = this;
        // Kept across scene loads, so OverGame has to destroy it before it returns to Init.
        UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
        ButtonExtend.gnaeralAc = Resources.Load<AudioClip>("audio/Click");
        MusicManage.Single.SetBGM(Resources.Load<AudioClip>("audio/bg"));
        MusicManage.bgm.volume = 1f;
        // Mutes only when the stored music value is exactly 1; a missing key means sound on.
        MusicManage.Single.AllSetMute(PlayerPrefs.HasKey("music") && PlayerPrefs.GetInt("music") == 1);
        loadingView = base.transform.Find("Loading").gameObject;
        loadingView.gameObject.SetActive(false);
        // These SDK callbacks start or stop the background music; OnDestroy removes them again.
        AndroidSDK.GetSinagle().Setmusicopen += setmusictrue;
        AndroidSDK.GetSinagle().Setmusicclose += setmusicfalse;
    }

    public void setmusictrue(string json)
    {
        MusicManage.bgm.Play();
    }

    public void setmusicfalse(string json)
    {
        MusicManage.bgm.Stop();
    }

    private void OnDestroy()
    {
        // The SDK outlives this object; the next GameCenter adds its own callbacks.
        AndroidSDK.GetSinagle().Setmusicopen -= setmusictrue;
        AndroidSDK.GetSinagle().Setmusicclose -= setmusicfalse;
        ObjectManage.GM.Destroy();
        if (gameTick != null)
        {
            gameTick.Destroy();
        }
    }

    public void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            // Resumes only a running session whose hospital hp is above 0. PlayGame still honours
            // the stop lock, so a locked pause stays paused after refocus.
            if (gameTick != null && player != null && player.hospital.hosHp > 0)
            {
                PlayGame();
            }
        }
        else if (gameTick != null)
        {
            leaveTime = Time.time;
            StopGame();
        }
    }

    public void StopGame(bool isstoplock = false)
    {
        if (gameTick != null)
        {
            gameTick.Stop();
            // The |= keeps a lock set earlier from being cleared by an unlocked stop.
            isStoplock |= isstoplock;
        }
    }

    public void PlayGame(bool isstoplock = false)
    {
        // Example: after StopGame(true), PlayGame() does nothing, while PlayGame(true) resumes and
        // clears the lock. With no lock set, any call resumes.
        if (gameTick != null && ((isStoplock && isstoplock) || !isStoplock))
        {
            gameTick.Play();
            isStoplock = false;
        }
    }

    public void ShowStart()
    {
        LoadResource.LoadResourceByPath<StartScene>("Prefab/UI", base.gameObject).gameObject.SetActive(true);
    }

    public void StartGame(bool haveSave = false)
    {
        isStoplock = false;
        // The day length comes from the DefaultValue table, so the config tables must already be
        // loaded; the AdayTime setter also sets timeRate.
        AdayTime = MyConvert.StringToInt(new XmlData("DefaultValue")["real_time"]["value"]);
        gameTick = new Tick(1f, 10);
        // Panels are loaded under this object; the industry, invest, bar and hospital panels start
        // hidden.
        homeFrame = LoadResource.LoadResourceByPath<HomeFrame>("Prefab/UI", base.gameObject);
        homeFrame.ShowView();
        commpanyList = LoadResource.LoadResourceByPath<CommpanyList>("Prefab/UI", base.gameObject);
        achievePanel = LoadResource.LoadResourceByPath<AchievePanel>("Prefab/UI", base.gameObject);
        industryInfo = LoadResource.LoadResourceByPath<IndustryInfo>("Prefab/UI", base.gameObject);
        industryInfo.HideView();
        investPanel = LoadResource.LoadResourceByPath<InvestPanel>("Prefab/UI", base.gameObject);
        investPanel.HideView();
        barPanel = LoadResource.LoadResourceByPath<BarPanel>("Prefab/UI", base.gameObject);
        barPanel.HideView();
        hospital = LoadResource.LoadResourceByPath<HospitalPanel>("Prefab/UI", base.gameObject);
        hospital.HideView();
        LoadResource.LoadResourceByPath<ChangeValuePanel>("Prefab/UI/Popup", base.gameObject);
        timeRate = 1f / AdayTime / Frame;
        homeFrame.InitButtons(0);
        // With a save, loadSave has already built player; otherwise a fresh one is made here.
        // Either way, player must exist before the lines below read it.
        if (!haveSave)
        {
            InitPlayerInfo();
        }
        // Either speed-up doubles the speed, as the bar's "加速100%" says.
        if (player.setting.Speed2 == 1 || player.setting.Speed4 == 1)
        {
            ChangADaySpeed(2f);
        }
        homeFrame.SetYearMonthDay(player.GameTime());
        homeFrame.SetDifficult();
        homeFrame.SetFixedMoney(player.fixedMoney);
        homeFrame.SetFlowMoney(player.flowMoney);
        homeFrame.AddDeglet();
        commpanyList.ShowView();
        gameTick.Play();
        // fixedMoney is shown above and then zeroed, so the display keeps the old value until it
        // is set again.
        player.fixedMoney = 0.0;
        if (!haveSave)
        {
            // A new game shows the first tip after a delay of 10 on the default tick, then the
            // guide on the first company button.
            TickManage.DeaultTick.Invoke(delegate
            {
                player.unLockManage.SetShowFirstTips("1", delegate
                {
                    GetObject<Guide>().ShowGuide(commpanyList.GetFirstItmeButton());
                });
            }, 10, null);
        }
        // Login is sent only once the guide has reached step 4.
        if (player.unLockManage.GetGuideStep() >= 4)
        {
            GetObject<HttpManage>().SendLogin();
        }
        RefeshCharmShow();
        GetObject<AchievesManage>().setPlayInfo(player);
        // Both time loops are registered last, after player and the panels exist, because both
        // callbacks read them.
        OnDayAction = gameTick.InvokeLoop(OnDayAccout, 1000, 1000);
        logicFrame = gameTick.InvokeLoop(OnLogicAction, 0, 33);
    }

    /// <summary>
    /// Parses the saved string into player and starts the session. If that fails, the prompt's
    /// first button retries from the backup file SaveFile.bank, reading only its first line. A
    /// second failure, or the other button, ends the session through OverGame.
    /// </summary>
    public void loadSave(string str)
    {
        try
        {
            player = new PlayerInfo(str);
            StartGame(true);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
            GetObject<HintPanel>().ShowHint("系统提示", "上次保存数据异常尝试还原", new string[2]
            {
                "确定",
                "取消"
            }, new UnityAction[2]
            {
            delegate
            {
                GetObject<HintPanel>().HideView();
                try
                {
                    if (RWLocalFile.IsHaveFile(GlobalData.SavePath() + "/SaveFile.bank"))
                    {
                        Stream stream = RWLocalFile.ReadFile(GlobalData.SavePath() + "/SaveFile.bank");
                        StreamReader streamReader = new StreamReader(stream, Encoding.UTF8);
                        str = streamReader.ReadLine();
                        stream.Close();
                        streamReader.Close();
                        player = new PlayerInfo(str);
                        StartGame(true);
                        return;
                    }
                    throw new Exception("cant find bank save");
                }
                catch (Exception ex2)
                {
                    Debug.Log(ex2.Data);
                    GetObject<HintPanel>().ShowHint("系统提示", "还原失败", new string[1]
                    {
                    "确定"
                    }, new UnityAction[1]
                    {
                    delegate
                    {
                        GetObject<HintPanel>().HideView();
                        OverGame();
                    }
                    });
                }
            },
            delegate
            {
                GetObject<HintPanel>().HideView();
                OverGame();
            }
            });
        }
    }

    public void OnDayAccout(object o)
    {
        // Locking this object keeps the tick conversion and day roll from interleaving with other
        // code that locks the same object.
        lock (this)
        {
            // The strict > leaves exactly Frame frames for the next call. Example: frameTick 65
            // gives two ticks and leaves 5, while frameTick 30 gives none.
            while (frameTick > Frame)
            {
                nowTick++;
                frameTick -= Frame;
            }
            // A light generation-0 collection at mid-day; for an odd AdayTime, integer division
            // rounds the half down.
            if (nowTick == AdayTime / 2)
            {
                GC.Collect(0, GCCollectionMode.Optimized);
            }
            if (nowTick >= AdayTime)
            {
                GOToNextDay();
            }
        }
    }

    public void GOToNextDay()
    {
        // Both counters reset before the day's accounting, so the day bar starts again from 0.
        frameTick = 0;
        nowTick = 0;
        player.AccountOnDay();
        homeFrame.SetDayChange(player.GameTime());
        fubaoDays--;
        fuliDays--;
        RefeshView();
    }

    /// <summary>
    /// Refreshes only the panels now shown. Reading messagePanel goes through its getter, which
    /// loads the popup if it is not yet loaded.
    /// </summary>
    public void RefeshView()
    {
        if (industryInfo.IsActive())
        {
            industryInfo.RefreshView();
        }
        if (investPanel.IsActive())
        {
            investPanel.RefreshView();
        }
        if (hospital.IsActive())
        {
            hospital.RefreshView();
        }
        if (messagePanel != null && messagePanel.IsActive())
        {
            messagePanel.RefreshView();
        }
        if (barPanel.IsActive())
        {
            barPanel.RefreshView();
        }
        if (achievePanel.IsActive())
        {
            // The achieve panel is redrawn through ShowView rather than a refresh call.
            achievePanel.ShowView();
        }
        if (GetObject<ChangeValuePanel>().IsActive())
        {
            GetObject<ChangeValuePanel>().OnRefresh();
        }
    }

    public void OnLogicAction(object obj)
    {
        frameTick++;
        // Example: AdayTime 60, nowTick 30 and frameTick 15 give 15/1800 + 30/60 ≈ 0.508 for the
        // day bar. Each production line then advances by one frame's share of the day.
        homeFrame.SetImageFillAmount(frameTick * timeRate + (float)nowTick / adayTime);
        for (int i = 0; i < player.myPLine.productLine.Count; i++)
        {
            player.myPLine.productLine[i].OnFarem(timeRate);
        }
    }

    private void InitPlayerInfo()
    {
        // A new player starts at Unit.StartTime, with start_money from DefaultValue and one
        // Company of id "1".
        player = new PlayerInfo(Unit.StartTime);
        XmlData xmlData = new XmlData("DefaultValue");
        player.GetMoney(MyConvert.StringToInt(xmlData["start_money"]["value"]));
        Company industry = new Company(player, "1");
        player.myPLine.AddIndustry(industry);
        player.fixedMoney = 0.0;
        GetObject<AchievesManage>().StartNewGame();
    }

    public void ShowColloctPanel()
    {
        HideAllPanel();
        ShowPanel(4);
        homeFrame.InitButtons(4);
        investPanel.ShowColloctPanel();
    }

    public void ShowBarPanel()
    {
        HideAllPanel();
        ShowPanel(3);
        homeFrame.InitButtons(3);
    }

    /// <summary>
    /// 0 is the company list, 1 the hospital, 2 achievements, 3 the bar and 4 invest. Any other
    /// value shows nothing but still turns the home buttons on.
    /// </summary>
    public void ShowPanel(int i)
    {
        switch (i)
        {
            case 0:
                commpanyList.ShowView();
                break;
            case 1:
                hospital.InitShowView();
                break;
            case 2:
                achievePanel.ShowView();
                break;
            case 3:
                barPanel.ShowView();
                break;
            case 4:
                investPanel.ShowView();
                break;
        }
        homeFrame.SetButton(true);
    }

    public void HideAllPanel()
    {
        homeFrame.SetButton(false);
        commpanyList.HideView();
        investPanel.HideView();
        industryInfo.HideView();
        barPanel.HideView();
        hospital.HideView();
        achievePanel.HideView();
    }

    /// <summary>
    /// Stops both time loops, destroys this object and loads Init. OnDestroy then drops the SDK
    /// callbacks and the tick.
    /// </summary>
    public void OverGame()
    {
        if (OnDayAction != null)
        {
            gameTick.ClearInvoke(OnDayAction);
        }
        if (logicFrame != null)
        {
            gameTick.ClearInvoke(logicFrame);
        }
        ObjectManage.GM.Destroy();
        UnityEngine.Object.Destroy(base.gameObject);
        SceneManager.LoadScene("Init");
    }

    public void RefeshCharmShow()
    {
        homeFrame.SetCharmValue((int)player.collect.GetALLCharm());
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!isShowQuit)
            {
                isShowQuit = true;
                GetObject<HintPanel>().ShowHint("系统", "是否退出游戏", new string[2]
                {
                "确定",
                "取消"
                }, new UnityAction[2]
                {
                delegate
                {
                    // Confirm destroys the tick before quitting; cancel clears isShowQuit so
                    // Escape can ask again.
                    if (gameTick != null)
                    {
                        gameTick.Destroy();
                    }
                    Application.Quit();
                },
                delegate
                {
                    isShowQuit = false;
                    GetObject<HintPanel>().HideView();
                }
                });
            }
        }
    }

    /// <summary>
    /// Each path is loaded once and then served from icons. A missing sprite is cached as null too,
    /// so it is not loaded again.
    /// </summary>
    public Sprite LoadItemIcon(string name)
    {
        name = "ItemIcon/item_" + name;
        if (icons == null)
        {
            icons = new Dictionary<string, Sprite>();
        }
        if (icons.ContainsKey(name))
        {
            return icons[name];
        }
        icons.Add(name, Resources.Load<Sprite>(name));
        return icons[name];
    }

    public Sprite LoadTechIcon(string name)
    {
        name = "TechIcon/tech_" + name;
        if (icons == null)
        {
            icons = new Dictionary<string, Sprite>();
        }
        if (icons.ContainsKey(name))
        {
            return icons[name];
        }
        icons.Add(name, Resources.Load<Sprite>(name));
        return icons[name];
    }

    public Sprite LoadComIcon(string name)
    {
        name = "ComIcon/com_" + name;
        if (icons == null)
        {
            icons = new Dictionary<string, Sprite>();
        }
        if (icons.ContainsKey(name))
        {
            return icons[name];
        }
        icons.Add(name, Resources.Load<Sprite>(name));
        return icons[name];
    }

    public Sprite LoadHeadIcon(string name)
    {
        // Names shorter than two characters get a leading zero, so "7" becomes "HeadIcon/man_07";
        // longer names stay as they are.
        if (name.Length < 2)
        {
            name = "0" + name;
        }
        name = "HeadIcon/man_" + name;
        if (icons == null)
        {
            icons = new Dictionary<string, Sprite>();
        }
        if (icons.ContainsKey(name))
        {
            return icons[name];
        }
        icons.Add(name, Resources.Load<Sprite>(name));
        return icons[name];
    }

    public Sprite LoadAchieveIcon(string name)
    {
        name = "AchieveIcon/achieve_" + name;
        if (icons == null)
        {
            icons = new Dictionary<string, Sprite>();
        }
        if (icons.ContainsKey(name))
        {
            return icons[name];
        }
        icons.Add(name, Resources.Load<Sprite>(name));
        return icons[name];
    }

    public Sprite LoadCooperIocn(string name)
    {
        // Same zero padding and caching as LoadHeadIcon, under its own path prefix.
        if (name.Length < 2)
        {
            name = "0" + name;
        }
        name = "CoomperationIcon/coop_" + name;
        if (icons == null)
        {
            icons = new Dictionary<string, Sprite>();
        }
        if (icons.ContainsKey(name))
        {
            return icons[name];
        }
        icons.Add(name, Resources.Load<Sprite>(name));
        return icons[name];
    }

    public Sprite LoadAuctionIcon(string name)
    {
        if (name.Length < 2)
        {
            name = "0" + name;
        }
        name = "AuctionIcon/auc_" + name;
        if (icons == null)
        {
            icons = new Dictionary<string, Sprite>();
        }
        if (icons.ContainsKey(name))
        {
            return icons[name];
        }
        icons.Add(name, Resources.Load<Sprite>(name));
        return icons[name];
    }

    public Sprite LoadBuildIcon(string name)
    {
        if (name.Length < 2)
        {
            name = "0" + name;
        }
        name = "BuildIcon/im_f_" + name;
        if (icons == null)
        {
            icons = new Dictionary<string, Sprite>();
        }
        if (icons.ContainsKey(name))
        {
            return icons[name];
        }
        icons.Add(name, Resources.Load<Sprite>(name));
        return icons[name];
    }

    public Sprite LoadMessageIcon(string name)
    {
        if (name.Length < 2)
        {
            name = "0" + name;
        }
        name = "Message/msg_" + name;
        if (icons == null)
        {
            icons = new Dictionary<string, Sprite>();
        }
        if (icons.ContainsKey(name))
        {
            return icons[name];
        }
        icons.Add(name, Resources.Load<Sprite>(name));
        return icons[name];
    }

    /// <summary>
    /// Rescales from the table's real_time, not from the current AdayTime, so repeated calls do not
    /// stack, and it keeps the point in the day. Example: real_time 120, i 2 and nowTick 30 give a
    /// fraction of 0.25, AdayTime 120/2+1 = 61, and nowTick (int)15.25+1 = 16.
    /// </summary>
    public void ChangADaySpeed(float i)
    {
        float dayFraction = (float)nowTick / AdayTime;
        AdayTime = (int)(MyConvert.StringToInt(new XmlData("DefaultValue")["real_time"]["value"]) / i) + 1;
        nowTick = (int)(dayFraction * AdayTime) + 1;
    }

    public void LoadDifficultConfig()
    {
        // Loads the tables for Unit.nowDifficulty through the AssetsLoadScript on this same
        // object, which must be attached.
        GetComponent<AssetsLoadScript>().StartLoadDiffeicultyData(Unit.nowDifficulty);
    }
}
