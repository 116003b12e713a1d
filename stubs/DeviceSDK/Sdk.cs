// Stand-in for the phone's device SDK (rewarded ads, store payment, help page): nothing is shown, sold or opened here.
using System;

namespace DeviceSDK
{
    /// <summary>
    /// Answers go to the listener as a message name and JSON text, the way the native SDK messages the game.
    /// </summary>
    public static class Sdk
    {
        static Action<string, string> listener;

        static int orders;

        /// <summary>Left false every payment answers unpaid; only a test's own call sets it.</summary>
        public static bool PayAnswersPaid;

        public static void SetListener(Action<string, string> onMessage)
        {
            listener = onMessage;
        }

        /// <summary>No video plays here: the ad is reported watched to the end.</summary>
        public static void ShowRewardVideo(string adId, string x, string y, string width, string height)
        {
            Console.WriteLine("[DeviceSDK] rewarded video " + adId + " (" + x + "," + y + " " + width + "x" + height + ") watched");
            listener("OnAdAwardSuccess", "{\"ad_id\":\"" + adId + "\"}");
        }

        public static void Pay(int money, string productId)
        {
            orders++;
            Console.WriteLine("[DeviceSDK] payment " + orders + " of " + money + " for product " + productId + ": " + (PayAnswersPaid ? "paid" : "unpaid"));
            listener(PayAnswersPaid ? "OnPayResult" : "OnPayFailed", "{\"cp_product_id\":\"" + productId + "\",\"order_id\":\"" + orders + "\"}");
        }

        public static void DeliverNotice(string orderId, string secret)
        {
            Console.WriteLine("[DeviceSDK] order " + orderId + " delivered");
        }

        public static void ShowFAQ()
        {
            Console.WriteLine("[DeviceSDK] would open the help page (FAQ)");
        }
    }
}
