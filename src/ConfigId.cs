/*
 * Holds fixed string codes in three nested classes, each a separate code space: feature ids,
 * unlock ids and message types. The same digits recur across classes ("1" is startGame, the
 * horseRace unlock and raceOver), so a code only has meaning together with the class it came from.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ConfigId
{
	/// <summary>
	/// Ids fall into groups: 1–5 for money and staff actions, then 11–18, 21–24 and 31–32. Because
	/// they are strings, "11" never equals "1", and in ordinal string order "11" sorts before "2".
	/// </summary>
	public class firstID
	{
		public const string startGame 	= "1";
		public const string moneyInto 	= "2";
		public const string moneyOut 	= "3";
		public const string staffsHire 	= "4";
		public const string staffsFire 	= "5";
		public const string MakeAndSell	= "11";
		public const string myBuild  	= "12";
		public const string science		= "13";
		public const string peopleManage= "14";
		public const string coomperation= "15";
		public const string addLine		= "16";
		public const string buyBuild	= "17";
		public const string talent		= "18";

		public const string robotTech	= "21";
		public const string horseRace	= "22";
		public const string auction		= "23";
		public const string collect		= "24";

		public const string hospital 	= "31";
		public const string stock	 	= "32";
	}

	/// <summary>
	/// Unlock ids are numbered on their own: horseRace is "1" here but "22" in firstID, so a value
	/// from one class cannot stand in for the other.
	/// </summary>
	public class UnLock		//解锁
	{
		public const string horseRace 	= "1";
		public const string coomperation= "2";
		public const string mybuild		= "3";
		public const string auction		= "4";
		public const string peopleManage= "5";
		public const string robotTech	= "6";
		public const string collect		= "7";
	}

	/// <summary>
	/// Message types run from "1" to "25", and no constant here has the value "20".
	/// </summary>
	public class Message
	{
		public const string raceOver = "1";
		public const string raceJoin = "2";
		public const string build = "3";
		public const string talent = "4";
		public const string com_broke = "5";
		public const string auction = "6";
		public const string hospital_die = "7";
		public const string hospital_worse = "8";
		public const string com_noMoney = "9";
		public const string hospital_danger = "10";
		public const string hospital_UseLife = "11";
		public const string hospital_tachLifeSu = "12";
		public const string hospital_tachLifeDef = "13";
		public const string system_Race = "14";
		public const string system_Coomper = "15";
		public const string system_robotTech = "16";
		public const string system_auction = "17";
		public const string system_talent = "18";
		public const string com_coomperation = "19";
		public const string com_talentUpdate = "21";
		public const string hospital_GameEnd = "22";
		public const string hospital_Unfree = "23";
		public const string hospital_Charge = "24";
		public const string hospital_warning = "25";
	}
}
