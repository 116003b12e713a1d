/*
 * Card for one product option: a title, an icon, a list of text lines cloned from a hidden
 * template, and a money line. A selected state shows a dark background with white text; the
 * unselected state hides it and uses black text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class ChangeProductItem : BaseGmManage
{
    private GameObject blackBG;
    private Text title;
    private Text label;
    private Text prafabText;
    private Text labMoney;
    private List<Text> items;
    private ButtonExtend btnBG;
    private Image icon;
    public UnityEngine.Events.UnityAction OnSelect;
    public void Init()
    {
        base.Init();

        blackBG = transform.Find("Image").gameObject;
        title = transform.Find("title").GetComponent<Text>();

        prafabText = transform.Find("raw/item").GetComponent<Text>();
        prafabText.gameObject.SetActive(false);

        label = transform.Find("label").GetComponent<Text>();
        btnBG = transform.GetComponent<ButtonExtend>();
        labMoney = transform.Find("money").GetComponent<Text>();
        icon = transform.Find("icon").GetComponent<Image>();
        btnBG.onClick_AddListener(() => { OnClick(); });
        items = new List<Text>();
    }

    /// <summary>
    /// The last raw entry always becomes the money line. In sell mode raw[0] is the stock shown in
    /// the label, so lines start at index 1. Example: {"12","price"} gives stock 12 and no lines,
    /// while {"A x2","B x1","cost"} in recipe mode gives two lines. Old lines are destroyed first,
    /// and the card ends unselected.
    /// </summary>
    public void SetText(string name, string icon, string[] raw, bool isSell = false)
    {
        int start = 0;
        if (!isSell)
        {
            label.text = "配方:";
            labMoney.text = raw[raw.Length - 1];
        }
        else
        {
            label.text = "库存:" + raw[0];
            labMoney.text = raw[raw.Length - 1];
            start = 1;
        }



        title.text = name;
        this.icon.sprite = GameCenter.Single.LoadItemIcon(icon);
        ClearItem();
        for (int i = start; i < raw.Length - 1; i++)
        {
            GameObject item = GameObject.Instantiate(prafabText.gameObject);
            item.transform.SetParent(prafabText.transform.parent, false);


            item.GetComponent<Text>().text = raw[i];
            item.SetActive(true);

            items.Add(item.GetComponent<Text>());


        }
        CancelSelect();
    }

    /// <summary>
    /// With isInit false the card is only highlighted, with no OnSelect call; the panel uses this
    /// to mark the current product.
    /// </summary>
    public void OnClick(bool isInit = true)
    {
        if (isInit)
        {
            OnSelect();
        }
        blackBG.SetActive(true);

        title.color = ConfigColor.white;
        label.color = ConfigColor.white;
        labMoney.color = ConfigColor.white;

        for (int i = 0; i < items.Count; i++)
        {
            items[i].color = ConfigColor.white;
        }
    }

    public void CancelSelect()
    {

        blackBG.SetActive(false);


        title.color = ConfigColor.Black;
        label.color = ConfigColor.Black;
        labMoney.color = ConfigColor.Black;
        for (int i = 0; i < items.Count; i++)
        {
            items[i].color = ConfigColor.Black;
        }
    }

    public void ClearItem()
    {
        for (int i = 0; i < items.Count; i++)
        {

            GameObject.Destroy(items[i].gameObject);
        }
        items.Clear();
    }
}
