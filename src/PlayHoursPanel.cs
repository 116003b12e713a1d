/*
 * Sets up a sub-screen with a grid of HouseItem entries and an attention toggle, then starts
 * hidden. ShowView resolves PlayerInfo, takes over the shared Bottom bar's back button and clears
 * its title. HideView hands control back by re-enabling the home frame buttons and the investment
 * button grid.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class PlayHoursPanel : BaseGmManage
{
    ButtonExtend btnBack;
    Text labTitle;
    List<HouseItem> houses;
    PlayerInfo play;
    Text labPhase, labLastResult, labTime, labInfo;
    Toggle isAttention;
    public override void Init()
    {
        base.Init();

        btnBack = transform.parent.Find("Bottom/Back").GetComponent<ButtonExtend>();
        labTitle = transform.parent.Find("Bottom/Text").GetComponent<Text>();
        labTime = transform.Find("time").GetComponent<Text>();
        labPhase = transform.Find("Title").GetComponent<Text>();
        labLastResult = transform.Find("Result").GetComponent<Text>();
        Transform group = transform.Find("HouseGrid");
        isAttention = transform.Find("Toggle").GetComponent<Toggle>();
        // play is assigned only in ShowView, so this listener depends on the panel having been
        // shown before the toggle changes.
        isAttention.onValueChanged.AddListener((bool bo) =>
        {
            play.setting.HouseAttention = bo;
        });
        labInfo = transform.Find("info").GetComponent<Text>();
        houses = new List<HouseItem>();
        // Every child of HouseGrid is expected to carry a HouseItem, and the list index matches
        // the child index; a child without one makes the Init call fail on null.
        for (int i = 0; i < group.childCount; i++)
        {
            houses.Add(group.GetChild(i).GetComponent<HouseItem>());
            houses[i].Init();
        }
        gameObject.SetActive(false);
    }
    public override void ShowView()
    {
        base.ShowView();
        if (play == null)
        {
            play = GetObject<PlayerInfo>();
        }
        btnBack.transform.parent.gameObject.SetActive(true);
        labTitle.text = "";
        GameCenter.Single.homeFrame.SetButton(false);
        btnBack.onClick_RemoveAllListener();
        btnBack.onClick_AddListener(delegate
        {
            HideView();
        });
    }
    public override void HideView()
    {
        base.HideView();
        btnBack.transform.parent.gameObject.SetActive(false);
        GameCenter.Single.homeFrame.SetButton(true);
        GameCenter.Single.investPanel.SetButtonPanel(true);
    }
}
