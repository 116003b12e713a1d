/*
 * Talks to a game server over HTTP GET. Each request carries a JSON body in the query string, and
 * the parsed JSON reply goes to a callback. SendLogin creates an account on first run, stores the
 * server id in PlayerPrefs, then logs in and caches the reply in Unit.loginData. The charge and
 * reward requests check that cache; when it is empty, they send a login first with themselves as
 * the follow-up. Every request goes through SendMessage, which runs StartSend as a coroutine on
 * this component.
 */
using LitJson;
using MiniJSON;
using MellaZo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;

public class HttpManage : BaseGmManage
{
    /// <summary>
    /// Path placed between the server address and the query string.
    /// </summary>
    public const string HttpCMD = "/gm_server/dataserver ";

    public string port = "8989";

    public AddressEnum ipAddress;

    private string httpAddress;

    public void Awake()
    {
        // The base address comes from the Description on the chosen AddressEnum value, joined with
        // port.
        httpAddress = OtherTool.GetEnumDescription(ipAddress) + ":" + port;
        // Registers this object so others can reach it through GetObject<HttpManage>(); OnDestroy
        // removes it.
        AddObject(this);
    }

    public void SendLogin(UnityAction action = null)
    {
        // No stored id means no account yet, so CreateAccount sends the channel id and the device
        // identifier joined by $.
        if (!PlayerPrefs.HasKey("id"))
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("params", Unit.channel_id + "$" + SystemInfo.deviceUniqueIdentifier);
            SendMessage("CreateAccount", dictionary, delegate (Dictionary<string, object> callback)
    {
        if (callback != null)
        {
            Debug.Log(callback["result"].ToString());
            PlayerPrefs.SetString("id", callback["result"].ToString());
            // Calls itself again; with the id now stored, it takes the Login branch and passes on
            // the same action.
            SendLogin(action);
            try
            {
                // Any error deleting the backup save is ignored, and the save is written again
                // right after.
                MellaZo.RWLocalFile.DelectFile(GlobalData.SavePath() + "/SaveFile.bank");
            }
            catch
            {
            }
            GetObject<PlayerInfo>().SaveData();
        }
    });
        }
        else
        {
            Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
            dictionary2.Add("params", Unit.channel_id + "$" + PlayerPrefs.GetString("id"));
            SendMessage("Login", dictionary2, delegate (Dictionary<string, object> callback)
    {
        // month_card arrives as a JSON string and, when not empty, is parsed into an object in
        // place.
        Dictionary<string, object> dictionary = callback["result"] as Dictionary<string, object>;
        string text = dictionary["month_card"].ToString();
        if (text != "")
        {
            dictionary["month_card"] = Json.Deserialize(text);
        }
        if (dictionary.ContainsKey("is_first"))
        {
            bool flag2 = dictionary["is_first"].ToString() == true.ToString();
        }
        if (dictionary.ContainsKey("can_daily_charge"))
        {
            // Equals(true) matches only a boxed bool true; any other value, such as the string
            // "true", sets Isfrist false.
            if (dictionary["can_daily_charge"].Equals(true))
            {
                GetObject<PlayerInfo>().unLockManage.Isfrist = true;
            }
            else
            {
                GetObject<PlayerInfo>().unLockManage.Isfrist = false;
            }
        }
        // action runs before Unit.loginData is assigned below.
        if (action != null)
        {
            action();
        }
        Unit.loginData = dictionary;
    });
        }
    }

    public void ChargeRequest(int chargeID, UnityAction<Dictionary<string, object>> CallBack)
    {
        if (Unit.loginData != null)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            // Params are the channel id, account id and charge id joined by $, the pattern every
            // request here follows.
            dictionary.Add("params", string.Concat(Unit.channel_id, "$", PlayerPrefs.GetString("id"), "$", chargeID));
			SendMessage("ChargeRequest", dictionary, delegate (Dictionary<string, object> callback)
    {
        Dictionary<string, object> obj = callback["result"] as Dictionary<string, object>;
        CallBack(obj);
    });
        }
        else
        {
            SendLogin(delegate
    {
        ChargeRequest(chargeID, CallBack);
    });
        }
    }

    public void ChargeVerify(string orderID, string id, UnityAction<Dictionary<string, object>> CallBack)
    {
        if (Unit.loginData != null)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("params", Unit.channel_id + "$" + PlayerPrefs.GetString("id") + "$" + id);
            SendMessage("ChargeVerify", dictionary, delegate (Dictionary<string, object> callback)
    {
        Dictionary<string, object> dictionary2 = callback["result"] as Dictionary<string, object>;
        if (CallBack != null && dictionary2 != null)
        {
            CallBack(dictionary2);
        }
    });
        }
        else
        {
            SendLogin(delegate
    {
        ChargeVerify(orderID, id, CallBack);
    });
        }
    }

    public void GetMonthRaward(string id, UnityAction<Dictionary<string, object>> CallBack)
    {
        if (Unit.loginData != null)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("params", Unit.channel_id + "$" + PlayerPrefs.GetString("id") + "$" + id);
            SendMessage("getCardReward", dictionary, delegate (Dictionary<string, object> callback)
    {
        Dictionary<string, object> obj = callback["result"] as Dictionary<string, object>;
        CallBack(obj);
    });
        }
        else
        {
            SendLogin(delegate
    {
        GetMonthRaward(id, CallBack);
    });
        }
    }

    public void SendReviveMessage(UnityAction<Dictionary<string, object>> CallBack)
    {
        // A fixed charge id sent through ChargeRequest; the callback gets the whole reply, not
        // just its result entry.
        int num = 11;
        if (Unit.loginData != null)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
			dictionary.Add("params", string.Concat(Unit.channel_id, "$", PlayerPrefs.GetString("id"), "$", num));
			SendMessage("ChargeRequest", dictionary, delegate (Dictionary<string, object> callback)
    {
        object obj = callback["result"];
        CallBack(callback);
    });
        }
        else
        {
            SendLogin(delegate
    {
        SendReviveMessage(CallBack);
    });
        }
    }

    public void SendChargeGetReward(string id, double num)
    {
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        dictionary.Add("params", Unit.channel_id + "$" + PlayerPrefs.GetString("id") + "$" + id + "$" + num);
        // Sent without a login check, and the reply is not used.
        SendMessage("ChargeGetReward", dictionary, delegate (Dictionary<string, object> callback)
    {
        object obj = callback["result"];
    });
    }

    public void SendMessage(string method, Dictionary<string, object> value, UnityAction<Dictionary<string, object>> CallBack = null)
    {
        StartCoroutine(StartSend(method, value, CallBack));
    }

    private IEnumerator StartSend(string method, Dictionary<string, object> value, UnityAction<Dictionary<string, object>> CallBack = null)
    {
        // These keys are added to the caller's dictionary, so each call needs a fresh one, since
        // Add throws on a key already present.
        value.Add("gm_server", "1.0");
        value.Add("method", method);
        value.Add("id", 1);
        string input = JsonMapper.ToJson(value);
        // Uri.EscapeDataString escapes the whole JSON so it travels as one query value.
        UnityWebRequest request = UnityWebRequest.Get(httpAddress + HttpCMD + "?" + Uri.EscapeDataString(input));
        yield return request.SendWebRequest();
        // A failed request (no server) runs no callback and the game goes on.
        if (request.error == null && CallBack != null)
        {
            CallBack(Json.Deserialize(request.downloadHandler.text) as Dictionary<string, object>);
        }
    }

    private void OnDestroy()
    {
        RemoveObject(this);
    }

    /// <summary>
    /// Server choices; Awake reads each value's Description as the base URL.
    /// </summary>
    public enum AddressEnum
    {
        [Description("http://127.0.0.1")]
        thisMachine = 0,
        [Description("http://192.168.100.151")]
        local = 1,
        [Description("http://203.0.113.10")]
        OutSever = 2
    }
}
