/*
 * Popup that assigns one of the player's managers to a given company, or leaves the post empty.
 * InitShowView rebuilds the list from PlayerInfo's manager data each time it opens, then adds a
 * vacancy row. Each row's callback rewrites the manager and company link on both sides, refreshes
 * the industry view and closes the popup. Init must run first to build the item pool and the
 * mask-click close.
 */
using MellaZo;
using System;
using UnityEngine;

public class SetManagersPanel :PopupUIbase
{
    private ItemManage<SetManagersItem> itemlist;
    private PlayerInfo play;
    private GameObject text;

    public override void Init()
    {
        base.Init();
        itemlist = new ItemManage<SetManagersItem>(transform.Find("Scroll View/Viewport").Find("Content/SetManagersItem").GetComponent<SetManagersItem>());

        text = transform.Find("Text").gameObject;
        OnClickMaskCallback(()=> {
            HideView();
        });

    }

    public void InitShowView(Company com)
    {
        if (play == null) play = GetObject<PlayerInfo>();
        itemlist.HideAll();
        for(int i =0;i<play.managers.managers.Count;i++)
        {
            SaveDataPacket.ManagerData manager = play.managers.managers[i];
            // A manager is listed when its Com is empty or null, meaning free, or equals this
            // company's typeid, meaning it already holds the post; managers of other companies are
            // skipped.
            if(manager.Com==""||manager.Com==null||manager.Com==com.typeid)
            {
                SetManagersItem item = itemlist.Instantiate();
                string name = play.managers.ManagerConfig[manager.Id]["name"]+"   "+play.managers.ManagerConfig[manager.Id]["level"]+"   ";
                string info = play.managers.SkillConfig[play.managers.ManagerConfig[manager.Id]["passive"]]["desc"]+" "+manager.Value+"%";
                string icon = play.managers.ManagerConfig[manager.Id]["icon"];
                // The local is fresh per iteration, so each callback binds its own manager.
                item.InitView(GameCenter.Single.LoadHeadIcon(icon),name, info, ()=> {
                    // The company's previous manager, if any, has its Com cleared before the new
                    // link is written on both sides. Otherwise two managers would point at the
                    // same company.
                    if(com.manager.Id!=""&&com.manager.Id!=null)
                        play.managers.GetManager(com.manager.Id).Com = "";
                    manager.Com = com.typeid;
                    com.manager.Id = manager.Id;
                    GameCenter.Single.industryInfo.RefreshManager();
                    HideView();
                });
                // The row of the manager currently in the post is highlighted; every other row is
                // shown plain.
                if (manager.Com == com.typeid)
                {
                    item.SetSelect();
                }
                else
                {
                    item.SetCancel();
                }
            }
        }

        // With no managers at all, only the empty-state text shows. Otherwise the vacancy row ends
        // the list and is highlighted when the company has no manager.
        if(play.managers.managers.Count==0)
        {
            text.SetActive(true);
        }
        else
        {
            SetManagersItem itemnone = itemlist.Instantiate();
            text.SetActive(false);
            // Choosing the vacancy releases the current manager and clears the company's manager
            // Id.
            itemnone.InitView(null,"空缺该职位", "",()=> {
                if (com.manager.Id != "" && com.manager.Id != null)
                    play.managers.GetManager(com.manager.Id).Com = "";
                com.manager.Id = "";
                GameCenter.Single.industryInfo.RefreshManager();
                HideView();
            });
            if (com.manager.Id == "" || com.manager.Id == null)
            {
                itemnone.SetSelect();
            }
            else
            {
                itemnone.SetCancel();
            }
        }

        ShowView();
    }
}
