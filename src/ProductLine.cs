/*
 * Turns materials and company money into a product on behalf of a company. The output rate comes
 * from item "makespeed", the player's bonus and staff; each OnFarem tick adds fractional progress,
 * and once it passes 1 the line takes materials and makecost money from the company and adds
 * finished units to the player's packet. When auto mode or a manager is active, missing materials
 * that can be bought are purchased with company money.
 */
using MellaZo;
using UnityEngine;

public class ProductLine : Industry
{
	public float makeSpeed;

	public SaveDataPacket.MakeNeedItem[] needitem;

	private float makeCost;

	/// <summary>
	/// num, lastNum and getNum feed GetProductNum; getNum counts units made since the last call.
	/// </summary>
	private float num;

	private float makeNum;

	private float lastNum;

	private float getNum;

	public bool iswork;

	private XmlData itemConfig;

	public int GetStaffNum()
	{
		return data.Staffs.Num;
	}

	public ProductLine(string typeid, Company com, PlayerInfo player = null)
		: base(player)
	{
		this.com = com;
		data.Typeid = typeid;
		data.IndutyType = SaveDataPacket.IndustryType.Productline;
		XmlData comData = new XmlData("Company");
		SetProductId(comData[typeid]["product"].Split(';')[0]);
		InitSelf();
	}

	public ProductLine(SaveDataPacket.IndustryData data, Company com, PlayerInfo player = null)
		: base(data, player)
	{
		this.com = com;
		data.IndutyType = SaveDataPacket.IndustryType.Productline;
		SetProductId(data.Proudctid);
		InitSelf();
	}

	public override void InitSelf()
	{
		itemConfig = new XmlData("Item");
		XmlData comData = new XmlData("Company");
		makeCost = MyConvert.StringToFloat(itemConfig[productId]["makecost"]);
		makeSpeed = MyConvert.StringToFloat(itemConfig[productId]["makespeed"]);
		data.Staffs.Wages = MyConvert.StringToInt(comData[data.Typeid]["makewages"]);
		SetStaffsWorkNum();
	}

	public override void SetStaffs(int num)
	{
		base.SetStaffs(num);
		SetStaffsWorkNum();
	}

	/// <summary>
	/// "makeneed" is a ';'-separated list of "id|count", e.g. "a|2;b|1" gives two entries needing 2
	/// and 1 per unit.
	/// </summary>
	public override void SetProductId(string productid)
	{
		base.SetProductId(productid);
		XmlData itemData = new XmlData("Item");
		string[] needs = itemData[productId]["makeneed"].Split(';');
		needitem = new SaveDataPacket.MakeNeedItem[needs.Length];
		makeSpeed = MyConvert.StringToInt(itemData[productId]["makespeed"]);
		makeCost = MyConvert.StringToFloat(itemData[productId]["makecost"]);
		for (int i = 0; i < needs.Length; i++)
		{
			needitem[i] = new SaveDataPacket.MakeNeedItem();
			needitem[i].Id = needs[i].Split('|')[0];
			needitem[i].Num = MyConvert.StringToInt(needs[i].Split('|')[1]);
		}
		SetStaffsWorkNum();
	}

	/// <summary>
	/// Without output rate, progress is cleared and the line is idle. The requested amount is the
	/// whole part of progress plus this tick, at least 1, e.g. 0.6 + 0.2*4 gives 1.
	/// </summary>
	public override void OnFarem(float nowPlan)
	{
		if (makeNum <= 0f)
		{
			base.OnFarem(nowPlan);
			data.Lastplan = 0f;
			iswork = false;
			return;
		}
		float progress = nowPlan * makeNum;
		int request = (int)System.Math.Floor(data.Lastplan + progress);
		if (request == 0)
		{
			request = 1;
		}
		// Buying is allowed when auto mode is on or a manager with a non-empty id is assigned.
		int canMake = JudgeCanMakeNum(request, player.setting.IsAuto || (com.manager.Id != "" && com.manager.Id != null));
		if (canMake == 0)
		{
			base.OnFarem(nowPlan);
			iswork = false;
			return;
		}
		data.Lastplan += progress;
		iswork = true;
		// Production happens only once progress passes 1; the fraction is kept for the next tick.
		if (data.Lastplan > 1f)
		{
			ProductNum(canMake, false);
			data.Lastplan -= Mathf.Floor(data.Lastplan);
		}
		base.OnFarem(nowPlan);
	}

