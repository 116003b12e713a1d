/*
 * Keeps the player's message log and decides whether a new message also opens a popup. Each added
 * message is stored, the header line is refreshed with the newest entry, and the log is trimmed
 * back toward 30 entries. When a message id is given, the player's attention settings for that
 * message type can suppress the popup. The popup's title, icon and text come from the "Msg" config
 * under that id.
 */
using Google.Protobuf.Collections;
using MellaZo;
using SaveDataPacket;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;

public class MessageManage
{
    PlayerInfo play;
    public RepeatedField<MessageData> message;
    public MellaZo.XmlData messageConfig;
    public MessageManage(PlayerInfo play)
    {
        this.play = play;
        this.message = new RepeatedField<MessageData>();
        messageConfig = new MellaZo.XmlData("Msg");
    }
    /// <summary>
    /// The header refresh is queued here before play is set; this works because the queued action
    /// reads only the log.
    /// </summary>
    public MessageManage(RepeatedField<MessageData> data, PlayerInfo play)
    {
        if (data == null)
        {
            message = new RepeatedField<MessageData>();
        }
        else
        {
            message = data;
        }
        RefreshMessageShow();
        this.play = play;
        messageConfig = new MellaZo.XmlData("Msg");
    }
    public void addMessage(string str, SaveDataPacket.MessageType type,string id="", UnityAction OnClick=null,params string[] parma)
    {
        MessageData data = new MessageData()
        {
            Type = type,
            Content = str,
            Time = play.GameTime().toSaveTime()
        };
        // Id "7" is never stored in the log, but it can still open a popup further down.
        if(id!="7")
        {
            message.Add(data);
        }
       
        // The header refresh is queued and runs later, so it shows whatever the newest entry is
        // when the queue is processed, after the trim below.
        RefreshMessageShow();
        // Each call removes at most one entry, so a log already over 30 shrinks by only one per
        // call.
        if (message.Count > 30)
        {
            message.RemoveAt(0);
        }
        // With no id the message is only logged; an id is required to open a popup.
        if(id!="")
        {
            if(MessageType.Auction==type)
            {
                if (!play.setting.AuctionAttion)
                {
                    return;
                }
            }
            if(MessageType.House == type)
            {
                if (!play.setting.BuildAttention)
                {
                    return;
                }
            }
            if(MessageType.Horse == type)
            {
                if (!play.setting.HouseAttention)
                {
                    return;
                }
            }
            if (MessageType.Cooperation == type)
            {
                if(!play.setting.CooperationAttention)
                {
                    return;
                }
            }
            if(MessageType.Manager==type)
            {
                if (!play.setting.ManagerAttention)
                {
                    return;
                }
            }
            // RobotTech messages never open a popup, whatever the settings.
            if(MessageType.RobotTech==type)
            {
                return;
            }
            // Message "10" gets a second button that runs the ad reward, but only while the
            // life-med setting is off.
            if(id=="10")
            {
                string[] strs;
                if (play.setting.IsGetLifeMed)
                {
                    strs = new string[] { "了解"};
                }
                else
                {
                    strs = new string[] { "了解", "观看广告" };
                }
                // With extra arguments the config text is unescaped and filled as a format string,
                // e.g. a text with "{0}" and arguments {"5"} puts 5 in its place; with none, the
                // raw desc is used.
                ObjectManage.GM.GetObject<HintPanel>().ShowHint(messageConfig[id]["title"], messageConfig[id]["icon"],parma.Length!=0? string.Format(GetMessageBuyID(id),parma): messageConfig[id]["desc"],
                    strs, new UnityAction(() =>
                    {
                        ObjectManage.GM.GetObject<HintPanel>().HideView();
                        if (OnClick != null)
                        {
                            OnClick();
                        }
                    }
                      ), new UnityAction(() =>
                      {
                          ObjectManage.GM.GetObject<HintPanel>().HideView();
                          GameCenter.Single.barPanel.ADRewardLifeMed();
                      }
                      )
                    );
                return;
            }
            ObjectManage.GM.GetObject<HintPanel>().ShowHint(messageConfig[id]["title"], messageConfig[id]["icon"], parma.Length != 0 ? string.Format(GetMessageBuyID(id), parma) : messageConfig[id]["desc"],
          new string[] { "了解" }, new UnityAction(() =>
          {
              ObjectManage.GM.GetObject<HintPanel>().HideView();
              if (OnClick != null)
              {
                  OnClick();
              }
          }
           )
          );
        }

    }


    /// <summary>
    /// Regex.Unescape turns escape sequences in the config text, such as \n, into real characters.
    /// </summary>
    public string GetMessageBuyID(string id)
    {

         return System.Text.RegularExpressions.Regex.Unescape(messageConfig[id]["desc"]);
    }
    public void RefreshMessageShow()
    {
        TickManage.queueAction.Enqueue(new UnityAction(() =>
        {
            if (message.Count == 0)
            {
                return;
            }
            GameCenter.Single.homeFrame.SetHeadMessage(MessageToString(
                message[message.Count - 1]));
        }
        )); 
    }
    /// <summary>
    /// Formats one log line as time, a colon, a bracketed category tag and the content; Manager,
    /// Cooperation and Commpany share the same tag, and any other type gets no tag.
    /// </summary>
    public static string MessageToString(MessageData data)
    {
        string type = "";
        switch (data.Type)
        {
            case MessageType.Horse:
                type="[大赛]";
                break;
            case MessageType.House:
                type = "[商铺]";
                break;
            case MessageType.Stock:
                type = "[股市]";
                break;
            case MessageType.Manager:
                type = "[公司]";
                break;
            case MessageType.Cooperation:
                type = "[公司]";
                break;
            case MessageType.Auction:
                type = "[拍卖]";
                break;
            case MessageType.Hospital:
                type = "[医院]";
                break;
            case MessageType.Commpany:
                type = "[公司]";
                break;
            case MessageType.System:
                type = "[系统]";
                break;
            case MessageType.RobotTech:
                type = "[研究]";
                break;
        }
        return data.Time.ToString(0) + ":" + type + data.Content;
    }

}
