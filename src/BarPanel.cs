/*
 * Builds the reward screen. Each RefreshView rebuilds rows for the ad rewards, the time-back
 * counter and the speed hourglass, and their buttons either start an ad through AndroidSDK or
 * grant the reward directly. The pending reward is kept in nowAwardID, which each button sets
 * before ShowAdAward; the SDK success callback then runs GetADAward, which pays that reward,
 * stamps its time and redraws. Purchases start in SendMessage, and the SDK pay result goes to
 * ChargeResult, while overCharge and GetMonthOver grant goods for other charge ids and report them
 * to the server. The speed flags, whichever path sets them, are applied through SetSpeed.
 */
using LitJson;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BarPanel : BaseGmManage
{
    /// <summary>
    /// Row icons, indexed by the index argument of AddItme; the rows built here use indexes 0 to 3.
    /// </summary>
    public Sprite[] icon;

    private ItemManage<BarMessageItem> prefabItem;
    private PlayerInfo play;
    private ButtonExtend btnhelp;
    private ButtonExtend btnshare;
    private ButtonExtend btnMusic;

    private Toggle toggle;

    /// <summary>
    /// The reward an ad was started for. GetADAward reads it when the SDK reports success, so it
    /// must be set before ShowAdAward is called.
    /// </summary>
    private AdAwardType nowAwardID;
    public override void Init()
    {
        base.Init();
        prefabItem = new ItemManage<BarMessageItem>(transform.Find("Scroll View/Viewport").Find("Content/BarItem").GetComponent<BarMessageItem>());
        btnhelp = transform.Find("Scroll View/Viewport").Find("Content/btn/BtnHelp").GetComponent<ButtonExtend>();
        // The success handler pays whatever nowAwardID holds at the moment the SDK calls back.
        AndroidSDK.GetSinagle().OnAdAwardSuccess = (string json) =>
        {
            Debug.Log(json);
            GetADAward();
        };
        AndroidSDK.GetSinagle().OnAdAwardFailed = (string json) =>
        {

        };
        // The pay result is JSON of string pairs. cp_product_id selects the goods in ChargeResult;
        // after that, order_id and secret_code (or an empty string when secret_code is absent) go
        // to DeliverNotice. A missing cp_product_id or order_id key makes the lookup throw.
        AndroidSDK.GetSinagle().OnPayResult = (string json) =>
        {
            Debug.Log(json);
            Dictionary<string, string> dic = JsonMapper.ToObject<Dictionary<string, string>>(json);
            ChargeResult(dic["cp_product_id"]);
            AndroidSDK.GetSinagle().DeliverNotice(dic["order_id"], dic.ContainsKey("secret_code") ? dic["secret_code"] : "");
        };
        btnhelp.onClick_AddListener(() =>
        {
            AndroidSDK.GetSinagle().ShowFAQS();
        });
        btnshare = transform.Find("Scroll View/Viewport").Find("Content/btn/btnShare").GetComponent<ButtonExtend>();
        btnshare.gameObject.SetActive(false);
        btnshare.gameObject.SetActive(true);
        btnshare.onClick_AddListener(() =>
        {
            Application.OpenURL("https://www.taptap.com/app/147850/topic");
        });
        btnMusic = transform.Find("Scroll View/Viewport").Find("Content/btn/btnMusic").GetComponent<ButtonExtend>();
        // The label shows the mute state at Init. The click handler flips the state, rewrites the
        // label and stores 1 for muted or 0 for not muted under the music key.
        btnMusic.transform.GetChild(0).GetComponent<Text>().text = "声音:" + (MusicManage.Single.AllMute ? "关" : "开");
        btnMusic.onClick_AddListener(() =>
        {
            MusicManage.Single.AllSetMute(!MusicManage.Single.AllMute);
            btnMusic.transform.GetChild(0).GetComponent<Text>().text = "声音:" + (MusicManage.Single.AllMute ? "关" : "开");
            PlayerPrefs.SetInt("music", MusicManage.Single.AllMute ? 1 : 0);
        });
        toggle = transform.Find("Toggle").GetComponent<Toggle>();
        toggle.onValueChanged.AddListener((bool bo) =>
        {
            play.setting.AwardAttention = bo;
        });

    }

    public override void ShowView()
    {
        // PlayerInfo is fetched lazily here, in ShowAdAward and in ChangeSpeed. RefreshView,
        // GetADAward and the purchase handlers assume play is already set.
        if (play == null)
        {
            play = GetObject<PlayerInfo>();
        }
        base.ShowView();
        RefreshView();
    }
    public override void RefreshView()
    {
        base.RefreshView();
        // Rows are rebuilt on every refresh: HideAll puts away the previous rows before AddItme
        // instantiates new ones.
        prefabItem.HideAll();
        // If this changes the value, the toggle listener fires and writes the same value back to
        // the settings.
        toggle.isOn = play.setting.AwardAttention;
        // The reward grows every two in-game weeks. Whole days elapsed, divided by 7 and halved,
        // is truncated and used as the exponent of 1.25; 80 times that is truncated and then
        // multiplied by 100. At day 28: 28/7*0.5 = 2, 1.25^2 = 1.5625, 80*1.5625 = 125, giving
        // 12500. At day 0 the amount is 8000.
        float money = 100L * (int)(80 * Mathf.Pow(1.25f, (float)(int)((play.GameTime() - Unit.StartTime).TotalDays / 7 * 0.5)));
        // JudgeIsCD returning true is shown as the watch label and false as cooldown; ShowAdAward
        // applies the same test before starting an ad.
        AddItme(0, "天使基金", "可以获得少量资金", "金额：" + MellaZo.ToolExent.ToUnitString(money, ""), play.awradManage.JudgeIsCD(AdAwardType.money) ? "观看" : "冷却中", () =>
        {
            nowAwardID = AdAwardType.money;
            ShowAdAward();
        });
        // Hospital state "1" switches both the description and the amount text to the
        // time-extension variant.
        string info = play.hospital.State == "1" ? "医院爸爸延长冰冻时间" : "医院爸爸回复少量生命";
        string amount = play.hospital.State == "1" ? "延长时间:" + 1 : "回复量：" + 20;
        AddItme(1, "急救箱 ", info, amount, play.awradManage.JudgeIsCD(AdAwardType.hp) ? "观看" : "冷却中", () =>
        {
            nowAwardID = AdAwardType.hp;
            ShowAdAward();
        });
        string btn;
        string title;
        // With five or more stored charges the button spends them directly, without an ad; below
        // five it offers an ad, subject to cooldown.
        if (GetObject<AchievesManage>().GetTimeBackTimes() >= 5)
        {
            btn = "使用";
            title = "集满能量后可回到30天内";
        }
        else
        {
            btn = play.awradManage.JudgeIsCD(AdAwardType.timeback) ? "观看" : "冷却中";
            title = "集满能量后可回到30天内";
        }
        AddItme(2, "时光鸡", title, "积累次数：" + GetObject<AchievesManage>().GetTimeBackTimes() + "/" + 5, btn, () =>
        {
            nowAwardID = AdAwardType.timeback;
            // Checked again at click time, because the count can differ from when the row was
            // built. At five, GetADAward opens the rewind panel instead of adding a charge.
            if (GetObject<AchievesManage>().GetTimeBackTimes() >= 5)
            {
                GetADAward();
            }
            else
            {
                ShowAdAward();
            }
        });
        AddItme(3, "商务酒会", "获得商务邀请函", "获得数量：" + 1 + "个", play.awradManage.JudgeIsCD(AdAwardType.Indinvitation) ? "观看" : "冷却中", () =>
        {
            nowAwardID = AdAwardType.Indinvitation;
            ShowAdAward();
        });
        string speedBtn = "";
        // At five hourglass charges the button toggles Speed4 and is labelled by its current
        // value; below five it offers an ad. A Speed4 value other than 0 or 1 leaves the label
        // empty.
        if (play.setting.SpeedTime >= 5)
        {
            switch (play.setting.Speed4)
            {
                case 0:
                    speedBtn = "未激活";
                    break;
                case 1:
                    speedBtn = "已激活";
                    break;
            }
        }
        else
        {
            speedBtn = play.awradManage.JudgeIsCD(AdAwardType.speed) ? "观看" : "冷却中";
        }
        AddItme(2, "时间沙漏", "集满能量后可加速100%",
            "积累次数：" + play.setting.SpeedTime + "/" + 5 + "(可点击日期开关) ",
            speedBtn, () =>
            {
                // Below five charges the click starts an ad. Otherwise it flips Speed4 and
                // reapplies the speed, and the final RefreshView redraws the row so its count and
                // label match.
                if (play.setting.SpeedTime < 5)
                {
                    nowAwardID = AdAwardType.speed;
                    ShowAdAward();
                }
                else
                {
                    switch (play.setting.Speed4)
                    {
                        case 0:
                            play.setting.Speed4 = 1;
                            SetSpeed();
                            break;
                        case 1:
                            play.setting.Speed4 = 0;
                            SetSpeed();
                            break;
                    }
                }
                RefreshView();
            });
        // Moves the help, share and music button group after the newly added rows, keeping it at
        // the bottom of the list.
        btnhelp.transform.parent.SetAsLastSibling();
    }
    /// <summary>
    /// Searches Unit.loginData["month_card"], read as a list of dictionaries, for an entry whose id
    /// text equals id (default "8"). A missing key, a null or non-list value, or an empty list
    /// gives false. An entry that is not a dictionary, or that has no "id" key, throws.
    /// </summary>
    public bool IsSuperVip(string id= "8")
    {
        if (Unit.loginData != null && Unit.loginData.ContainsKey("month_card"))
        {
            object obobj = Unit.loginData["month_card"];
            if(obobj != null)
            {
                List<object> ob = obobj as List<object>;
                if (ob != null )
                {
                    if (ob.Count > 0)
                    {
                        for (int i = 0; i < ob.Count; i++)
                        {
                            Dictionary<string, object> dic = ob[i] as Dictionary<string, object>;
                            if (dic["id"].ToString() == id)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    public void ShowRobotAward()
    {
        // Robot rewards skip the cooldown check.
        nowAwardID = AdAwardType.robot;
        ShowAdAward(false);
    }

    /// <summary>
    /// 展示广告视频
    /// </summary>
    public void ShowAdAward()
    {
		// A call with no arguments binds to this overload rather than the one with the optional
		// parameter. This path always applies the cooldown check.
		Debug.Log("9");
        ShowAdAward(true);
    }

    /// <summary>
    /// Checks run in this order: the cooldown (skipped when isNeedCD is false), then the bought
    /// ad-skip, which pays out at once with no ad. Otherwise each reward type opens its own SDK
    /// scene sized to the full screen, and the loading overlay is shown. An AdAwardType with no
    /// case opens no scene but still shows the overlay.
    /// </summary>
    public void ShowAdAward(bool isNeedCD = true)
    {
        if (play == null)
        {
            play = GetObject<PlayerInfo>();
        }
        if (!play.awradManage.JudgeIsCD(nowAwardID) && isNeedCD)
        {
            return;
        }
        if (GetObject<AchievesManage>().isBuyADSkip)
        {
            GetADAward();
            return;
        }
        string scenename = "";
        switch (nowAwardID)
        {
            case AdAwardType.money:
                scenename = "bbhxq_1";
                AndroidSDK.GetSinagle().ShowScene(scenename, 0.ToString(), 0.ToString(), Screen.width.ToString(), Screen.height.ToString());
                break;
            case AdAwardType.hp:
                scenename = "bbhxq_2";
                AndroidSDK.GetSinagle().ShowScene(scenename, 0.ToString(), 0.ToString(), Screen.width.ToString(), Screen.height.ToString());
                break;
            case AdAwardType.timeback:
                scenename = "bbhxq_3";
                AndroidSDK.GetSinagle().ShowScene(scenename, 0.ToString(), 0.ToString(), Screen.width.ToString(), Screen.height.ToString());
                break;
            case AdAwardType.Indinvitation:
                scenename = "bbhxq_4";
                AndroidSDK.GetSinagle().ShowScene(scenename, 0.ToString(), 0.ToString(), Screen.width.ToString(), Screen.height.ToString());
                break;
            case AdAwardType.speed:
                scenename = "bbhxq_5";
                AndroidSDK.GetSinagle().ShowScene(scenename, 0.ToString(), 0.ToString(), Screen.width.ToString(), Screen.height.ToString());
                break;
            case AdAwardType.lifemed:
                // Life medicine can be claimed only once. When IsGetLifeMed is already set, a hint
                // is shown and the method returns before any ad or loading overlay.
                if (play.setting.IsGetLifeMed)
                {
                    GetObject<HintPanel>().ShowHint("系统提示", "已获取过该奖励", new string[] { "确定" }, new UnityAction[] { () =>
                    {
                        GetObject<HintPanel>().HideView();
                    }});
                    return;
                }
                scenename = "bbhxq_6";
                AndroidSDK.GetSinagle().ShowScene(scenename, 0.ToString(), 0.ToString(), Screen.width.ToString(), Screen.height.ToString());
                break;
            case AdAwardType.robot:
                scenename = "bbhxq_7";
                AndroidSDK.GetSinagle().ShowScene(scenename, 0.ToString(), 0.ToString(), Screen.width.ToString(), Screen.height.ToString());
                break;
            case AdAwardType.fubao:
                scenename = "bbhxq_8";
                AndroidSDK.GetSinagle().ShowScene(scenename, 0.ToString(), 0.ToString(), Screen.width.ToString(), Screen.height.ToString());
                break;
            case AdAwardType.yaochang:
                scenename = "bbhxq_8";
                AndroidSDK.GetSinagle().ShowScene(scenename, 0.ToString(), 0.ToString(), Screen.width.ToString(), Screen.height.ToString());
                break;
        }
        StartCoroutine(CloseLoad());
    }

    /// <summary>
    /// Shows the shared loading overlay for four real-time seconds; WaitForSecondsRealtime is not
    /// affected by Time.timeScale.
    /// </summary>
    public IEnumerator CloseLoad()
    {
        GameCenter.Single.loadingView.SetActive(true);
        yield return new WaitForSecondsRealtime(4);
        GameCenter.Single.loadingView.SetActive(false);
    }

    /// <summary>
    /// 发放救命药奖励
    /// </summary>
    public void ADRewardLifeMed()
    {
        // Skips the cooldown check like ShowRobotAward, but the once-only check in ShowAdAward
        // still applies.
        nowAwardID = AdAwardType.lifemed;
        ShowAdAward(false);
    }

    public void SendMessage(int id, int money)
    {
        // Registers the charge with the server (with an empty callback) and then starts SDK
        // payment for money and id. The outcome arrives through the OnPayResult handler set in
        // Init.
        GetObject<HttpManage>().ChargeRequest(id, (data) =>
        {

        });
        AndroidSDK.GetSinagle().Pay("", "", "", "", money, id.ToString(), "", "");
    }

    /// <summary>
    /// Monthly card claim: "7" pays 200000 and uses one VipDay, and "8" pays 1000000 and uses one
    /// SupVipDay. Any other id grants nothing, but still reports 100 to the server and shows the
    /// success hint.
    /// </summary>
    public void GetMonthOver(string id)
    {
        int gold = 100;
        switch (id)
        {
            case "7":
                gold = 200000;
                GetObject<PlayerInfo>().GetMoney(200000);
                play.unLockManage.VipDay--;
                break;
            case "8":
                gold = 1000000;
                GetObject<PlayerInfo>().GetMoney(1000000);
                play.unLockManage.SupVipDay--;
                break;
        }
        GetObject<HttpManage>().SendChargeGetReward(id, gold);
        GetObject<HintPanel>().ShowHint("系统提示", "领取成功", new string[] { "确定" }, new UnityAction[] { () =>
        {
            GetObject<HintPanel>().HideView();
        }});
        RefreshView();
    }

    public void ChargeResult(string id)
    {
        // id must be numeric or int.Parse throws. Enum.ToObject accepts any integer, and values
        // matching none of the cases below do nothing.
        PayType type = (PayType)System.Enum.ToObject(typeof(PayType), int.Parse(id));
        switch (type)
        {
            case PayType.speed:
                GetObject<AchievesManage>().isBuySpeed = true;
                SetSpeed();
                play.SaveData();
                break;
            case PayType.hpMed:
                // Gives item "200" plus ten times the angel-fund amount; at day 28 that is
                // 1000*125 = 125000.
                play.collect.AddItem("200", 1);
                float num = 1000L * (int)(80 * Mathf.Pow(1.25f, (float)(int)((play.GameTime() - Unit.StartTime).TotalDays / 7 * 0.5)));
                play.GetMoney(num);
                play.SaveData();
                break;
            case PayType.greenHand:
                GetObject<AchievesManage>().isBuyGreenHandPacket = true;
                play.SaveData();
                break;
            case PayType.skipad:
                GetObject<AchievesManage>().isBuyADSkip = true;
                play.SaveData();
                break;
        }
    }

    /// <summary>
    /// Grants the goods for a charge id, then shows the success hint, saves, reports diamond to the
    /// server and redraws. An unknown id still does all of that, reporting 0.
    /// </summary>
    public void overCharge(string id, bool isFirst = false)
    {
        int diamond = 0;
        switch (id)
        {
            case "1":
                diamond = 10000;
                GetObject<PlayerInfo>().GetMoney(10000);
                // The first purchase of id "1" pays a second 10000, for 20000 in total; the flag
                // is cleared in either case.
                if (GetObject<PlayerInfo>().unLockManage.Isfrist)
                {
                    GetObject<PlayerInfo>().GetMoney(10000);
                    diamond = 20000;
                    isFirst = false;
                }
                GetObject<PlayerInfo>().unLockManage.Isfrist = false;
                break;
            case "2":
                // Ids 2 to 4 pay double the first time each tier is bought, tracked by Charge1 to
                // Charge3. The reported diamond amount doubles when isFirst is false.
                GetObject<PlayerInfo>().GetMoney(100000 * (!play.unLockManage.Charge1 ? 2 : 1));
                diamond = 100000 * (isFirst == false ? 2 : 1);
                play.unLockManage.Charge1 = true;
                break;
            case "3":
                GetObject<PlayerInfo>().GetMoney(1000000 * (!play.unLockManage.Charge2 ? 2 : 1));
                play.unLockManage.Charge2 = true;
                diamond = 1000000 * (isFirst == false ? 2 : 1);
                break;
            case "4":
                GetObject<PlayerInfo>().GetMoney(1000000000 * (!play.unLockManage.Charge3 ? 2 : 1));
                play.unLockManage.Charge3 = true;
                diamond = 1000000000 * (isFirst == false ? 2 : 1);
                break;
            case "5":
                // Speed purchases set their flag and reapply the day speed at once.
                play.setting.Speed2 = 1;
                SetSpeed();
                break;
            case "6":
                play.setting.Speed4 = 1;
                SetSpeed();
                break;
            case "7":
                {
                    play.unLockManage.VipDay += 30;
                }
                break;
            case "8":
                {
                    play.unLockManage.VipDay += 30;
                }
                break;
            case "9":
                GetObject<PlayerInfo>().GetMoney(300 * 10000);
                diamond = 300 * 10000;
                play.unLockManage.fund2 = true;
                break;
            case "10":
                GetObject<PlayerInfo>().GetMoney(8000 * 10000);
                diamond = 8000 * 10000;
                play.unLockManage.fund4 = true;
                break;
        }
        GetObject<HintPanel>().ShowHint("系统提示", "购买成功", new string[] { "确定" }, new UnityAction[] { () =>
        {
            GetObject<HintPanel>().HideView();
        }});
        play.SaveData();
        GetObject<HttpManage>().SendChargeGetReward(id, diamond);
        RefreshView();

    }

    public void ChangeSpeed()
    {
        if (play == null)
        {
            play = GetObject<PlayerInfo>();
        }
        // Same toggle as the hourglass row button, for use outside the row. Below five charges it
        // only shows a hint.
        if (play.setting.SpeedTime >= 5)
        {
            switch (play.setting.Speed4)
            {
                case 0:
                    play.setting.Speed4 = 1;
                    SetSpeed();
                    break;
                case 1:
                    play.setting.Speed4 = 0;
                    SetSpeed();
                    break;
            }
        }
        else
        {
            GetObject<HintPanel>().ShowHint("提示", "时间沙漏积累次数不足", new string[] { "确定" },
            new UnityAction[] { () =>
                        { GetObject<HintPanel>().HideView(); }
            });
        }
    }

    /// <summary>
    /// Day speed is 1, plus 1 when Speed4 is 1 and plus 0.5 when Speed2 is 1. Both flags on gives
    /// 2.5, and Speed2 alone gives 1.5; only the value 1 counts as on.
    /// </summary>
    public void SetSpeed()
    {
        float speed = 1;
        if (play.setting.Speed4 == 1)
        {
            speed++;
        }
        if (play.setting.Speed2 == 1)
        {
            speed += 0.5f;
        }
        GameCenter.Single.ChangADaySpeed(speed);
    }

    /// <summary>
    /// 每一个obj  title Des
    /// </summary>
    public void AddItme(int index, string title, string info, string des = "", string btn = null, UnityAction onclick = null)
    {
        BarMessageItem itme = prefabItem.Instantiate();
        // Init runs on every instantiation so the row finds its children before InitShow fills
        // them.
        itme.Init();
        itme.InitShow(index < 0 ? null : icon[index], title, des, info, btn, onclick);
        itme.ShowView();
    }

    /// <summary>
    /// 广告回调处理函数
    /// </summary>
    public void GetADAward()
    {
        // Pays the reward held in nowAwardID, then stamps it with awradManage.SetTime, which uses
        // the same manager as JudgeIsCD, and redraws. The ad-skip path in ShowAdAward also ends
        // here, so the time is stamped even when no ad played.
        switch (nowAwardID)
        {
            case AdAwardType.money:
                float money = 100L * (int)(80 * Mathf.Pow(1.25f, (float)(int)((play.GameTime() - Unit.StartTime).TotalDays / 7 * 0.5)));
                play.GetMoney(money);
                break;
            case AdAwardType.hp:
                play.hospital.GetAdAwardHp();
                break;
            case AdAwardType.timeback:
                {
                    AchievesManage am = GetObject<AchievesManage>();
                    // At five charges the rewind panel opens instead of a sixth charge being
                    // added.
                    if (am.GetTimeBackTimes() >= 5)
                    {
                        GetObject<ChangeValuePanel>().ShowSetBackTime();
                    }
                    else
                    {
                        am.AddTimeBackTimes();
                    }
                }
                break;
            case AdAwardType.Indinvitation:
                play.AddCollect("300", 1);
                break;
            case AdAwardType.speed:
                // Each hourglass ad adds one charge; at five, the row turns into the on/off
                // toggle.
                play.setting.SpeedTime++;
                break;
            case AdAwardType.lifemed:
                //物品储藏间
                play.AddCollect("200", 1);
                play.setting.IsGetLifeMed = true;
                GetObject<HintPanel>().ShowHint("", "已获得广告奖励\n可前往储物间查看或使用", new string[] { "确定" }, new UnityAction[] { () =>
                {
                    GetObject<HintPanel>().HideView();
                }});
                break;
            case AdAwardType.robot:
                play.robotManage.ApplyRace(Unit.nowRobotSelect);
                break;
            case AdAwardType.fubao:
                Debug.Log("医院送福报");
                // Both of these rewards set their day counter to 7.
                GameCenter.Single.fubaoDays = 7;
                break;
            case AdAwardType.yaochang:
                Debug.Log("福利回馈");
                GameCenter.Single.fuliDays = 7;
                break;
        }
        play.awradManage.SetTime(nowAwardID);
        RefreshView();
    }
}
