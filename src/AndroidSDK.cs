using DeviceSDK;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Bridge to the device SDK: ads, payment and the help page go out to it, and its answers come back
/// by message name to the fields below.
/// </summary>
public class AndroidSDK
{
    private static AndroidSDK single;

    public UnityAction<string> Setmusicopen;

    public UnityAction<string> Setmusicclose;

    public UnityAction<string> OnAdAwardSuccess;

    public UnityAction<string> OnAdAwardFailed;

    public UnityAction<string> OnPayResult;

    public static AndroidSDK GetSinagle()
    {
        if (single == null)
        {
            single = new AndroidSDK();
            Sdk.SetListener(single.OnMessage);
        }
        return single;
    }

    private void OnMessage(string message, string json)
    {
        UnityAction<string> action = null;
        switch (message)
        {
            case "Setmusicopen":
                action = Setmusicopen;
                break;
            case "Setmusicclose":
                action = Setmusicclose;
                break;
            case "OnAdAwardSuccess":
                action = OnAdAwardSuccess;
                break;
            case "OnAdAwardFailed":
                action = OnAdAwardFailed;
                break;
            case "OnPayResult":
                action = OnPayResult;
                break;
            case "OnPayFailed":
                // An unpaid order must never reach OnPayResult, which grants whatever it is handed.
                Debug.Log("pay failed " + json);
                break;
        }
        if (action != null)
        {
            action(json);
        }
    }

    /// <summary>
    /// Shows the rewarded video of the ad id at x, y with size w, h.
    /// </summary>
    public void ShowScene(string adId, string x, string y, string w, string h)
    {
        Sdk.ShowRewardVideo(adId, x, y, w, h);
    }

    /// <summary>
    /// The game passes the other strings empty; only money and productId go on, and productId comes
    /// back as cp_product_id.
    /// </summary>
    public void Pay(string uid, string roleId, string roleName, string serverId, int money, string productId, string productName, string extension)
    {
        Sdk.Pay(money, productId);
    }

    public void DeliverNotice(string orderId, string secret)
    {
        Sdk.DeliverNotice(orderId, secret);
    }

    public void ShowFAQS()
    {
        Sdk.ShowFAQ();
    }
}
