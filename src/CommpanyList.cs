/*
 * Displays the player's companies as a scrolling list built from a hidden template item, plus a
 * button that opens the company-creation panel. RefreshList rebuilds the items from the player's
 * product line. Each item adds a closure to OnRefresh, and a coroutine calls that closure every
 * frame to keep the asset labels current. Clicking an item hides all panels and opens that
 * company's details.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MellaZo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 公司列表
/// </summary>
public class CommpanyList :BaseGmManage
{
    GameObject prefabCommpany;
    List<GameObject> listItem;
    ButtonExtend btnCreate;
    CreateComPanel createPanel;//创建公司面板

    /// <summary>
    /// A multicast delegate holding one asset-label update per item. It is reset whenever the list
    /// is rebuilt, so closures of destroyed items stop running.
    /// </summary>
    UnityAction OnRefresh;//刷新函数
    private void initCommpanyItem(Transform item, Company industry) { 
        //填入数据
        Text txtname = item.Find("name").GetComponent<Text>();
        Text labProPerty = item.Find("Property").GetComponent<Text>();
        Text txtTime = item.Find("time").GetComponent<Text>();
        txtname.text = industry.name;
        labProPerty.text = "可用资产:" + industry.money.ToUnitString("");
        // The displayed year is the company's year minus Unit.offsetYear.
        txtTime.text = "创办时间:考拉"
            +(industry.time.Year-Unit.offsetYear) + "年"
            + industry.time.Month + "月"
            + industry.time.Day + "日";
        item.Find("Button").GetComponent<ButtonExtend>().
            onClick_AddListener(() => {
                GameCenter.Single.HideAllPanel();
                GameCenter.Single.industryInfo.InitIndustry(industry);
            });
        //设置刷新函数
        OnRefresh += () =>
        {
            labProPerty.text = "可用资产:" + industry.money.ToUnitString("");
        };
        //加载图片
        item.Find("Image").GetComponent<Image>().sprite = GameCenter.Single.LoadComIcon(industry.companyData.Typeid);        
    }

    public override void ShowView()
    {
        base.ShowView();
        RefreshList();
    }

    /// <summary>
    /// Runs once per frame for as long as the object stays active. Unity stops the coroutine when
    /// the object is disabled, and OnEnable starts a new one.
    /// </summary>
    IEnumerator StartRefresh() {
        
        while (true)
        {
            yield return 0;
            if (OnRefresh != null)
            {
                OnRefresh();
            }

        
        }
    }

    private void OnEnable()
    {
        StartCoroutine(StartRefresh());
    }

    //初始化
    public override void Init() {
        base.Init();
        listItem = new List<GameObject>();
        prefabCommpany = transform.Find("Scroll View/Viewport").Find("Content/ComItem").gameObject;
        btnCreate = transform.Find("Scroll View/Viewport").Find("Content/CreateCom").GetComponent<ButtonExtend>();
        // The creation panel is found and initialised lazily on the first click, then reused.
        btnCreate.onClick.AddListener(() =>
        {
            if (createPanel == null) {
                createPanel = transform.Find("CreateComPanel").GetComponent<CreateComPanel>();
                createPanel.Init();
            }
            createPanel.ShowView();
        });
    }

    /// <summary>
    /// Expects at least one company; with an empty list, indexing listItem[0] throws.
    /// </summary>
    public RectTransform GetFirstItmeButton() {
        return listItem[0].transform.Find("Button").GetComponent<RectTransform>();
    }

    //刷新公司列表
    public void RefreshList()
    {
        // OnRefresh is also cleared after the old items are destroyed, before the new items add
        // their closures.
        OnRefresh = null;//刷新函数
        PlayerInfo player = GetObject<PlayerInfo>();
        for (int i = 0; i < listItem.Count; i++)
        {
            Destroy(listItem[i].gameObject);
        }
        listItem.Clear();
        OnRefresh = null;
        for (int i = 0; i < player.myPLine.productLine.Count; i++)
        {
            GameObject go = Instantiate(prefabCommpany);
            go.transform.SetParent(prefabCommpany.transform.parent,false);
            // After SetParent the copy is the last child. Moving it to childCount-2 puts it just
            // before the child that was last, so that child stays at the end and companies appear
            // in product-line order ahead of it.
            go.transform.SetSiblingIndex(go.transform.parent.childCount-2);
            initCommpanyItem(go.transform, player.myPLine.productLine[i]);
            go.gameObject.SetActive(true);
            listItem.Add(go);
        }
    }



}
