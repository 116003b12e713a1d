/*
 * Shows the current robot race. Each NPC robot is drawn in the grid slot matching its id, and the
 * player's own slot is replaced by a join button while registration is open and no company has
 * been chosen. The info and time labels summarise podium results, the next date and the
 * representing company. InitShow rebuilds everything from play.robotManage.RaceData() and runs on
 * ShowView, on RefreshView, on every Update while the panel is enabled, and when the company
 * selector closes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MellaZo;
public class RobotRacePanel : BaseGmManage
{
    ButtonExtend btnBack;
    Text labTitle;
    List<HouseItem> houses;
    PlayerInfo play;
    Text labPhase, labLastResult, labTime, labInfo;
    Toggle isAttention;
    ButtonExtend btnJoin;
    BuildChangeSllot SelCom;
    public override void Init()
    {
        base.Init();

        btnBack = transform.parent.Find("Bottom/Back").GetComponent<ButtonExtend>();
        labTitle = transform.parent.Find("Bottom/Text").GetComponent<Text>();
        labTime = transform.Find("time").GetComponent<Text>();
        labPhase = transform.Find("Title").GetComponent<Text>();
        labLastResult = transform.Find("Result").GetComponent<Text>();
        Transform group = transform.Find("HouseGrid");
        isAttention = transform.Find("Toggle").GetComponent<Toggle>();
        btnJoin = transform.Find("HouseGrid/ClickJoin").GetComponent<ButtonExtend>();
        SelCom = transform.parent.Find("ChangeSllot").GetComponent<BuildChangeSllot>();
        isAttention.onValueChanged.AddListener((bool bo) =>
        {
            play.setting.HouseAttention = bo;
        });
        labInfo = transform.Find("info").GetComponent<Text>();
        houses = new List<HouseItem>();
        // Children without a HouseItem are skipped, so houses holds only the slot items, in child
        // order.
        for (int i = 0; i < group.childCount; i++)
        {
            HouseItem item = group.GetChild(i).GetComponent<HouseItem>();
            if (item != null) {
                houses.Add(item);
                item.Init();
            }
        }
        gameObject.SetActive(false);
        btnJoin.onClick_AddListener(delegate
        {
            // Joining goes through the company selector. InitShow registers a hide callback on it,
            // so this view is rebuilt when the selector closes.
            SelCom.ShowSelectComView();
        });
    }
    public override void ShowView()
    {
        base.ShowView();
        btnBack.transform.parent.gameObject.SetActive(true);
        labTitle.text = "机器人大赛";
        GameCenter.Single.homeFrame.SetButton(false);
        btnBack.onClick_RemoveAllListener();
        btnBack.onClick_AddListener(delegate
        {
            HideView();
        });
        InitShow();
    }
    public void InitShow()
    {
        if (play == null)//防止外部调用
        {
            play = GetObject<PlayerInfo>();
        }
        isAttention.isOn = play.setting.HouseAttention;
        // The rules text is reassigned first, so the effect line appended below does not pile up
        // across rebuilds.
        labPhase.text = "第" + play.robotManage.RaceData().PhaseNum + "期";
        labLastResult.text = "规则：报名并选择代表公司后，比赛结束日可查看结果；";
        labLastResult.text += "\n1.赢得比赛后，所代表的公司将会获得更多的关注度；";
        labLastResult.text += "\n2.并有机会获得一份神秘奖励，请及时查看通知；";
        // This callback is registered again on every rebuild, so closing the selector redraws this
        // view with the chosen company.
        SelCom.OnHideViewCallback(() =>
        {
            InitShow();
        });
        for (int i = 0; i < play.robotManage.RaceData().NpcRobot.Count; i++)
        {
            var robot = play.robotManage.RaceData().NpcRobot[i];
            // Robot ids start at 1 and map to slots by position; Id "3" goes to houses[2].
            int index = robot.Id.StringToInt() - 1;
            houses[index].InitShow(robot, play, play.robotManage.nowSkip, robot.Rank);

            if(robot.Id == RobotManager.myId)
            {
                // nowSkip 0 and 1 are the registration stages: 0 offers a normal sign-up and 1 a
                // late sign-up labelled as watching an ad. Any other value shows the results
                // state.
                if(play.robotManage.nowSkip == 0 || play.robotManage.nowSkip == 1)
                {
                    // With no representing company recorded, the player's slot is hidden and the
                    // join button takes its place, showing applyMoney as the fee.
                    if(play.robotManage.RaceData().Comid=="")
                    {
                        btnJoin.gameObject.SetActive(true);
                        houses[index].gameObject.SetActive(false);
                        btnJoin.transform.Find("odds").GetComponent<Text>().text = "费用:" + play.robotManage.applyMoney;
                        if (play.robotManage.nowSkip == 0)
                        {
                            btnJoin.transform.Find("money").GetComponent<Text>().text = "点击报名";
                        }
                        else
                        {
                            btnJoin.transform.Find("money").GetComponent<Text>().text = "补报名\n(观看广告)";
                        }
                    }
                    else {
                        houses[index].InitShow(robot, play, play.robotManage.nowSkip, robot.Rank);
                        btnJoin.gameObject.SetActive(false);
                        houses[index].gameObject.SetActive(true);
                    }
                    labLastResult.text += "\n当前效果:无";
                }
                else {
                    // After registration, the player's slot appears only if the player joined. A
                    // rank below 3 adds the sales bonus from addtionValue; Rank 0, for example,
                    // reads addtionValue[0].
                    if (play.robotManage.RaceData().IsJoin)
                    {
                        houses[index].InitShow(robot, play, play.robotManage.nowSkip, robot.Rank);
                        if (robot.Rank < 3)//获得加成
                        {
                            labLastResult.text += string.Format("\n当前效果:{0}所有产品销量增加{1}%", play.myPLine.GetComById(play.robotManage.RaceData().Comid).name, play.robotManage.addtionValue[robot.Rank]);
                        }
                        btnJoin.gameObject.SetActive(false);
                        houses[index].gameObject.SetActive(true);
                    }
                    else
                    {
                        btnJoin.gameObject.SetActive(false);
                        houses[index].gameObject.SetActive(false);
                        labLastResult.text += "\n当前效果:无";
                    }
                }
            }
            // Rank 0 assigns labInfo, which discards the previous rebuild's text, and ranks 1 and
            // 2 append the runner-up lines. Grades are printed with no decimals.
            switch (robot.Rank)
            {
                case 0:
                    labInfo.text = "冠军:" + robot.Name + "(" + robot.Grade.ToString("F0") + "分)";
                    break;
                case 1:
                    labInfo.text += "\n亚军:" + robot.Name + "(" + robot.Grade.ToString("F0") + "分)";
                    break;
                case 2:
                    labInfo.text += "\n季军:" + robot.Name + "(" + robot.Grade.ToString("F0") + "分)";
                    break;
            }
        }
        // During registration the label shows the start date, two days after LastTime; otherwise
        // it shows the next period's date, seven days after LastTime.
        if(play.robotManage.nowSkip == 0 || play.robotManage.nowSkip == 1)
        {
            var time = play.robotManage.RaceData().LastTime.ToDateTime().AddDays(2);
            labTime.text = "开赛日期:" + time.Month+"月"+time.Day+"日";
        }
        else {
            var time = play.robotManage.RaceData().LastTime.ToDateTime().AddDays(7);
            labTime.text = "下期日期:" + time.Month + "月" + time.Day + "日";
        }
        

        if (play.robotManage.RaceData().Comid != "")
        {
            labTime.text += "\n参赛代表:" + play.myPLine.GetComById(play.robotManage.RaceData().Comid).name;
        }
        else
        {
            labTime.text += "\n暂未参与";
        }
        // The first period has no previous results, so the podium lines built above are replaced.
        if (play.robotManage.RaceData().PhaseNum == 1)
        {
            labInfo.text = "无上期信息";
        }
    }
    /// <summary>
    /// Unity calls Update each frame while the component is enabled, so the whole view, including
    /// the selector callback, is rebuilt every frame.
    /// </summary>
    public void Update()
    {
        InitShow();
    }
    public override void RefreshView()
    {
        InitShow();
    }
    public override void HideView()
    {
        base.HideView();
        btnBack.transform.parent.gameObject.SetActive(false);
        GameCenter.Single.homeFrame.SetButton(true);
        GameCenter.Single.investPanel.SetButtonPanel(true);
    }
}
