using UnityEngine;

/// <summary>
/// The closing newspaper page, for the father's death or the robot research finished; its button
/// goes back to the title.
/// </summary>
public class StartAnimationPanel : BaseGmManage
{
    private NewPaperPanel paper;

    public override void Init()
    {
        base.Init();
        paper = transform.Find("NewPaper").GetComponent<NewPaperPanel>();
        transform.Find("Back").GetComponent<ButtonExtend>().onClick_AddListener(() =>
        {
            GameCenter.Single.OverGame();
        });
    }

    public void ShowOver()
    {
        ShowPaper("很遗憾，父亲因病去世");
    }

    public void ShowEnd()
    {
        ShowPaper("机器人科技研发完成");
    }

    private void ShowPaper(string title)
    {
        // The game is over: the lock keeps a regained focus from starting the clock again.
        GameCenter.Single.StopGame(true);
        paper.InitShow(new NewPaperData
        {
            title = title,
            time = GetObject<PlayerInfo>().GameTime()
        });
        ShowView();
    }
}
