/*
 * Popup listing every cooperation the player already has with one company. Init builds an
 * ItemManage from the CooperItem template under the scroll content, loads the "Stocktech" and
 * "Item" tables, and wires the refresh button, the attention toggle and the mask click. ShowView
 * clears the list, fills one finished card per stored id and then opens the popup. With no
 * cooperations it shows a hint instead and leaves the popup closed.
 */
using MellaZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CooperPanel : PopupUIbase
{
    Text attNum;

    XmlData config;
    XmlData itemConfig;

    ItemManage<CooperItem> itemlist;

    //刷新
    ButtonExtend btnRefesh;

    Toggle togAttention;

    PlayerInfo play;


    Company com;
    public override void Init()
    {
        base.Init();
        btnRefesh = transform.Find("Button").GetComponent<ButtonExtend>();
        
        itemlist = new ItemManage<CooperItem>(transform.Find("Cooper/Viewport/Content").Find("CooperItem").GetComponent<CooperItem>());

        config = new XmlData("Stocktech");
        itemConfig = new XmlData("Item");

        togAttention = transform.Find("Toggle").GetComponent<Toggle>();

        // Without a "300" collectable, the hint offers a second button that opens the bar panel;
        // with one, confirming refreshes the company's offer through coompManage and rebuilds this
        // list.
        btnRefesh.onClick_AddListener(() => {
            //邀请函不足
            if (play.GetCollectNum("300") < 1)
            {
                ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "邀请函不足,可从拍卖行购得", new string[] { "确定","免费获取" }, new UnityAction[] { () =>
                {
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                },()=> {
                    GameCenter.Single.ShowBarPanel();
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                }});
            }
            else
            {
                ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "将消耗一个邀请函，是否确认使用", new string[] { "确定", "取消" }, new UnityAction[] { () =>
                {
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                    play.coompManage.RefeshComCooomperation(com.typeid);
                    ShowView(com);
                },() =>
                {
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                } });
            }
        });

        togAttention.onValueChanged.AddListener((bool bo) =>
        {
            play.setting.CooperationAttention = bo;
        });

        // Clicking outside the popup closes it.
        OnClickMaskCallback(()=> {
            HideView();
        });

    }

    public void ShowView(Company com)
    {
        if (play == null)
        {
            play = GetObject<PlayerInfo>();
        }
        this.com = com;
        // Hides the cards of the previous company before new ones are taken from the pool.
        itemlist.HideAll();

        if (play == null)
        {
            play = GetObject<PlayerInfo>();
        }


        //查看是否有可合作
        var coms = play.coompManage.GetAllCoomperation(com.typeid);
        if (coms.Count == 0)
        {
            GetObject<HintPanel>().ShowHint("提示", "暂无已合作商务", new string[] { "确定" }, new UnityAction[] { () =>
            {
                GetObject<HintPanel>().HideView();
            } });
            return;
        }

        for (int i = 0; i < coms.Count; i++)
        {
            string id = coms[i];
            // Empty ids are skipped without using a card.
            if (id != "")
            {
                CooperItem item = itemlist.Instantiate();
                string name = config[id]["name"];
                string value = config[id]["value"];
                string desc = config[id]["desc"];
                string charmneed = "";
                string money = "";

                string itemid = config[id]["itemid"];
                string itemname = itemConfig[itemid]["name"];
                string iocnName = config[id]["icon"];

                // Marked as already cooperating, so the empty price and charm strings are never
                // displayed and no callback is needed.
                item.InitView(GameCenter.Single.LoadCooperIocn(iocnName), name, string.Format(desc, itemname, value), money, charmneed, true);
            }
        }

        // The parameterless ShowView opens the popup only after the rows are filled.
        ShowView();


    }
}
