using UnityEngine;

public class AchievePanel : BaseGmManage
{
    private ItemManage<BuildItem> itemlist;
    private AchievesManage achievesManage;
    public override void Init()
    {
        base.Init();
        itemlist = new ItemManage<BuildItem>(transform.Find("Scroll View/Viewport/Content").Find("BuildItem").GetComponent<BuildItem>());
    }
    public override void ShowView()
    {
        base.ShowView();
        itemlist.HideAll();
        if (achievesManage == null)
        {
            achievesManage = GetObject<AchievesManage>();
        }

        foreach (var dicA in achievesManage.config.data)
        {
            var data = dicA.Value;
            BuildItem bi = itemlist.Instantiate();
            string ach = data["name"];
            string info = data["desc"];
            string id = data["id"];
            SaveDataPacket.AchieveData ad = achievesManage.AchieveData.ContainsKey(id) ? achievesManage.AchieveData[id] : null;
            bi.transform.Find("mask").gameObject.SetActive(!(ad == null ? true : ad.Iscomplete));
            string icon = data["icon"];
            bi.transform.Find("complete").gameObject.SetActive(ad == null ? false : ad.Iscomplete);
            string limit = (ad == null ? false : ad.Iscomplete) ? "达成时间:" + MellaZo.ToolExent.ToString(ad.Time, 1) : "";
            bi.ShowContect(GameCenter.Single.LoadAchieveIcon(icon), ach, info, limit);
        }
    }
}
