/*
 * Popup listing the player's messages newest first. Each refresh hides the pooled Text items,
 * creates one per message, and a coroutine adjusts the layout group a frame later. Clicking the
 * mask hides the popup.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using DG.Tweening;
using MellaZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
/// <summary>
/// 界面脚本
/// </summary>
public class MessagePanel : PopupUIbase
{


    ItemManage itemManage;
    PlayerInfo play;
    /// <summary>
    /// 初始化方法
    /// </summary>
    public override void Init()
    {
        base.Init();
        itemManage = new ItemManage(transform.Find("Scroll View/Viewport").Find("Content/Text").gameObject);
        OnClickMaskCallback(() => { HideView(); });
    }
    public override void ShowView()
    {
        if (play == null)
            play = GetObject<PlayerInfo>();
        base.ShowView();
        RefreshView();
    }
    /// <summary>
    /// 刷新方法
    /// </summary>
    public override void RefreshView()
    {
        // Refreshes are skipped while hidden; ShowView refreshes after the panel becomes visible.
        if (gameObject.activeSelf == false)
            return;
        itemManage.HideAll();
        base.RefreshView();

        // Iterating from the last index puts the most recent message at the top of the list.
        for (int i = play.message.message.Count - 1; i >= 0; i--)
        {
            var text = itemManage.Instantiate<Text>();
            text.text = MessageManage.MessageToString(play.message.message[i]);
            text.GetComponent<ContentSizeFitter>().SetLayoutVertical();
        }
        StartCoroutine(layOut());


    }
    IEnumerator layOut()
    {
        // Waits one frame so the new texts are sized before the layout group is touched.
        yield return 0;
        itemManage.prefabItem.transform.parent.GetComponent<VerticalLayoutGroup>().useGUILayout = true;

    }
    private void OnDestroy()
    {
        if (itemManage != null)
            itemManage.ClearAll();
    }

}
