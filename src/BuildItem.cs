/*
 * List row for a property card, filled in one of three ways: as a purchase offer, as an owned
 * property offered for sale, or as a generic title, description and time entry. Init caches the
 * child texts, icon and button by path; the two InitShow methods replace the button's listeners so
 * a reused row keeps only the latest action.
 */
using UnityEngine;
using UnityEngine.UI;
using MellaZo;

public class BuildItem : BaseGmManage
{
    private Text labroomNum;
    private Text labaddress;
    private Text labprice;
    private ButtonExtend btnClick;
    private Image imgIcon;


    public override void Init()
    {
        base.Init();
        labroomNum = transform.Find("roomNum").GetComponent<Text>();
        labaddress = transform.Find("address").GetComponent<Text>();
        labprice = transform.Find("price").GetComponent<Text>();
        btnClick = transform.Find("Button").GetComponent<ButtonExtend>();
        imgIcon = transform.Find("Image").GetComponent<Image>();
    }

    /// <summary>
    /// The button caption and interactability follow isSell, so a sold property shows as sold and
    /// cannot be clicked. Price is formatted through ToUnitString.
    /// </summary>
    public void InitShowBuy(Sprite icon, int room, string address, float price, bool isSell, UnityEngine.Events.UnityAction action)
    {
        labroomNum.text = "容纳人数:" + room;
        labaddress.text = "地址:" + address;
        imgIcon.sprite = icon;
        labprice.text = "总价:" + MellaZo.ToolExent.ToUnitString(price, "");
        btnClick.onClick_RemoveAllListener();
        btnClick.onClick_AddListener(action);
        if (isSell)
        {
            btnClick.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = "已售出";
        }
        else
        {
            btnClick.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = "购买";
        }

        btnClick.interactable = !isSell;
    }

    /// <summary>
    /// Unlike the buy variant, price is shown with plain ToString, and the assigned company name is
    /// appended to the capacity line after a tab.
    /// </summary>
    public void InitShowSell(Sprite icon, int room, string address, float price, string com, UnityEngine.Events.UnityAction action, UnityEngine.Events.UnityAction sllot)
    {
        labroomNum.text = "容纳人数:" + room + "\t分配:" + com;
        labaddress.text = "地址:" + address;
        imgIcon.sprite = icon;
        labprice.text = "总价:" + price.ToString();
        btnClick.onClick_RemoveAllListener();
        btnClick.onClick_AddListener(action);
        btnClick.interactable = true;
        btnClick.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = "出售";

    }

    /// <summary>
    /// Only texts and icon are set; the button and its listeners are left as they were.
    /// </summary>
    public void ShowContect(Sprite icon, string title, string des, string time)
    {
        labroomNum.text = title;
        labaddress.text = des;
        imgIcon.sprite = icon;
        labprice.text = time;
    }
}
