/*
 * Names server request methods as string constants held in a nested class.
 */
using UnityEngine;

using System.Net.Security;

public class HttpConfig 
{
	public HttpConfig()
	{
	}

	public class HttpMethod
	{
		public const string CreateAccount = "CreateAccount";
		public const string Login = "Login";
		public const string ChargeVerify = "ChargeVerify";
		public const string ChargeRequest = "ChargeRequest";
		public const string getCardReward = "getCardReward";
		public const string ChargeGetReward = "ChargeGetReward";
        /// <summary>
        /// Holds the same value as getCardReward despite the lowercase r, so either constant yields
        /// "getCardReward".
        /// </summary>
        public const string getCardreward = "getCardReward";
    }
}
