/*
 * Acts as a hub for a set of investment sub-screens. Init finds a scrollable grid of buttons and
 * the race, auction, robot-research and stock sub-panels, initializes each sub-panel once, and
 * wires the buttons to open a sub-panel and hide the grid. SetButtonPanel(true) is where
 * PlayerInfo is first resolved and where each button's locked mask is painted from the unlock
 * manager, so it must run before any click handler reads play. Sub-panels call
 * SetButtonPanel(true) again when they close, and RefreshView passes refreshes only to the
 * sub-panels currently visible.
 */
using DateTime = System.DateTime;
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using MellaZo;
using static ObjectManage;

public class InvestPanel : BaseGmManage
{
    /// <summary>
    /// Only Stock, Horse, Auction, Storeroom and RobotTech get click handlers. Build, talent and
    /// BuyBuild are looked up, but SetButtonPanel hides them every time it shows the grid.
    /// </summary>
    ButtonExtend btnStock,
                 btnHorse,
                btnBuild,
                btnAuction,
                btnStoreroom,
                btntalent,
                btnRobotTech,btnBuyBuild;
    GameObject btnsPanel;
    PlayHoursPanel horsePanel;
    AuctionPanel auctionPanel;
    HospitalPanel hospitalPanel;
    StockPanel stockPanel;
    RobotRacePanel robotManage;
    RobotTechPanel robotTech;

