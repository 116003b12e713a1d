/*
 * Drives one list row that shows either an auction lot or a stored collectible. The owning panel
 * fills it through InitAuctionPanel or InitCollect, then updates it during bidding through
 * SetButtonText and SetFinel, which rewrite the state label and the button's child text,
 * visibility and interactable flag. StartTween animates the background fill over five seconds as a
 * visible countdown, and OnDisable clears it so a hidden row shows no leftover progress.
 */
using DG.Tweening;
using MellaZo;
using SaveDataPacket;
using UnityEngine;
using UnityEngine.UI;

public class AuctionItem : BaseGmManage
{
    private Text labname;
    private Text labinfo;
    private Text labprice;
    private Text labFinal;
    private ButtonExtend btnClick;
    public Image imgBg;
    private Text labState;
    private Image imgIcon;

    /// <summary>
    /// Lot data kept from InitAuctionPanel so that RefreshView can read its State again;
    /// InitCollect leaves it unchanged.
    /// </summary>
    private AuctionitemData item;

    public override void Init()
    {
        base.Init();
        labname = transform.Find("name").GetComponent<Text>();
        labinfo = transform.Find("info").GetComponent<Text>();
        labprice = transform.Find("price").GetComponent<Text>();
        labFinal = transform.Find("final").GetComponent<Text>();
        imgBg = transform.Find("bg").GetComponent<Image>();
        btnClick = transform.Find("Button").GetComponent<ButtonExtend>();
        imgIcon = transform.Find("Image").GetComponent<Image>();
        labState = transform.Find("state").GetComponent<Text>();
        // Starts with an empty background so no countdown shows before StartTween runs.
        imgBg.fillAmount = 0;
    }

    public void InitAuctionPanel(Sprite icon, string name, string info, float price, AuctionitemData data, UnityEngine.Events.UnityAction action)
    {
        item = data;
        labFinal.text = "";
        int state = data.State;
        labname.text = name;
        labinfo.text = info;
        imgIcon.sprite = icon;
        labprice.text = "起拍价:" + price.ToUnitString("");
        btnClick.gameObject.SetActive(true);
        // Rows are reused, so old listeners are cleared first; without this a click would also
        // fire the action of the lot shown before.
        btnClick.onClick_RemoveAllListener();

        btnClick.onClick_AddListener(action);

        imgBg.fillAmount = 0;

        // Only 0 keeps the button usable; 1 and 5 hide it. Any other value, such as 2, 3 or 4,
        // falls to the not-won case, which the panel overwrites with SetButtonText(4) for a lot it
        // has just opened.
        switch (state)
        {
            case 0:
                labState.text = "未开拍";
                btnClick.transform.GetChild(0).GetComponent<Text>().text = "竞拍";
                btnClick.gameObject.SetActive(true);
                btnClick.interactable = true;
                break;
            case 1:
                labState.text = "已拍到";
                btnClick.transform.GetChild(0).GetComponent<Text>().text = "已成交";
                btnClick.gameObject.SetActive(false);
                break;
            case 5:
                labState.text = "停止拍卖";
                btnClick.transform.GetChild(0).GetComponent<Text>().text = "停止拍卖";
                btnClick.gameObject.SetActive(false);
                break;
            default:
                labState.text = "未拍到";
                btnClick.transform.GetChild(0).GetComponent<Text>().text = "竞拍失败";
                btnClick.gameObject.SetActive(false);
                btnClick.interactable = false;
                break;
        }

    }

    public void InitCollect(Sprite icon, string name, string info, int num, bool isShowButton, UnityEngine.Events.UnityAction action)
    {
        // The price label is reused for the owned count, and the state and final labels are
        // blanked, so no text from an earlier auction lot stays visible.
        labprice.text = "拥有数量:" + num;
        labState.text = "";
        labFinal.text = "";
        imgIcon.sprite = icon;
        labname.text = name;
        labinfo.text = info;
        btnClick.gameObject.SetActive(isShowButton);
        btnClick.onClick_RemoveAllListener();
        btnClick.onClick_AddListener(action);
        btnClick.interactable = true;
        btnClick.transform.GetChild(0).GetComponent<Text>().text = "使用";
    }

    public override void RefreshView()
    {
        base.RefreshView();
        // Only the stopped state is applied again here; other states keep whatever
        // InitAuctionPanel or SetButtonText last set.
        if (item.State == 5)
        {
            labState.text = "停止拍卖";
            btnClick.transform.GetChild(0).GetComponent<Text>().text = "停止拍卖";
            btnClick.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 标记最终的成交价/现价
    /// </summary>
    public void SetFinel(float money, bool isover=false)
    {
        // When isover is false the amount is labelled as the current bid; when it is true it is
        // labelled as the closing price.
        if(isover==false)
        {
            labFinal.text = "当前价:" + money.ToUnitString("");
        }
        else
        {
            labFinal.text = "成交价:" + money.ToUnitString("");
        }
    }

    /// <summary>
    /// 设置出价后面板，1 已拍到  2 未拍到  3 已出价  4 他人出价
    /// </summary>
    public void SetButtonText(int State)
    {
        // Values outside 1 to 4 leave the row unchanged. State 3 keeps the button visible but
        // disabled, so the player can't raise against their own bid.
        if (State == 3)
        {
            labState.text = "已出价";
            btnClick.transform.GetChild(0).GetComponent<Text>().text = "加价";
            btnClick.gameObject.SetActive(true);
            btnClick.interactable = false;
        }
        else if (State == 4)
        {
            labState.text = "他人出价";
            btnClick.transform.GetChild(0).GetComponent<Text>().text = "加价";
            btnClick.gameObject.SetActive(true);
            btnClick.interactable = true;
        }
        else if (State == 1)
        {
            labState.text = "已拍到";
            btnClick.transform.GetChild(0).GetComponent<Text>().text = "已成交";
            btnClick.gameObject.SetActive(false);
            btnClick.interactable = false;
        }
        else if (State == 2)
        {
            labState.text = "未拍到";
            btnClick.transform.GetChild(0).GetComponent<Text>().text = "竞拍失败";
            btnClick.gameObject.SetActive(false);
            btnClick.interactable = false;
        }
    }

    /// <summary>
    /// 播放倒计时背景动画
    /// </summary>
    public void StartTween()
    {
        // DOComplete first finishes any running fill, whose completion callback also resets it, so
        // a restart does not stack two tweens on the image.
        imgBg.DOComplete();
        imgBg.fillAmount = 0;
        // Fills from 0 to 1 over five seconds, then drops back to empty.
        imgBg.DOFillAmount(1, 5).OnComplete(() =>
          {
              imgBg.fillAmount = 0;
          });
    }

    public void OnDisable()
    {
        // Ends a running fill so it does not continue while the row is hidden.
        imgBg.DOComplete();
        imgBg.fillAmount = 0;
    }
}
