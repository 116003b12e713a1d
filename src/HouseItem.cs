/*
 * Result row shared by two screens: one overload shows a robot entry with its name, grade and
 * rank, the other a numbered betting slot with its stake and odds. Init caches the texts, the
 * row's own button and the mask object; the mask dims a row, and SetIsWin sets it from a win flag.
 */
using MellaZo;
using SaveDataPacket;
using UnityEngine;
using UnityEngine.UI;

public class HouseItem : BaseGmManage
{
    /// <summary>
    /// 选中的数字
    /// </summary>
    Text labNum;

    Text labMoney;

    Text labObbs;
    ButtonExtend btnClick;
    GameObject mask;

    public override void Init()
    {
        base.Init();
        labNum = transform.Find("num").GetComponent<Text>();
        labMoney = transform.Find("money").GetComponent<Text>();
        btnClick = transform.GetComponent<ButtonExtend>();
        labObbs = transform.Find("odds").GetComponent<Text>();
        mask = transform.Find("mask").gameObject;
    }

    HorseData horseData;

    public bool canClick;

    /// <summary>
    /// When nowSkip is 0 or 1 a waiting state is shown; otherwise the grade and a 1-based rank
    /// appear, and only ranks 0 to 2 stay undimmed, so rank 4 shows as 5 under the mask.
    /// </summary>
    public void InitShow(RobotoData robot,PlayerInfo play,int nowSkip,int rank)
    {
        this.labNum.text=robot.Name;
        if(nowSkip==0||nowSkip==1)
        {
            this.labMoney.text="准备中...";
            this.labObbs.text="";
            this.mask.SetActive(false);
        }else
        {
            this.labMoney.text=robot.Grade.ToString("F0");
            this.labObbs.text=(rank+1).ToString();
            if(rank>=0&&rank<3)
            {
                this.mask.SetActive(false);
            }else
            {
                this.mask.SetActive(true);
            }
        }
    }


    public void InitShow(HorseData horseData, PlayerInfo play)
    {
        // Slot numbers are 1-based and two digits wide: Num 0 shows as 01.
        this.labNum.text = (horseData.Num + 1).ToString("D2");

        // A zero stake shows the no-bet text instead of a count.
        if (horseData.BuyNum == 0)
        {
            this.labMoney.text = "未下注";
        }
        else
        {
            this.labMoney.text = horseData.BuyNum.ToUnitString() + "注";
        }
        this.labObbs.text = "赔率:" + horseData.Odds.ToString("F1");
        btnClick.onClick_RemoveAllListener();
        btnClick.onClick_AddListener(() =>
        {
            if (canClick)
            {
              
            }
        });
        mask.SetActive(false);



    }


    public void SetIsWin(bool isWin)
    {
        mask.SetActive(!isWin);
    }


}