    PlayerInfo play;
    public override void Init()
    {
        base.Init();
        // Both path segments must exist under this object: Find returns null otherwise, and the
        // chained lookups would then throw.
        btnsPanel = transform.Find("Buttons/Scroll View").Find("Viewport/Content").gameObject;
        btnStock = btnsPanel.transform.Find("BtnStock").GetComponent<ButtonExtend>();
        btnHorse = btnsPanel.transform.Find("BtnHorse").GetComponent<ButtonExtend>();
        btnBuild = btnsPanel.transform.Find("BtnBuild").GetComponent<ButtonExtend>();
        btnAuction = btnsPanel.transform.Find("BtnAuction").GetComponent<ButtonExtend>();
        btnStoreroom = btnsPanel.transform.Find("BtnStoreroom").GetComponent<ButtonExtend>();
        btntalent = btnsPanel.transform.Find("Btntalent").GetComponent<ButtonExtend>();
        btnBuyBuild = btnsPanel.transform.Find("BtnBuyBuild").GetComponent<ButtonExtend>();
        btnRobotTech = btnsPanel.transform.Find("BtnRobotTech").GetComponent<ButtonExtend>();
        robotManage = transform.Find("RobotRacePanel").GetComponent<RobotRacePanel>();
        // Each sub-panel is a direct child of this object and is initialized here, before any
        // button can open it. Their Init methods reach the shared Bottom bar through
        // transform.parent, which is this object.
        robotManage.Init();
        auctionPanel = transform.Find("AuctionPanel").GetComponent<AuctionPanel>();
        auctionPanel.Init();
        robotTech = transform.Find("RobotTechPanel").GetComponent<RobotTechPanel>();
        robotTech.Init();
        stockPanel = transform.Find("StockPanel").GetComponent<StockPanel>();
        stockPanel.Init();
        // The handlers read play at click time, so they depend on the SetButtonPanel(true) call at
        // the end of Init having assigned it. The unlock checks here pass true, while the
        // display-only checks in SetButtonPanel pass false.
        btnHorse.onClick_AddListener(delegate
        {
            
			if (play.unLockManage.GetUnLockState("1", true))
			{
				robotManage.ShowView();
                play.unLockManage.SetShowFirstTips("22", null);
                SetButtonPanel(false);
			}
        });
        // Stock has no unlock check and turns off the home frame buttons itself. The race and
        // research handlers leave that step to their sub-panel's ShowView.
        btnStock.onClick_AddListener(delegate
        {
            
            stockPanel.ShowView();
            play.unLockManage.SetShowFirstTips("32", null);
            GameCenter.Single.homeFrame.SetButton(false);
            SetButtonPanel(false);
        });
        btnAuction.onClick.AddListener(delegate
        {
            
			if (play.unLockManage.GetUnLockState("4", true))
            {
                auctionPanel.ShowView();
                play.unLockManage.SetShowFirstTips("23", null);
                SetButtonPanel(false);
            }
        });
        btnStoreroom.onClick.AddListener(delegate
        {
            
			if (play.unLockManage.GetUnLockState("7", true))
			{
				// The storeroom has no panel of its own and reuses the auction sub-panel through
				// InitCollect. ShowColloctPanel repeats these steps without the unlock check.
				auctionPanel.InitCollect();
                play.unLockManage.SetShowFirstTips("24", null);
                SetButtonPanel(false);
			}
        });

        btnRobotTech.onClick_AddListener(delegate
        {
            if (play.unLockManage.GetUnLockState("6", true)) {
                robotTech.ShowView();
                play.unLockManage.SetShowFirstTips("21", null);
                SetButtonPanel(false);
            }
        });
        // Besides showing the grid, this call is what first assigns play; without it the click
        // handlers above would dereference a null player.
        SetButtonPanel(true);
    }
    public void ShowColloctPanel()
    {
        
        auctionPanel.InitCollect();
        play.unLockManage.SetShowFirstTips("24", null);
        SetButtonPanel(false);
    }
    /// <summary>
    /// Showing the grid repaints each lockable button: a locked one gets its mask with the
    /// open-time text from SetButtonShow, and an unlocked one has the mask hidden. A call with
    /// false returns at once, so it never resolves play.
    /// </summary>
    public void SetButtonPanel(bool isActive)
    {
        btnsPanel.SetActive(isActive);
        if (isActive == false)
        {
            return;
        }

        if (play == null)//防止外部调用
        {
            play = GetObject<PlayerInfo>();
        }
        // If no PlayerInfo is registered yet, the grid is still shown but its masks keep whatever
        // state they had.
        if(play == null)
        {
            return;
        }
		bool isUnlocked = play.unLockManage.GetUnLockState("1", false);
		if (isUnlocked == false)
        {
            SetButtonShow(btnHorse.transform, play.unLockManage.GetOpenPlayTime("1"));
        }
        else
        {
            btnHorse.transform.Find("mask").gameObject.SetActive(false);
        }
        // Stock is treated as always unlocked, so its mask is never shown.
        btnStock.transform.Find("mask").gameObject.SetActive(false);
        isUnlocked = play.unLockManage.GetUnLockState("4", false);
        if (isUnlocked == false)
        {
            SetButtonShow(btnAuction.transform, play.unLockManage.GetOpenPlayTime("4"));
        }
        else
        {
            btnAuction.transform.Find("mask").gameObject.SetActive(false);
        }

        isUnlocked = play.unLockManage.GetUnLockState("7", false);
        if (isUnlocked == false)
        {
            SetButtonShow(btnStoreroom.transform, play.unLockManage.GetOpenPlayTime("7"));
        }
        else
        {
            btnStoreroom.transform.Find("mask").gameObject.SetActive(false);
        }
        isUnlocked = play.unLockManage.GetUnLockState("6", false);
        if (isUnlocked == false)
        {
            SetButtonShow(btnRobotTech.transform, play.unLockManage.GetOpenPlayTime("6"));
        }
        else {
            btnRobotTech.transform.Find("mask").gameObject.SetActive(false);
        }
        btnBuild.gameObject.SetActive(false);
        btntalent.gameObject.SetActive(false);
        btnBuyBuild.gameObject.SetActive(false);
    }
    public override void ShowView()
    {
        base.ShowView();
        SetButtonPanel(true);
    }
    /// <summary>
    /// Closes every sub-panel and the shared Bottom bar, so the next ShowView starts from the
    /// button grid, which ShowView re-enables.
    /// </summary>
    public override void HideView()
    {
        base.HideView();
        auctionPanel.gameObject.SetActive(false);
        stockPanel.gameObject.SetActive(false);
        robotManage.gameObject.SetActive(false);
        robotTech.gameObject.SetActive(false);
        transform.Find("Bottom").gameObject.SetActive(false);
    }
    /// <summary>
    /// Expects a child named mask whose first child carries a Text component; con is shown there
    /// unchanged.
    /// </summary>
    public void SetButtonShow(Transform tran, string con)
    {
        tran.Find("mask").gameObject.SetActive(true);
        tran.Find("mask").GetChild(0).GetComponent<Text>().text = con;
    }
    /// <summary>
    /// Only visible views are refreshed. The research panel is rebuilt through ShowView, which also
    /// re-registers its back button.
    /// </summary>
    public override void RefreshView()
    {
        base.RefreshView();
        if (btnsPanel.gameObject.activeSelf)
        {
            SetButtonPanel(true);
        }
        if (robotManage.IsActive())
        {
            robotManage.InitShow();
        }
        if(stockPanel.IsActive())
        {
            stockPanel.RefreshPanelShow();
        }
        if (robotTech.IsActive()) {
            robotTech.ShowView();
        }
    }
}
