/*
 * Manages business partnerships from the "Stocktech" config. Deals not yet signed are grouped by
 * company in needRodamCom; every 7 game days Accounts draws one random open offer per company into
 * data.UnCoomperators, along with a random price percentage NowRange. StartCoomperation charges
 * the company, moves the offer into data.Coomperators and drops the deal from the pool, and
 * GetAddtion sums the bonuses of signed deals. The CoomperatorData record holds all of this state
 * and is what SaveData returns.
 */
using System.Collections.Generic;
using MellaZo;
using UnityEngine.Events;

public class CoomperatorManager
{
	private PlayerInfo play;

	private XmlData config;

	private SaveDataPacket.CoomperatorData data;

	/// <summary>
	/// Company id to the config ids of deals that company has not signed yet; rebuilt from config
	/// on every Init.
	/// </summary>
	private Dictionary<string, List<string>> needRodamCom;

	private int rangeMax;

	private int rangeMin;

	public int rangeNum => data.NowRange;

	/// <summary>
	/// Replaces one company's open offer with another random unsigned deal and consumes one item
	/// "300"; NowRange is redrawn before checking whether any deal remains.
	/// </summary>
	public void RefeshComCooomperation(string comid)
	{
		data.NowRange = RandomTool.GetRandom(rangeMin, rangeMax);
		for (int i = 0; i < data.UnCoomperators.Count; i++)
		{
			if (data.UnCoomperators[i].Com == comid)
			{
				data.UnCoomperators.RemoveAt(i);
				break;
			}
		}
		if (needRodamCom.ContainsKey(comid) && needRodamCom[comid].Count > 0)
		{
			int random = RandomTool.GetRandom(0, needRodamCom[comid].Count);
			string dealId = needRodamCom[comid][random];
			data.UnCoomperators.Add(new SaveDataPacket.CoomperatorItem
			{
				Com = config[dealId]["com"],
				Id = dealId,
				Itemid = config[dealId]["itemid"]
			});
			play.collect.UseItem("300", 1f);
		}
		else
		{
			ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "暂无其它商务合作", new string[1] { "确定" }, new UnityAction(delegate
			{
				ObjectManage.GM.GetObject<HintPanel>().HideView();
			}));
			return;
		}
		ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "刷新成功", new string[1] { "确定" }, new UnityAction(delegate
		{
			ObjectManage.GM.GetObject<HintPanel>().HideView();
		}));
	}

	public CoomperatorManager(PlayerInfo play)
	{
		data = new SaveDataPacket.CoomperatorData();
		this.play = play;
		Init();
	}

	public CoomperatorManager(SaveDataPacket.CoomperatorData data, PlayerInfo play)
	{
		this.play = play;
		this.data = data;
		Init();
	}

	/// <summary>
	/// "coop_range" holds "min;max" for the price percentage. A save with no offer time gets a
	/// fresh batch of offers immediately.
	/// </summary>
	public void Init()
	{
		config = new XmlData("Stocktech");
		XmlData xmlData = new XmlData("DefaultValue");
		string[] range = xmlData["coop_range"]["value"].Split(';');
		rangeMin = MyConvert.StringToInt(range[0]);
		rangeMax = MyConvert.StringToInt(range[1]);
		needRodamCom = new Dictionary<string, List<string>>();
		SetLastCom();
		if (data.Time == null)
		{
			RandomUnCoomperation();
		}
	}

	/// <summary>
	/// Groups every config deal not already signed under its "com" value.
	/// </summary>
	public void SetLastCom()
	{
		Dictionary<string, Dictionary<string, string>>.Enumerator enumerator = config.data.GetEnumerator();
		while (enumerator.MoveNext())
		{
			Dictionary<string, string> value = enumerator.Current.Value;
			if (!ISCoomperation(value["id"]))
			{
				string key = value["com"];
				if (!needRodamCom.ContainsKey(key))
				{
					needRodamCom.Add(key, new List<string>());
				}
				needRodamCom[key].Add(value["id"]);
			}
		}
	}

	/// <summary>
	/// Stamps the draw time, discards old offers and adds one random offer for each company that
	/// still has deals; returns whether any offer was made.
	/// </summary>
	public bool RandomUnCoomperation()
	{
		data.Time = play.GameTime().toSaveTime();
		data.UnCoomperators.Clear();
		data.NowRange = RandomTool.GetRandom(rangeMin, rangeMax);
		int offerNum = 0;
		foreach (KeyValuePair<string, List<string>> item in needRodamCom)
		{
			if (item.Value.Count > 0)
			{
				int random = RandomTool.GetRandom(0, item.Value.Count);
				string dealId = item.Value[random];
				offerNum++;
				data.UnCoomperators.Add(new SaveDataPacket.CoomperatorItem
				{
					Com = config[dealId]["com"],
					Id = dealId,
					Itemid = config[dealId]["itemid"]
				});
			}
		}
		if (offerNum > 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns the company's current offer id, or "" if it has none.
	/// </summary>
	public string GetNowUnCoomperation(string comid)
	{
		for (int i = 0; i < data.UnCoomperators.Count; i++)
		{
			if (data.UnCoomperators[i].Com == comid)
			{
				return data.UnCoomperators[i].Id;
			}
		}
		return "";
	}

	public List<string> GetAllCoomperation(string comid)
	{
		List<string> list = new List<string>();
		for (int i = 0; i < data.Coomperators.Count; i++)
		{
			if (comid == data.Coomperators[i].Com)
			{
				list.Add(data.Coomperators[i].Id);
			}
		}
		return list;
	}

	public bool ISCoomperation(string id)
	{
		for (int i = 0; i < data.Coomperators.Count; i++)
		{
			if (data.Coomperators[i].Id == id)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A missing timestamp counts as 7 days, so offers are drawn; otherwise new offers come only
	/// after 7 or more game days.
	/// </summary>
	public void Accounts()
	{
		int days = (data.Time == null) ? 7 : (play.GameTime() - data.Time.ToDateTime()).Days;
		if (days >= 7 && RandomUnCoomperation())
		{
			play.message.addMessage("有新的公司前来寻求商务合作", SaveDataPacket.MessageType.Cooperation, "19", null);
		}
	}

	/// <summary>
	/// Adds the config "value" of each signed deal whose item and "type" both match.
	/// </summary>
	public float GetAddtion(string Itemid, string type)
	{
		float addition = 0f;
		for (int i = 0; i < data.Coomperators.Count; i++)
		{
			if (data.Coomperators[i].Itemid == Itemid && config[data.Coomperators[i].Id]["type"] == type)
			{
				addition += MyConvert.StringToInt(config[data.Coomperators[i].Id]["value"]);
			}
		}
		return addition;
	}

	public void StartCoomperation(string com, string id)
	{
		// NowRange is a percentage of the listed price, e.g. price 1000 with NowRange 80 costs
		// 800.
		float cost = MyConvert.StringToInt(config[id]["price"]) * data.NowRange * 0.01f;
		// Charm is checked before money, so only one hint is shown per failed attempt.
		if (MyConvert.StringToInt(config[id]["needcharm"]) > play.GetCharm())
		{
			ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "魅力值未达到要求\n(可以通过拍卖行和机器人大赛获得)", new string[1] { "确定" }, new UnityAction(delegate
			{
				ObjectManage.GM.GetObject<HintPanel>().HideView();
			}));
			return;
		}
		if (play.myPLine.GetComById(com).GetAllMoney() < cost)
		{
			ObjectManage.GM.GetObject<HintPanel>().ShowHint("系统提示", "公司资产不足无法达成合关系", new string[1] { "确定" }, new UnityAction(delegate
			{
				ObjectManage.GM.GetObject<HintPanel>().HideView();
			}));
			return;
		}
		play.myPLine.GetComById(com).UseMoney(cost);
		for (int i = 0; i < data.UnCoomperators.Count; i++)
		{
			if (data.UnCoomperators[i].Id == id && data.UnCoomperators[i].Com == com)
			{
				data.Coomperators.Add(data.UnCoomperators[i]);
				data.UnCoomperators.RemoveAt(i);
				break;
			}
		}
		for (int j = 0; j < needRodamCom[com].Count; j++)
		{
			if (needRodamCom[com][j] == id)
			{
				needRodamCom[com].RemoveAt(j);
			}
		}
	}

	public SaveDataPacket.CoomperatorData SaveData()
	{
		return data;
	}
}
