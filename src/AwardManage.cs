/*
 * Keeps one cooldown value per AdAwardType in AwardData.Data, indexed by the enum's integer value,
 * and decides when each ad reward may be offered again. SetTime stores the game day on which a
 * reward becomes available, and JudgeIsCD compares the current game day with it. Account uses that
 * check to announce the money reward.
 */
using MellaZo;
using SaveDataPacket;
using System;

using UnityEngine;

public class AwardManage
{
    public AwardData data;
    public PlayerInfo play;

    /// <summary>
    /// Fresh state holds one -1 per enum value. That is below any day count after Unit.StartTime
    /// and differs from every month, so every reward starts out available.
    /// </summary>
    public AwardManage(PlayerInfo play) {
        data = new AwardData();
        this.play = play;
        for (int i = 0; i < Enum.GetValues(typeof(AdAwardType)).Length; i++)
        {
            data.Data.Add(-1);
        }
    }

    /// <summary>
    /// Restores saved state; the list is used as given and is refilled only if JudgeIsCD finds it
    /// empty.
    /// </summary>
    public AwardManage(PlayerInfo play,AwardData data) {
        this.play = play;
        this.data = data;
    }

    public void Account() {
        if (JudgeIsCD(AdAwardType.money))
        {
            play.message.addMessage($"有广告已准备完成", MessageType.System);
            // With the AwardAttention setting on, also shows a hint whose third button turns that
            // setting off.
            if (play.setting.AwardAttention)
            {
                ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统", "银行有一份天使基金待查收",
	                new string[3] { "前往", "取消", "不再提示" },
	                new UnityEngine.Events.UnityAction[3]
	                {
		                () => {
			                ObjectManage.GM.GetObject<HintPanel>().HideView();
			                GameCenter.Single.ShowBarPanel();
		                },
		                () => ObjectManage.GM.GetObject<HintPanel>().HideView(), () => {
			                play.setting.AwardAttention = false;
			                GameCenter.Single.RefeshView();
			                ObjectManage.GM.GetObject<HintPanel>().HideView();
		                }
	                });
            }
        }
    }

    public bool JudgeIsCD(AdAwardType id) {
        // Refills an empty list with -1 per enum value, so the indexing below works on data saved
        // without entries.
        if (data.Data.Count == 0) {
            for (int i = 0; i < Enum.GetValues(typeof(AdAwardType)).Length; i++)
            {
                data.Data.Add(-1);
            }
        }

        // Rounded up, unlike SetTime, which truncates. If money is set at 10.5 days, it stores 10
        // + 7 = 17; here 16.2 days rounds up to 17, so the reward is ready again.
        int nowDay = (int)Math.Ceiling((play.GameTime() - Unit.StartTime).TotalDays);

        switch (id)
        {
            case AdAwardType.money:
                // The same offset on both sides cancels out, so each day-based case reduces to
                // nowDay being at or past the stored day.
                if (nowDay + 7 >= data.Data[(int)id] + 7)
                    return true;
                break;
            case AdAwardType.hp:
                if (nowDay + 6 >= data.Data[(int)id] + 6)
                    return true;
                break;
            case AdAwardType.timeback:
                // Time-back and speed are refused once their counters reach 5, whatever the stored
                // day.
                if (ObjectManage.GM.GetObject<AchievesManage>().GetTimeBackTimes() >= 5)
                    return false;
                if (nowDay + 4 >= data.Data[(int)id] + 4)
                    return true;
                break;
            case AdAwardType.Indinvitation:
                // Uses the month number, not a day count, so this reward is available again as
                // soon as the month changes.
                nowDay = play.GameTime().Month;
                if (nowDay != data.Data[(int)id])
                    return true;
                break;
            case AdAwardType.speed:
                if (play.setting.SpeedTime >= 5)
                    return false;
                if (nowDay + 4 >= data.Data[(int)id] + 4)
                    return true;
                break;
            case AdAwardType.fubao:
                if (nowDay + 7 >= data.Data[(int)id] + 7)
                    return true;
                break;
            case AdAwardType.yaochang:
                if (nowDay + 7 >= data.Data[(int)id] + 7)
                    return true;
                break;
        }

        // Reached for enum values with no case, or while a reward is still cooling down.
        return false;
    }

    public void SetTime(AdAwardType id) {
        int nowDay = (int)(play.GameTime() - Unit.StartTime).TotalDays;

        switch (id)
        {
            case AdAwardType.money:
                data.Data[(int)id] = nowDay + 7;
                break;
            case AdAwardType.hp:
                data.Data[(int)id] = nowDay + 6;
                break;
            case AdAwardType.timeback:
                data.Data[(int)id] = nowDay + 4;
                break;
            case AdAwardType.Indinvitation:
                nowDay = play.GameTime().Month;
                data.Data[(int)id] = nowDay;
                break;
            case AdAwardType.speed:
                data.Data[(int)id] = nowDay + 4;
                break;
            case AdAwardType.fubao:
                data.Data[(int)id] = nowDay + 7;
                break;
            case AdAwardType.yaochang:
                data.Data[(int)id] = nowDay + 7;
                break;
        }
    }

    public AwardData Save() {
        // Returns the held object itself, so later changes still appear in it.
        return data;
    }
}
