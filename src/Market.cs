using MellaZo;
using UnityEngine;

public class Market : Industry
{
	public float sellSpeed;

	public float sellNum;

	/// <summary>
	/// Changing the product reloads sellSpeed and recomputes sellNum.
	/// </summary>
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

	public Market(string typeid, Company com, PlayerInfo player = null)
		: base(player)
	{
		this.com = com;
		data.Typeid = typeid;
		XmlData xmlData = new XmlData("Company");
		SetProductId(xmlData[typeid]["product"].Split(';')[0]);
		InitSelf();
	}

	/// <summary>
	/// productId may be null for saved data that has none, so sell speed is then left unset.
	/// </summary>
	public override void InitSelf()
	{
		if (player == null)
		{
			player = ObjectManage.GM.GetObject<PlayerInfo>();
		}
		data.IndutyType = SaveDataPacket.IndustryType.Market;
		XmlData xmlData = new XmlData("Company");
		XmlData xmlData2 = new XmlData("Item");
		data.Staffs.Wages = MyConvert.StringToInt(xmlData[data.Typeid]["sellwages"]);
		if (productId != null)
		{
			sellSpeed = MyConvert.StringToInt(xmlData2[productId]["sellspeed"]);
			SetStaffsWorkNum();
		}
	}

	public override void SetStaffs(int num)
	{
		base.SetStaffs(num);
		SetStaffsWorkNum();
	}

	/// <summary>
	/// Sales per tick = sellSpeed * speed addition * staff.
	/// </summary>
	public override void SetStaffsWorkNum()
	{
		sellNum = sellSpeed * player.GetMarketSellSpeedAddition(productId, com.typeid) * (float)data.Staffs.Num;
	}

	public override int GetStaffsMakeNum()
	{
		return (int)sellNum;
	}

	/// <summary>
	/// Nothing is sold and no progress is added while the product is out of stock.
	/// </summary>
	public override void OnFarem(float nowPlan)
	{
		if (player.packet.getNum(productId) == 0f)
		{
			base.OnFarem(nowPlan);
			return;
		}
		float num = nowPlan;
		if (sellNum <= 0f)
		{
			base.OnFarem(nowPlan);
			return;
		}
		float num2 = num * sellNum;
		data.Lastplan += num2;
		// Sells floor(Lastplan) units and keeps the fraction. Example: 2.4 sells 2 and keeps 0.4.
		// If stock is short, all remaining stock is sold at the same unit price.
		if (data.Lastplan > 1f)
		{
			int num3 = (int)Mathf.Floor(data.Lastplan);
			if (player.packet.UseItem(productId, num3))
			{
				float num4 = player.GetItemSellPrice(productId, com.typeid) * (float)num3;
				com.GetMoney(num4);
			}
			else
			{
				float num5 = player.packet.getNum(productId);
				player.packet.UseItem(productId, num5);
				float num6 = player.GetItemSellPrice(productId, com.typeid) * num5;
				com.GetMoney(num6);
			}
			data.Lastplan -= (float)num3;
		}
	}

	/// <summary>
	/// Takes from stock (days since StartTime + 1) * speed, capped by stock, then moves StartTime
	/// forward one day. No money is credited here.
	/// </summary>
	public void GetTodayNum()
	{
		float num = player.GetItemSellPrice(productId, com.typeid);
		float num2 = (float)((player.GameTime() - data.StartTime.ToDateTime()).Days + 1) * sellSpeed * player.GetMarketSellSpeedAddition(productId, com.typeid);
		if (player.packet.getNum(productId) < num2)
		{
			num2 = player.packet.getNum(productId);
		}
		Debug.Log("出售:speed:" + sellSpeed + ":" + num2);
		player.packet.UseItem(productId, num2);
		data.StartTime.Day++;
	}

	public override void AettleAccounts()
	{
		base.AettleAccounts();
		SetStaffsWorkNum();
	}
}
