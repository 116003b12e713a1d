/*
 * Runs the management screen for one company. Init looks up the UI parts by hierarchy path,
 * initialises the sub-panels and wires their buttons. InitIndustry then binds a Company and builds
 * the production-and-sales view. The top button panel works as a menu: opening a sub-view hides it
 * through SetButtonState(false), and Back either restores the menu or closes the screen. Update
 * refreshes the company labels every frame, and refreshes the sell row, raw-material rows and
 * product-line items only while isShow is set. AutoLayOut re-enables the scroll sections one frame
 * apart, guarded by isLayOutOver, which RefreshMake also checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using MellaZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class IndustryInfo : BaseGmManage
{
    /// <summary>
    /// The company being shown, set by InitIndustry. The button handlers read it at click time, so
    /// they assume InitIndustry has already run.
    /// </summary>
    public Company industry;
    // 底部
    private ButtonExtend btnBack;
    private Text labName;
    private Text labtitle2;
    // 中间
    // 生产与购买
    private RawItem prefabRawItem;

    private Text labComName;
    private Text labInfo;
    private Text labComMoney;
    private Text labStaffInfo;
    private ButtonExtend btnhire;
    private ButtonExtend btnfire;
    private ButtonExtend btnInto;
    private ButtonExtend btnOut;
    private ButtonExtend btnStaffsSet;
    /// <summary>
    ///     出售
    /// </summary>
    private Text labSellInfo;

    private Text labSellNum;
    private Image imgSellIcon;
    private Text labSellStaff;
    private ButtonExtend btnAdvert;
    private ButtonExtend btnChangeSell;

    /// <summary>
    /// Pool of clones of prefabRawItem created by RefreshShowBuyRaw. ClearRawList hides them rather
    /// than destroying them, and GetDisableItem hands them out again. The prefab itself is never in
    /// this list.
    /// </summary>
    private List<RawItem> rawItems;

    private ButtonExtend batchBuy;
    private ButtonExtend btnFold;
    public GameObject auto_info;
    private PlayerInfo play;
    private ChangeProductPanel changePanel;
    public ManageStaffPanel managestaff;
    private SetManagersPanel setManagerPanel;
    private BuyRawPanel buyRawPanel;
    private ItemManage<IndustryStaffsItem> staffsItem;
    /// <summary>
    /// Distinct ids of buyable raw materials needed by the company's producible products, built by
    /// RefreshRawList and cleared only in InitIndustry.
    /// </summary>
    private List<string> rawList;
    private Transform makeAndSellPanel;
    private Transform SellPanel;
    private Transform CommpanyInfo;
    private ButtonExtend btnLineAdd;
    private ChangeValuePanel monyChangePanel;

    private GameObject BtnPanel;
    private Button btnMAS;
    private Button btnSM;
    private Button btnCSAT;
    private Button btnManager;
    private Button btnCooper;

    private StaffsAndBuildPanel staffsAndBuildPanel;
    private ScienceAndTechnologyPanel SATPanel;
    private ScienceAndTechnologyPanel CompeletSATPanel;
    public BuildPanel buildPanel;
    public ManagerPanel managerPanel;
    private ManagerInfoPanel MIPanel;
    private CooperPanel coomperationPanel;

    private CoomperationInfoItem coomperationItem;
    private BuildInfoItem buildInfo;

    /// <summary>
    /// The company's XML "material" field split on ';'. JudgeCanBuy reads it, and the batch-buy
    /// handler passes it to BuyRawPanel.
    /// </summary>
    private string[] material;

    private XmlData itemdata;
    /// <summary>
    /// Gates the per-frame product-line refresh in Update. InitMakeAndSell sets it;
    /// SetButtonState(true), OnDisable and InitIndustry clear it.
    /// </summary>
    private bool isShow = false;

    /// <summary>
    /// Assigned by InitMakeAndSell from the company's building list; if several entries are Market,
    /// the last one wins. The sell row and the advert and change-sell buttons use it.
    /// </summary>
    private Market market;
    /// <summary>
    /// Number of producible products when rawList was last built. RefreshShowBuyRaw compares it
    /// with the live count, so if research raises the count from 3 to 4, the raw list is rebuilt
    /// and layout rerun.
    /// </summary>
    private int CanProductNum;

    public override void Init()
    {
        base.Init();
        // Registers this instance so GetObject<IndustryInfo>() can return it, as ShowBuildCenter
        // relies on.
        this.AddObject(this);

        rawItems = new List<RawItem>();



        //初始化商圈与经理
        managerPanel = transform.Find("ManagerPanel").GetComponent<ManagerPanel>();
        // Each sub-panel is initialised once here; from then on the menu buttons and Back only
        // show and hide them.
        managerPanel.Init();
        buildPanel = transform.Find("BuildPanel").GetComponent<BuildPanel>();
        buildPanel.Init();
        staffsAndBuildPanel = transform.Find("StaffsAndBuildPanel").GetComponent<StaffsAndBuildPanel>();
        staffsAndBuildPanel.Init();
        coomperationPanel = transform.Find("CooperPanel").GetComponent<CooperPanel>();
        coomperationPanel.Init();
        CompeletSATPanel = transform.Find("ScienceAndTechnologyPanel").GetComponent<ScienceAndTechnologyPanel>();
        CompeletSATPanel.Init();

        // 公司信息
        CommpanyInfo = transform.Find("Com");
        btnBack = transform.Find("Bottom/Back").GetComponent<ButtonExtend>();
        labName = transform.Find("Bottom/Text").GetComponent<Text>();
        labtitle2 = transform.Find("Bottom/title1").GetComponent<Text>();

        //左侧公司
        makeAndSellPanel = transform.Find("MakeAndSell");
        // Scroll content holding the make-and-sell sections; the lookups that follow are relative
        // to it.
        Transform tran = makeAndSellPanel.Find("Viewport/Content");

        MIPanel = tran.Find("ManagerInfoPanel").GetComponent<ManagerInfoPanel>();
        MIPanel.Init();
        SATPanel = tran.Find("ScienceAndTechnologyPanel").GetComponent<ScienceAndTechnologyPanel>();
        SATPanel.Init();
        tran.Find("ScienceAndTechnologyPanel/btnCompelet").GetComponent<ButtonExtend>().onClick_AddListener(ShowSATBCompelet);

        // 购买
        prefabRawItem = tran.Find("Buy/RawContent/RawItem").GetComponent<RawItem>();

        //出售

        labSellInfo = tran.Find("Sell/Content").Find("info/num").GetComponent<Text>();
        imgSellIcon = tran.Find("Sell/Content").Find("num/Image").GetComponent<Image>();
        labSellStaff = tran.Find("Sell/Content").Find("info/name").GetComponent<Text>();
        labSellNum = tran.Find("Sell/Content").Find("num/num").GetComponent<Text>();
        btnAdvert = tran.Find("Sell/Content").Find("info/Button").GetComponent<ButtonExtend>();
        btnChangeSell = tran.Find("Sell/Content").Find("num/Button").GetComponent<ButtonExtend>();

        changePanel = transform.Find("ChangeProduct").GetComponent<ChangeProductPanel>();

        batchBuy = tran.Find("Buy/head/batchBuy").GetComponent<ButtonExtend>(); //一键采购
        auto_info = tran.Find("Buy/info/Text").gameObject; //自动采购
        btnFold = tran.Find("Buy/head/fold").GetComponent<ButtonExtend>(); //折叠
        buildInfo = tran.Find("shopBuild").GetComponent<BuildInfoItem>();
        buildInfo.Init();
        coomperationItem = tran.Find("Cooperation").GetComponent<CoomperationInfoItem>();
        coomperationItem.Init();

        //上方移出功能菜单
        BtnPanel = transform.Find("buttonPanel").gameObject;
        btnMAS = BtnPanel.transform.Find("Viewport/Content/btnMakeAndSell").GetComponent<Button>();
        btnSM = BtnPanel.transform.Find("Viewport/Content/btnStaffsManage").GetComponent<Button>();
        btnCSAT = BtnPanel.transform.Find("Viewport/Content/btnComSAT").GetComponent<Button>();
        btnManager = BtnPanel.transform.Find("Viewport/Content/btnManager").GetComponent<Button>();
        btnCooper = BtnPanel.transform.Find("Viewport/Content/btnCooperation").GetComponent<Button>();

        // Reads material, rawList and industry when clicked, so it always uses the company from
        // the last InitIndustry.
        batchBuy.onClick_AddListener(delegate { buyRawPanel.InitView(material, rawList, industry.typeid, industry); });
        btnFold.onClick_AddListener(delegate
        {
            // The fold state is stored in the button's y scale: 1 means expanded and -1 means
            // folded, and DOScaleY flips it over 0.2 s. The comparison is exact, so a click during
            // the flip matches neither branch and is ignored.
            if (btnFold.transform.localScale.y == 1)
            {
                // Clearing isRefeshRaw makes RefreshShowBuyRaw return before repopulating, so the
                // hidden rows stay hidden. Unfolding sets it again, and the next refresh rebuilds
                // the rows.
                industry.isRefeshRaw = false;
                btnFold.transform.DOScaleY(-1, 0.2f);
                prefabRawItem.gameObject.SetActive(false);
                ClearRawList();
                StartCoroutine(AutoLayOut());
            }
            else if (btnFold.transform.localScale.y == -1)
            {
                industry.isRefeshRaw = true;
                prefabRawItem.gameObject.SetActive(true);
                btnFold.transform.DOScaleY(1, 0.2f);
            }
        });

        labInfo = transform.Find("Com/info").GetComponent<Text>();
        labComName = transform.Find("Com/title").GetComponent<Text>();
        labComMoney = transform.Find("Com/staff").GetComponent<Text>();

        btnInto = transform.Find("Com/btnInto").GetComponent<ButtonExtend>();
        btnOut = transform.Find("Com/btnOut").GetComponent<ButtonExtend>();
        btnStaffsSet = transform.Find("Com/btnstaffs").GetComponent<ButtonExtend>();
        labStaffInfo = transform.Find("Com/Staffs/staff").GetComponent<Text>();
        btnhire = transform.Find("Com/Staffs/btnhire").GetComponent<ButtonExtend>();
        btnfire = transform.Find("Com/Staffs/btnfire").GetComponent<ButtonExtend>();

        btnLineAdd = tran.Find("Staffs/Content").Find("addLine/Button").GetComponent<ButtonExtend>();

        setManagerPanel = transform.Find("SetManagersPanel").GetComponent<SetManagersPanel>();
        setManagerPanel.Init();

        //增加资金
        btnInto.onClick_AddListener(delegate
        {
            // The ChangeValuePanel is looked up once and cached; Update also uses the cached
            // reference to refresh it while it is open.
            if (monyChangePanel == null)
            {
                monyChangePanel = this.GetObject<ChangeValuePanel>();
            }
            monyChangePanel.ShowIntoMoney(industry);
            play.unLockManage.SetShowFirstTips("2");
        });
        //提取资金
        btnOut.onClick_AddListener(delegate
        {
            if (monyChangePanel == null)
            {
                monyChangePanel = this.GetObject<ChangeValuePanel>();
            }
            monyChangePanel.ShowOutMoney(industry);
            play.unLockManage.SetShowFirstTips("3");
        });
        btnLineAdd.onClick_AddListener(delegate
        {
            // The callback rebuilds the whole screen once the line is bought, so the new line item
            // appears and the five-line limit on the add button is checked again.
            industry.BuyProductLine(delegate { InitIndustry(industry); });
            play.unLockManage.SetShowFirstTips("16");
        });
        //打开工人管理界面
        btnStaffsSet.onClick_AddListener(delegate
        {
            managestaff.ShowMakeStaff(industry);
            play.unLockManage.SetShowFirstTips("14");
        });
        btnfire.onClick_AddListener(delegate
        {
            managestaff.ShowMakeStaffFire(industry);
            play.unLockManage.SetShowFirstTips("5");
        });
        btnhire.onClick_AddListener(delegate
        {
            managestaff.ShowMakeStaffHire(industry);
            play.unLockManage.SetShowFirstTips("4");
        });

        //打开更改产品页面
        changePanel.Init();
        // After a product is chosen in the change panel, RefreshLabel runs with its default, which
        // includes a layout pass.
        changePanel.OnSelect = RefreshLabel;
        btnBack.onClick_AddListener(delegate
        {
            // Only the first matching case acts. If the menu or the make-and-sell view is visible,
            // the screen closes and GameCenter shows panel 0; otherwise the first active sub-view
            // is hidden and the menu returns.
            if (BtnPanel.gameObject.activeSelf)
            {
                gameObject.SetActive(false);
                ClearRawList();
                GameCenter.Single.ShowPanel(0);
            }
            else if (makeAndSellPanel.gameObject.activeSelf)
            {
                makeAndSellPanel.gameObject.SetActive(false);
                gameObject.SetActive(false);
                ClearRawList();
                GameCenter.Single.ShowPanel(0);
            }
            else if (staffsAndBuildPanel.IsActive())
            {
                staffsAndBuildPanel.HideView();
                SetButtonState(true);
            }
            else if (SATPanel.IsActive())
            {
                SATPanel.HideView();
                SetButtonState(true);
            }
            else if (MIPanel.IsActive())
            {
                MIPanel.HideView();
                SetButtonState(true);
            }
            else if (coomperationPanel.IsActive())
            {
                coomperationPanel.HideView();
                SetButtonState(true);
            }
        });
        // Both handlers use the market field as it stands at click time.
        btnAdvert.onClick_AddListener(() => { managestaff.ShowMakeStaff(market); });
        btnChangeSell.onClick_AddListener(() => { changePanel.ShowView(market, true); });


        btnMAS.onClick.AddListener(() =>
        {
            InitMakeAndSell();
            play.unLockManage.SetShowFirstTips("11", () => { this.GetObject<Guide>().ShowGuide(batchBuy.GetComponent<RectTransform>()); });
            SetButtonState(false);
            labtitle2.text = "生产与销售";
        });

        btnSM.onClick.AddListener(() =>
        {
            // When GetUnLockState is false the click does nothing. SetButtonState uses the same
            // key for this button's mask, so the two must stay in step.
            if (play.unLockManage.GetUnLockState("3"))
            {
                staffsAndBuildPanel.ShowView(industry);
                play.unLockManage.SetShowFirstTips("12");
                SetButtonState(false);
                labtitle2.text = "分店管理";
            }
        });

        btnCSAT.onClick.AddListener(() =>
        {
            SATPanel.InitShowScienceInfo(industry.typeid, false);
            play.unLockManage.SetShowFirstTips("13");
            SetButtonState(false);
            labtitle2.text = "科技研究";
        });
        btnManager.onClick.AddListener(() =>
        {
            if (play.unLockManage.GetUnLockState("5"))
            {
                MIPanel.ShowView(industry);
                play.unLockManage.SetShowFirstTips("14");
                SetButtonState(false);
                labtitle2.text = "职业经理";
            }
        });
        btnCooper.onClick.AddListener(() =>
        {
            if (play.unLockManage.GetUnLockState("2"))
            {
                coomperationPanel.ShowView(industry);
                play.unLockManage.SetShowFirstTips("15");
                SetButtonState(false);
                labtitle2.text = "商务合作";
            }
        });


        this.AddObject(this);
        // Empty until InitIndustry parses the company data, so batch buy before that passes an
        // empty array.
        material = new string[] { };
        rawList = new List<string>();

        buyRawPanel = transform.Find("BuyRawPanel").GetComponent<BuyRawPanel>();
        buyRawPanel.Init();
        // BuyRawPanel calls back into RefreshProductline, so purchases update the sell row, raw
        // rows and line items.
        buyRawPanel.RefreshIndustryInfo = RefreshProductline;

        managestaff = transform.Find("ManageStaffPanel").GetComponent<ManageStaffPanel>();
        managestaff.Init();
        itemdata = new XmlData("Item");
        // Pool of product-line items cloned from the template under Staffs/Content; HideAll
        // recycles them before each rebuild.
        staffsItem = new ItemManage<IndustryStaffsItem>(tran.Find("Staffs/Content/item").GetComponent<IndustryStaffsItem>());

        labtitle2.text = "";


    }

    public void GoToScience()
    {

        // Converts the science panel's anchored y into a normalized scroll position, where 1 is
        // the top. With content 2000 high, panel height 800 and anchored y -1400, the offset is
        // -600, giving -600/2000 + 1 = 0.7.
        float contentHeight = (makeAndSellPanel.Find("Viewport/Content").transform as RectTransform).sizeDelta.y;

        float scienceOffset = (SATPanel.transform as RectTransform).anchoredPosition.y + (makeAndSellPanel.transform as RectTransform).sizeDelta.y;

        float position = scienceOffset / contentHeight + 1;
        makeAndSellPanel.GetComponent<ScrollRect>().verticalNormalizedPosition = position;
    }

    public void InitIndustry(Company industry)
    {

        ShowView();
        // PlayerInfo is fetched on the first call only. Handlers wired in Init that use play rely
        // on this call having happened.
        if (play == null)
        {
            play = this.GetObject<PlayerInfo>();
            play.unLockManage.SetShowFirstTips("11", () => { StartCoroutine(StartShowGuide()); });
        }
        CanProductNum = 0;

        // Resetting rawList and hiding line items here lets RefreshRawList and InitMakeAndSell
        // rebuild them for the new company without leftovers.
        rawList.Clear();
        staffsItem.HideAll();
        var xml = new XmlData("Company");
        // The material list comes from the Company XML entry for the company's typeid, split on
        // ';'.
        material = xml[industry.typeid]["material"].Split(';');
        this.industry = industry;
        RefreshComponyInfo();
        // The panel is hidden before InitMakeAndSell re-enables it and AutoLayOut lays it out
        // again.
        makeAndSellPanel.gameObject.SetActive(false);
        labName.text = industry.name;
        isShow = false;
        InitMakeAndSell();
        RefreshRawList();
        // A zero-duration tween snaps the fold icon to the company's stored isRefeshRaw state
        // without animating.
        if (industry.isRefeshRaw)
        {
            btnFold.transform.DOScaleY(1, 0);
        }
        else
        {
            btnFold.transform.DOScaleY(-1, 0);
        }
        StartCoroutine(AutoLayOut());
    }

    IEnumerator StartShowGuide()
    {
        // Waits one frame, then shows the guide on the batch-buy button only while the guide step
        // is below 4.
        yield return 0;
        if (play.unLockManage.GetGuideStep() < 4)
            this.GetObject<Guide>().ShowGuide(batchBuy.GetComponent<RectTransform>());
    }

    /// <summary>
    /// Passing true shows the menu, updates the lock masks, hides every sub-view and clears the
    /// title; passing false only hides the menu.
    /// </summary>
    public void SetButtonState(bool isAcitve)
    {
        BtnPanel.SetActive(isAcitve);
        if (isAcitve)
        {
            btnMAS.transform.Find("mask").gameObject.SetActive(false);

            // Locked features get a mask showing their GetOpenPlayTime text, and unlocked ones
            // have the mask hidden. The make-and-sell and science buttons are always unmasked.
            if (!play.unLockManage.GetUnLockState("3", false))
            {
                SetButtonShow(btnSM.transform, play.unLockManage.GetOpenPlayTime("3"));
            }
            else
            {
                btnSM.transform.Find("mask").gameObject.SetActive(false);
            }

            btnCSAT.transform.Find("mask").gameObject.SetActive(false);

            if (!play.unLockManage.GetUnLockState("5", false))
            {
                SetButtonShow(btnManager.transform, play.unLockManage.GetOpenPlayTime("5"));
            }
            else
            {
                btnManager.transform.Find("mask").gameObject.SetActive(false);
            }

            if (!play.unLockManage.GetUnLockState("2", false))
            {
                SetButtonShow(btnCooper.transform, play.unLockManage.GetOpenPlayTime("2"));
            }
            else
            {
                btnCooper.transform.Find("mask").gameObject.SetActive(false);
            }

            staffsAndBuildPanel.HideView();
            SATPanel.HideView();
            buildPanel.HideView();
            managerPanel.HideView();
            MIPanel.HideView();
            coomperationPanel.HideView();
            makeAndSellPanel.gameObject.SetActive(false);
            managestaff.HideView();
            buyRawPanel.HideView();

            isShow = false;
            labtitle2.text = "";
        }


    }

    /// <summary>
    /// Expects the mask's first child to carry a Text component; that child receives the given
    /// string.
    /// </summary>
    public void SetButtonShow(Transform tran, string con)
    {
        tran.Find("mask").gameObject.SetActive(true);
        tran.Find("mask").GetChild(0).GetComponent<Text>().text = con;
    }


    /// <summary>
    /// 生生产与销售
    /// </summary>
    public void InitMakeAndSell()
    {
        // Counts ProductLine entries so the add-line button shows only below five lines: four
        // lines keep it visible, five hide it.
        int lineNum = 0;
        staffsItem.HideAll();
        MIPanel.ShowView(industry);
        coomperationItem.ShowView(industry);
        buildInfo.ShowView(industry);
        SATPanel.InitShowScienceInfo(industry.typeid, false);
        isShow = true;
        // The company's building list mixes Market and ProductLine entries; each ProductLine gets
        // a pooled item wired to the change-product and staff panels.
        for (int i = 0; i < industry.industry.Count; i++)
        {
            if (industry.industry[i] is Market)
            {
                market = industry.industry[i] as Market;
            }
            else if (industry.industry[i] is ProductLine)
            {
                var lineItem = staffsItem.Instantiate();
                lineItem.InitView(industry.industry[i]);
                lineItem.ChangProduct = changePanel.ShowView;
                lineItem.ShowMakeStaff = managestaff.ShowMakeStaff;
                lineNum++;
            }
        }
        btnLineAdd.gameObject.SetActive(lineNum < 5);
        makeAndSellPanel.gameObject.SetActive(true);
        // Fills the sell row, raw rows and line items, then starts a layout pass.
        RefreshProductline();
    }

    /// <summary>
    /// Besides the product-line refresh, this refreshes BuyRawPanel when it is open and always
    /// refreshes the registered ChangeValuePanel.
    /// </summary>
    public void RefreshLabel(bool isLayOut = true)
    {
        RefreshProductline(isLayOut);
        if (buyRawPanel.IsActive())
        {
            buyRawPanel.RefreshView();
        }

        this.GetObject<ChangeValuePanel>().RefreshView();

    }

    public void RefreshManager()
    {
        // An empty manager id leaves auto_info untouched. A set id shows it only when the player's
        // manager list resolves that id; otherwise it is hidden.
        if (industry.manager.Id != "")
        {
            auto_info.gameObject.SetActive(true);
            if (play.managers.GetManager(industry.manager.Id) == null)
            {
                auto_info.gameObject.SetActive(false);
                return;
            }
        }
    }

    private void RefreshSellShow(Market market)
    {
        // A null market, meaning none has been found yet, leaves the sell labels unchanged.
        if (market == null)
        {
            return;
        }
        // For example, 3 staff producing 12.6 per day display as "3人" on one line and "13/天" on
        // the next, since F0 rounds.
        labSellInfo.text = market.GetData().Staffs.Num + "人" + "\n" + market.GetStaffsMakeNum().ToString("F0") + "/天";
        // Shows the product name with its stock from the player's packet, then the sell price for
        // this company type, rounded to a whole number.
        labSellNum.text = itemdata[market.GetData().Proudctid]["name"] + "[库存:" + GetObject<PlayerInfo>().packet.getNum(market.GetData().Proudctid) + "]";
        labSellNum.text += "\n销售价格:" + play.GetItemSellPrice(market.GetData().Proudctid,industry.typeid).ToString("F0");
        imgSellIcon.sprite = GameCenter.Single.LoadItemIcon(itemdata[market.GetData().Proudctid]["icon"]);
    }

    /// <summary>
    /// Hides the pooled clones only; the template row is handled separately by the fold button.
    /// </summary>
    private void ClearRawList()
    {
        for (int i = 0; i < rawItems.Count; i++)
        {
            rawItems[i].gameObject.SetActive(false);
        }
    }

    public void RefreshComponyInfo()
    {
        labComName.text = industry.name;
        labInfo.text = "流动资产:" + industry.money.ToUnitString();
        // Branch count is the player's built count for this type over the company's maximum. Daily
        // expense is GetAllWage plus manager.Likeid, formatted by ToUnitString.
        labInfo.text += "\n分店数量:" + play.buildManage.GetComBuildNum(industry.typeid) + "/" + industry.GetBuildMaxNum();
        labStaffInfo.text = "员工数量:" + industry.GetAllStaff() + "/" + industry.GetCanStaffs() + "(空闲: " + industry.staffs.Num + "人)";
        labStaffInfo.text += "\n员工开支:" + (industry.GetAllWage() + industry.manager.Likeid).ToUnitString()+"/日";
    }

    private void RefreshShowBuyRaw()
    {
        // If the producible product count has changed since rawList was built, the list is rebuilt
        // (Contains stops duplicates) and layout rerun, even when the list is folded.
        if (CanProductNum != play.SatManage.products[industry.typeid].Count)
        {
            RefreshRawList();
            StartCoroutine(AutoLayOut());
        }
        if (!industry.isRefeshRaw)
        {
            return;
        }
        // Hides every row and re-shows one row per raw id, reusing the first clone whose IsActive
        // is false before instantiating. With 3 ids and 2 pooled clones, both clones are reused
        // and a third is created, so the pool grows only to the largest list size.
        ClearRawList();
        for (int j = 0; j < rawList.Count; j++)
        {
            RawItem rawItem = GetDisableItem();
            if (rawItem != null)
            {
                rawItem.InitMakeNeed(rawList[j], industry);
                rawItem.ShowView();
            }
            else
            {
                rawItem = Instantiate(prefabRawItem.gameObject).GetComponent<RawItem>();
                rawItem.Init();
                // Passing false to SetParent keeps the template's local layout values instead of
                // preserving world position.
                rawItem.transform.SetParent(prefabRawItem.transform.parent, false);
                rawItem.InitMakeNeed(rawList[j], industry);
                rawItem.ShowView();
                rawItems.Add(rawItem);
            }
        }
    }

    /// <summary>
    /// Update passes false, so the per-frame refresh never restarts the staggered layout coroutine.
    /// </summary>
    private void RefreshProductline(bool LayOut = true)
    {
        RefreshSellShow(market);
        RefreshShowBuyRaw();
        RefreshMake();
        if (changePanel.IsActive())
        {
            changePanel.RefreshView();
        }
        if (LayOut)
        {
            StartCoroutine(AutoLayOut());
        }
    }

    private void RefreshMake()
    {
        for (int i = 0; i < staffsItem.itemList.Count; i++)
        {
            // Line items refresh only when no layout pass is running and the item is active.
            if (isLayOutOver && staffsItem.itemList[i].IsActive())
            {
                staffsItem.itemList[i].RefreshView();
            }
        }
    }

    private void Update()
    {
        // Company labels update every frame even while the menu is shown; the heavier product-line
        // refresh waits for isShow.
        RefreshComponyInfo();
        if (!isShow)
        {
            return;
        }
        RefreshProductline(false);

        if (monyChangePanel != null && monyChangePanel.IsActive())
        {
            monyChangePanel.OnRefresh();
        }

    }

    private void RefreshRawList()
    {
        // Each product's "makeneed" entries are split on ';' and the id before '|' is kept. Ids
        // whose buyprice equals "-1" are skipped, and repeats are dropped, so products needing
        // "r1|2;r2|1" and "r2|3" yield r1 and r2 once each.
        CanProductNum = play.SatManage.products[industry.typeid].Count;
        for (int i = 0; i < play.SatManage.products[industry.typeid].Count; i++)
        {


            var needs = itemdata[play.SatManage.products[industry.typeid][i]]["makeneed"].Split(';');
            foreach (var need in needs)
            {
                var rawid = need.Split('|')[0];
                if (itemdata[rawid]["buyprice"] == "-1")
                {
                    continue;
                }
                if (!rawList.Contains(rawid))
                {
                    rawList.Add(rawid);
                }
            }


        }
    }

    /// <summary>
    /// Returns the first pooled clone that is not active, or null when all are in use.
    /// </summary>
    RawItem GetDisableItem()
    {
        for (int i = 0; i < rawItems.Count; i++)
        {
            if (!rawItems[i].IsActive())
            {
                return rawItems[i];
            }
        }
        return null;
    }

    /// <summary>
    /// True while no layout pass is running. OnDisable resets it, because disabling the object
    /// stops the coroutine before it can reset the flag itself.
    /// </summary>
    bool isLayOutOver = true;

    /// <summary>
    /// Hides the sections, then re-enables the panel, raw list, line list and science panel one
    /// frame apart, so each rebuilds its layout after the one before it. Calls made while a pass is
    /// running do nothing.
    /// </summary>
    IEnumerator AutoLayOut()
    {
        if (isLayOutOver)
        {
            isLayOutOver = false;
            prefabRawItem.transform.parent.gameObject.SetActive(false);
            makeAndSellPanel.gameObject.SetActive(false);
            staffsItem.prefabItem.transform.parent.gameObject.SetActive(false);
            SATPanel.gameObject.SetActive(false);
            yield return 0;
            makeAndSellPanel.gameObject.SetActive(true);
            yield return 0;
            prefabRawItem.transform.parent.gameObject.SetActive(true);
            yield return 0;
            staffsItem.prefabItem.transform.parent.gameObject.SetActive(true);
            yield return 0;
            SATPanel.gameObject.SetActive(true);
            isLayOutOver = true;
        }

    }

    /// <summary>
    /// Returns true when id exactly matches an entry of the company's material list.
    /// </summary>
    private bool JudgeCanBuy(string id)
    {
        for (int i = 0; i < material.Length; i++)
        {
            if (material[i] == id)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 刷新视图
    /// </summary>
    public override void RefreshView()
    {
        // When the make-and-sell view is open, its contents refresh without a layout pass. Then
        // only the first active view in the order below refreshes, with the menu taking
        // precedence.
        base.RefreshView();
        if (makeAndSellPanel.gameObject.activeSelf)
        {
            RefreshLabel(false);
            MIPanel.ShowView(industry);
            SATPanel.RefreshView(false);
            coomperationItem.ShowView(industry);
            buildInfo.ShowView(industry);
        }
        if (BtnPanel.gameObject.activeSelf)
        {
            SetButtonState(true);
        }
        else if (buildPanel.IsActive())
        {
            buildPanel.InitBuyBuild(industry.typeid, false);
        }
        else if (staffsAndBuildPanel.IsActive())
        {
            staffsAndBuildPanel.ShowView(industry);
        }
        else if (CompeletSATPanel.IsActive())
        {
            CompeletSATPanel.RefreshView();
        }
        else if (MIPanel.IsActive())
        {
            MIPanel.ShowView(industry);
        }
        else if (coomperationPanel.IsActive())
        {
            coomperationPanel.ShowView(industry);
        }
    }

    /// <summary>
    /// Stops per-frame line refresh while the screen is hidden. Hiding also stops a layout pass
    /// midway, so the next one may run.
    /// </summary>
    void OnDisable()
    {
        isShow = false;
        isLayOutOver = true;
    }

    public void ShowIsCoomperationPanel()
    {
        coomperationPanel.ShowView(industry);
    }

    public void ShowBuildCenter()
    {
        // Goes through the registered instance from GetObject rather than this object's own
        // buildPanel reference.
        this.GetObject<IndustryInfo>().buildPanel.InitBuyBuild(industry.typeid);
        play.unLockManage.SetShowFirstTips("17");
    }

    public void ShowMyBuild()
    {
        staffsAndBuildPanel.ShowView(industry);
    }

    public void ShowSATBCompelet()
    {
        // Opens the separate science panel as a popup for this company's typeid.
        CompeletSATPanel.InitShowPopup(industry.typeid);
    }

}
