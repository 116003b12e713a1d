/*
 * Sells a company's product from the player's packet. Sell rate is item "sellspeed" times the
 * player's bonus times staff; each tick adds to fractional progress in Lastplan, and whole units
 * are sold for the item's sell price, with the income credited to the company.
 */
using MellaZo;
using UnityEngine;

public class Market : Industry
{
	public float sellSpeed;

	public float sellNum;

	public override void SetProductId(string id)
	{
		base.SetProductId(id);
		XmlData xmlData = new XmlData("Item");
		sellSpeed = MyConvert.StringToInt(xmlData[productId]["sellspeed"]);
		SetStaffsWorkNum();
	}

	public Market(SaveDataPacket.IndustryData data, Company com, PlayerInfo player = null)
		: base(data, player)
	{
		this.com = com;
		InitSelf();
	}

	/// <summary>
	/// A new market sells the first product listed in the company's "product" config.
	/// </summary>
	public Market(string typeid, Company com, PlayerInfo player = null)
		: base(player)
	{
		this.com = com;
		data.Typeid = typeid;
		XmlData xmlData = new XmlData("Company");
		SetProductId(xmlData[typeid]["product"].Split(';')[0]);
		InitSelf();
	}

	public override void InitSelf()
	{
		if (player == null)
		{
			player = ObjectManage.GM.GetObject<PlayerInfo>();
		}
		data.IndutyType = SaveDataPacket.IndustryType.Market;
		XmlData comData = new XmlData("Company");
		XmlData itemData = new XmlData("Item");
		data.Staffs.Wages = MyConvert.StringToInt(comData[data.Typeid]["sellwages"]);
		if (productId != null)
		{
			sellSpeed = MyConvert.StringToInt(itemData[productId]["sellspeed"]);
			SetStaffsWorkNum();
		}
	}

	public override void SetStaffs(int num)
	{
		base.SetStaffs(num);
		SetStaffsWorkNum();
	}

	/// <summary>
	/// Must be rerun whenever staff, product or bonuses change; SetStaffs, SetProductId and
	/// AettleAccounts all do so.
	/// </summary>
	public override void SetStaffsWorkNum()
	{
		sellNum = sellSpeed * player.GetMarketSellSpeedAddition(productId, com.typeid) * data.Staffs.Num;
	}

	public override int GetStaffsMakeNum()
	{
		return (int)sellNum;
	}

	/// <summary>
	/// Does nothing when there is no stock or no sell rate. Example: nowPlan 0.5 and sellNum 3 add
	/// 1.5 progress; once progress is above 1 the whole part is sold.
	/// </summary>
	public override void OnFarem(float nowPlan)
	{
		if (player.packet.getNum(productId) == 0f)
		{
			base.OnFarem(nowPlan);
			return;
		}
		if (sellNum <= 0f)
		{
			base.OnFarem(nowPlan);
			return;
		}
		float progress = nowPlan * sellNum;
		data.Lastplan += progress;
		if (data.Lastplan > 1f)
		{
			int sellCount = (int)Mathf.Floor(data.Lastplan);
			if (player.packet.UseItem(productId, sellCount))
			{
				float income = player.GetItemSellPrice(productId, com.typeid) * sellCount;
				com.GetMoney(income);
			}
			else
			{
				float stock = player.packet.getNum(productId);
				player.packet.UseItem(productId, stock);
				float income = player.GetItemSellPrice(productId, com.typeid) * stock;
				com.GetMoney(income);
			}
			data.Lastplan -= sellCount;
		}
	}

	/// <summary>
	/// Uses up the product for the days since StartTime plus one, capped by stock, and moves
	/// StartTime forward one day; company money is not changed here.
	/// </summary>
	public void GetTodayNum()
	{
		float price = player.GetItemSellPrice(productId, com.typeid);
		float todayNum = ((player.GameTime() - data.StartTime.ToDateTime()).Days + 1) * sellSpeed * player.GetMarketSellSpeedAddition(productId, com.typeid);
		if (player.packet.getNum(productId) < todayNum)
		{
			todayNum = player.packet.getNum(productId);
		}
		Debug.Log("出售:speed:" + sellSpeed + ":" + todayNum);
		player.packet.UseItem(productId, todayNum);
		data.StartTime.Day++;
	}

	public override void AettleAccounts()
	{
		base.AettleAccounts();
		SetStaffsWorkNum();
	}
}