	/// <summary>
	/// Without buying, each material caps the amount by stock / per-unit need. With buying,
	/// materials whose "buyprice" is "-1" are capped the same way; others have the shortfall
	/// bought, and an unaffordable purchase returns 0. The result is finally capped by
	/// MoneyCanMake.
	/// </summary>
	public int JudgeCanMakeNum(int value, bool isHaveManager)
	{
		float canMake = 0f;
		for (int i = 0; i < needitem.Length; i++)
		{
			if (!isHaveManager)
			{
				canMake = player.packet.getNum(needitem[i].Id) / needitem[i].Num;
				if (value > canMake)
				{
					value = (int)canMake;
				}
			}
			else if (itemConfig[needitem[i].Id]["buyprice"] == "-1")
			{
				canMake = player.packet.getNum(needitem[i].Id) / needitem[i].Num;
				if (value > canMake)
				{
					value = (int)canMake;
				}
			}
			else
			{
				float stock = player.packet.getNum(needitem[i].Id);
				float need = value * needitem[i].Num;
				if (stock * player.GetMakeCostAddition(productId, data.Typeid) < need)
				{
					float cost = player.GetItemBuyPrice(needitem[i].Id, com.typeid) * (need - stock);
					if (cost > com.GetAllMoney())
					{
						return 0;
					}
					player.packet.AddItem(needitem[i].Id, need - stock);
					com.UseMoney(cost);
				}
			}
		}
		canMake = MoneyCanMake();
		if (value > canMake)
		{
			value = (int)canMake;
		}
		return value;
	}

	public float GetNowProductPanel()
	{
		return data.Lastplan;
	}

	/// <summary>
	/// Returns the whole units of num + lastNum - getNum, uses up materials for them and keeps the
	/// fraction in num; getNum resets.
	/// </summary>
	public int GetProductNum()
	{
		int productNum = Mathf.FloorToInt(num + lastNum - getNum);
		string text = "  已取:" + getNum + "  消耗:";
		for (int i = 0; i < needitem.Length; i++)
		{
			needitem[i].Use = productNum * needitem[i].Num * player.GetMakeCostAddition(productId, data.Typeid);
			player.packet.UseItem(needitem[i].Id, needitem[i].Use);
			text = text + "--" + needitem[i].Id + ":" + needitem[i].Use + "个";
		}
		num = num + lastNum - getNum - productNum;
		getNum = 0f;
		return productNum;
	}

	/// <summary>
	/// Takes per-unit materials, charges makeCost times the cost bonus per unit and adds gnum
	/// products.
	/// </summary>
	public void ProductNum(int gnum, bool isNeedRaw = false)
	{
		for (int i = 0; i < needitem.Length; i++)
		{
			needitem[i].Use = gnum * needitem[i].Num;
			player.packet.UseItem(needitem[i].Id, needitem[i].Use);
		}
		float cost = gnum * makeCost * player.GetMakeCostAddition(productId, data.Typeid);
		com.UseMoney(cost);
		player.packet.AddItem(productId, gnum);
		getNum += gnum;
	}

	/// <summary>
	/// The smaller of what money and each material's stock allow, floored and never negative.
	/// </summary>
	public int CanProductNum()
	{
		float canMake = MoneyCanMake();
		for (int i = 0; i < needitem.Length; i++)
		{
			float byStock = player.packet.getNum(needitem[i].Id) / needitem[i].Num;
			if (canMake > byStock)
			{
				canMake = byStock;
			}
		}
		if (canMake < 0f)
		{
			canMake = 0f;
		}
		return (int)System.Math.Floor(canMake);
	}

	/// <summary>
	/// Free products are unlimited, and zero or negative money allows nothing; e.g. money 500,
	/// makeCost 20 and bonus 1 give 25.
	/// </summary>
	public float MoneyCanMake()
	{
		if (makeCost <= 0f)
		{
			return int.MaxValue;
		}
		if ((float)com.money <= 0f)
		{
			return 0f;
		}
		return (float)com.money / (makeCost * player.GetMakeCostAddition(productId, data.Typeid));
	}

	public override void SetStaffsWorkNum()
	{
		makeNum = makeSpeed * player.GetMakeSpeedAddition(productId, data.Typeid) * data.Staffs.Num;
	}

	public override int GetStaffsMakeNum()
	{
		return (int)makeNum;
	}

	public override void AettleAccounts()
	{
		base.AettleAccounts();
		SetStaffsWorkNum();
	}
}
