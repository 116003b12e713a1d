/*
 * Lists every achievement from the achievement manager's config as one row each. Unfinished
 * achievements are dimmed, finished ones get a badge and their completion time, and each row's
 * icon is loaded from the entry's icon key.
 */
using UnityEngine;

public class AchievePanel : BaseGmManage
{
    private ItemManage<BuildItem> itemlist;
    private AchievesManage achievesManage;
    public override void Init()
    {
        base.Init();
        // The BuildItem child under the scroll content is the template row that the item pool
        // copies.
        itemlist = new ItemManage<BuildItem>(transform.Find("Scroll View/Viewport/Content").Find("BuildItem").GetComponent<BuildItem>());
    }
    public override void ShowView()
    {
        base.ShowView();
        // Hides the rows from the previous showing before one row is added per config entry.
        itemlist.HideAll();
        if (achievesManage == null)
        {
            achievesManage = GetObject<AchievesManage>();
        }

        foreach (var entry in achievesManage.config.data)
        {
            var data = entry.Value;
            BuildItem row = itemlist.Instantiate();
            string title = data["name"];
            string info = data["desc"];
            string id = data["id"];
            // An id with no saved record is treated as incomplete, so the mask shows and the badge
            // and time text stay hidden.
            SaveDataPacket.AchieveData record = achievesManage.AchieveData.ContainsKey(id) ? achievesManage.AchieveData[id] : null;
            row.transform.Find("mask").gameObject.SetActive(!(record == null ? true : record.Iscomplete));
            string icon = data["icon"];
            row.transform.Find("complete").gameObject.SetActive(record == null ? false : record.Iscomplete);
            string limit = (record == null ? false : record.Iscomplete) ? "达成时间:" + MellaZo.ToolExent.ToString(record.Time, 1) : "";
            row.ShowContect(GameCenter.Single.LoadAchieveIcon(icon), title, info, limit);
        }
    }
}
