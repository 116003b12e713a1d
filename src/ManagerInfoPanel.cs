/*
 * Shows the professional-manager section for one company. Init finds the child UI elements and
 * wires the fire and hire buttons, and ShowView(Company) fills the section from PlayerInfo data.
 * The button handlers use the play and com fields that ShowView sets, so ShowView must run before
 * either button is clicked. Firing goes through two confirmations in the shared HintPanel and then
 * redraws. Hiring opens IndustryInfo's managerPanel, and that panel's hide callback redraws this
 * view with the stored company.
 */
using MellaZo;
using System;
using SaveDataPacket;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Google.Protobuf.Collections;
using Google.Protobuf;
using DG.Tweening;
using UnityEngine.Events;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;


public class ManagerInfoPanel : BaseGmManage
{
    Transform UnManager;
    Transform ManagerInfo;
    Text labMInfo;
    Image Icon;
    ButtonExtend FireManager;
    ButtonExtend HireManager;
    Text labInfo;
    Text labTitle;
    PlayerInfo play;
    Company com;

    public void Init()
    {

        UnManager = transform.Find("title/HireManager");
        ManagerInfo = transform.Find("ManagerInfo");
        labTitle = transform.Find("title").GetComponent<Text>();
        labInfo = transform.Find("info").GetComponent<Text>();
        Icon = ManagerInfo.Find("icon").GetComponent<Image>();
        labMInfo = ManagerInfo.Find("staff").GetComponent<Text>();
        FireManager = ManagerInfo.Find("btnfire").GetComponent<ButtonExtend>();
        HireManager = UnManager.GetComponent<ButtonExtend>();
        FireManager.onClick_AddListener(() =>
        {
            ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "是否确定解雇职业经理", new string[] { "确定", "取消" }
            , new UnityAction[] {
                ()=>{
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                    // This is the second confirmation. Only its first button fires the manager,
                    // and cancelling at either step just hides the hint.
                    ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "职业经理解雇后无法自动采购材料", new string[] { "确定", "取消" }, new UnityAction[]{
                        ()=>{
                        play.managers.FireManager(com.manager);
                        // Redraws with the same company, so once no manager is found the hire
                        // button shows instead of the manager details.
                        ShowView(com);
                        ObjectManage.GM.GetObject<HintPanel>().HideView();
                        },
                        ()=>{
                            ObjectManage.GM.GetObject<HintPanel>().HideView();
                        }

                    });

                },
                ()=>{
                    ObjectManage.GM.GetObject<HintPanel>().HideView();
                } });
        });

        HireManager.onClick_AddListener(() =>
        {
            // Opens the hiring panel for the current company and records first-tip key "18".
            GetObject<IndustryInfo>().managerPanel.InitShowView(com);
            play.unLockManage.SetShowFirstTips("18");
        });

        // When the hiring panel closes, the view is rebuilt so that a newly hired manager appears.
        GetObject<IndustryInfo>().managerPanel.OnHideViewCallback(OnManagerPanelHide);
    }

    public void ShowView(Company com)
    {
        this.com = com;
        if (play == null)
        {
            play = GetObject<PlayerInfo>();
        }
        // While key "5" is locked, the title shows the open time in parentheses and all three
        // sections are hidden. The early return also skips the base ShowView call at the end.
        bool UnLock = play.unLockManage.GetUnLockState("5");
        labTitle.text = "职业经理" + (!UnLock ? "(" + play.unLockManage.GetOpenPlayTime("5") + ")" : "");
        if (!UnLock)
        {
            UnManager.gameObject.SetActive(false);
            ManagerInfo.gameObject.SetActive(false);
            labInfo.gameObject.SetActive(false);
            return;
        }
        // Reads com.manager.Id, so com.manager must be non-null. A null result means no manager is
        // working for this company.
        var mdata = play.managers.GetManager(com.manager.Id);
        if (mdata != null)
        {
            // Builds four lines: name and level, hire time (with a fallback text when WorkTime is
            // null), wage Likeid per day, and the passive skill description followed by Value as a
            // percentage, e.g. Value 15 ends the line with "15%".
            labMInfo.text = play.managers.ManagerConfig[mdata.Id]["name"] + " " + play.managers.ManagerConfig[mdata.Id]["level"] + "\n入职时间:" + (mdata.WorkTime != null ? mdata.WorkTime.ToString(2) : "不详") + "\n工资:" + mdata.Likeid + "/天" + "\n效果:" + play.managers.SkillConfig[play.managers.ManagerConfig[mdata.Id]["passive"]]["desc"] + mdata.Value + "%";
            var sp = play.managers.ManagerConfig[mdata.Id]["icon"];
            Icon.sprite = GameCenter.Single.LoadHeadIcon(sp);
            ManagerInfo.gameObject.SetActive(true);
            UnManager.gameObject.SetActive(false);
            labInfo.gameObject.SetActive(false);
            // IndustryInfo's auto_info is shown only while a manager is present.
            GetObject<IndustryInfo>().auto_info.gameObject.SetActive(true);
        }
        else
        {
            UnManager.gameObject.SetActive(true);
            labInfo.gameObject.SetActive(true);
            ManagerInfo.gameObject.SetActive(false);
            GetObject<IndustryInfo>().auto_info.gameObject.SetActive(false);
        }
        // The base view is shown only after the contents have been set.
        ShowView();
    }

    public void OnManagerPanelHide()
    {
        ShowView(com);
    }
}
