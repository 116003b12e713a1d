/*
 * Drives the branch-management block of the industry screen: Init finds the title, info text and
 * three buttons under this transform and wires them, and ShowView fills them for one company.
 * While unlock "3" is closed, the title carries its open time and the info text is hidden. The
 * first two buttons hand off to IndustryInfo. The add button maps the current industry type to an
 * item id and either opens the collection panel or shows a hint. HideView also asks IndustryInfo
 * to refresh.
 */
using MellaZo;
using UnityEngine.UI;
using UnityEngine.Events;

public class BuildInfoItem : BaseGmManage
{

    //标题
    Text labTitle;

    Text labinfo;

    ButtonExtend btnBuildPanel;

    ButtonExtend btnMyBuild;

    ButtonExtend btnAddBuild;

    /// <summary>
    /// Fetched lazily on the first ShowView; the add-build handler reads it, so ShowView must have
    /// run before that button is clicked.
    /// </summary>
    PlayerInfo play;

    public override void Init()
    {
        base.Init();

        labTitle = transform.Find("title").GetComponent<Text>();

        labinfo = transform.Find("info").GetComponent<Text>();
        btnBuildPanel = transform.Find("info/btnBuild").GetComponent<ButtonExtend>();

        btnMyBuild = transform.Find("info/btnMyBuild").GetComponent<ButtonExtend>();

        btnAddBuild = transform.Find("info/btnAddBuild").GetComponent<ButtonExtend>();

        btnBuildPanel.onClick.AddListener(() =>
        {
            GetObject<IndustryInfo>().ShowBuildCenter();
        });

        btnMyBuild.onClick.AddListener(() =>
        {
            GetObject<IndustryInfo>().ShowMyBuild();
        });

        btnAddBuild.onClick_AddListener(() =>
        {
            string itemid = "";
            // Type ids "1" to "4" map one-to-one onto item ids "401" to "404".
            switch (GetObject<IndustryInfo>().industry.typeid)
            {
                case "1":
                    itemid = "401";
                    break;
                case "2":
                    itemid = "402";
                    break;
                case "3":
                    itemid = "403";
                    break;
                case "4":
                    itemid = "404";
                    break;
            }

            // Holding at least one of that item opens the collection panel; otherwise a one-button
            // hint is shown and its button closes it.
            if (play.GetCollectNum(itemid) > 0)
            {
                GameCenter.Single.ShowColloctPanel();
            }
            else
            {
                ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "尚未获得该公司分店许可证,可从拍卖行购得", new string[] { "确定" }, new UnityAction[] { () => {
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                } });
            }
        });

    }

    public void ShowView(Company com)
    {
        if (play == null)
        {
            play = GetObject<PlayerInfo>();
        }

        bool isOpen = play.unLockManage.GetUnLockState("3");
        labTitle.text = "分店管理" + (!isOpen ? "(" + play.unLockManage.GetOpenPlayTime("3") + ")" : "");
        labinfo.gameObject.SetActive(isOpen);


        // Reads as current branch count over the company's maximum, e.g. "2/5".
        labinfo.text = "分店数量:"+ play.buildManage.GetComBuildNum(com.typeid) + "/"+com.GetBuildMaxNum();


    }

    public override void HideView()
    {
        base.HideView();
        GetObject<IndustryInfo>().RefreshView();
    }


}
