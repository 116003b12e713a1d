/*
 * Models one player-owned company: its money, staff pool, build limit, manager and the list of
 * industries (production lines and markets) are all stored in a SaveDataPacket.CompanyData record,
 * so saving just returns that record. A new company reads its starting values from the "Company"
 * config under its type id and opens with one production line and one market. A loaded company
 * instead rebuilds industry objects from the saved records. The game drives it through OnFarem,
 * which forwards progress ticks to each industry, and AettleAccounts, which settles each industry,
 * pays wages and handles bankruptcy.
 */
using System;
using System.Collections.Generic;
using MellaZo;
using UnityEngine;
using UnityEngine.Events;

public class Company
{
	public SaveDataPacket.CompanyData companyData;

	public int freeRoom;

	public List<Industry> industry;

	public PlayerInfo play;

	public string name;

	public int minMoney;

	public int newLine;

	private XmlData indata;

	/// <summary>
	/// Backed by the save record; every write also zeroes play.fixedMoney, so UseMoney and GetMoney
	/// reset it too.
	/// </summary>
	public double money
	{
		get
		{
			return companyData.Money;
		}
		set
		{
			companyData.Money = value;
			play.fixedMoney = 0.0;
		}
	}

	public void AddMaxBuildNum()
	{
		companyData.MaxBuild++;
	}

	public void UseMoney(double mon)
	{
		money -= mon;
	}

	public void GetMoney(double mon)
	{
		money += mon;
	}

	/// <summary>
	/// Creates an empty StaffInfo on first read if the record has none, so callers never get null.
	/// </summary>
	public SaveDataPacket.StaffInfo staffs
	{
		get
		{
			if (companyData.Staffs == null)
			{
				companyData.Staffs = new SaveDataPacket.StaffInfo();
			}
			return companyData.Staffs;
		}
		set
		{
			companyData.Staffs = value;
		}
	}

	public string typeid
	{
		get
		{
			return companyData.Typeid;
		}
		set
		{
			companyData.Typeid = value;
		}
	}

	public double GetAllMoney()
	{
		return money;
	}

	public int GetBuildMaxNum()
	{
		return companyData.MaxBuild;
	}

	public void OnFarem(float timeRate)
	{
		for (int i = 0; i < industry.Count; i++)
		{
			industry[i].OnFarem(timeRate);
		}
	}

	public SaveDataPacket.SaveTime time
	{
		get
		{
			return companyData.Time;
		}
		set
		{
			companyData.Time = value;
		}
	}

	public SaveDataPacket.ManagerData manager
	{
		get
		{
			return companyData.Manager;
		}
		set
		{
			companyData.Manager = value;
		}
	}

	public void SetStaffs(int num)
	{
		staffs.Num = num;
	}

	public SaveDataPacket.CompanyData Save()
	{
		return companyData;
	}

	public int intoFee = 100;

	public int outFee = 100;

	public bool isRefeshRaw = true;

	/// <summary>
	/// Init must run before the config reads below because it loads indata and creates the industry
	/// list.
	/// </summary>
	public Company(PlayerInfo play, string typeID)
	{
		this.play = play;
		companyData = new SaveDataPacket.CompanyData();
		typeid = typeID;
		companyData.Staffs = new SaveDataPacket.StaffInfo();
		companyData.Manager = new SaveDataPacket.ManagerData();
		Init();
		GetMoney(MyConvert.StringToInt(indata[typeID]["freemoney"]));
		companyData.MaxBuild = MyConvert.StringToInt(indata[typeID]["maxhouse"]);
		time = ToolExent.SaveTimeParse(play.GameTime());
		// Assigning staff to the new line and market subtracts them from the company pool (see
		// Industry.SetStaffs), e.g. makenum 5 and sellnum 3 leave staffs.Num at -8; the next line
		// puts the pool back to 0.
		AddProductLine().SetStaffs(MyConvert.StringToInt(indata[typeid]["makenum"]));
		AddMarketIndustry().SetStaffs(MyConvert.StringToInt(indata[typeid]["sellnum"]));
		staffs.Num = 0;
	}

	public void Init()
	{
		XmlData xmlData = new XmlData("DefaultValue");
		intoFee = MyConvert.StringToInt(xmlData["to_company"]["value"]);
		outFee = MyConvert.StringToInt(xmlData["to_person"]["value"]);
		indata = new XmlData("Company");
		industry = new List<Industry>();
		// Runs on load as well, so the saved pool wage is replaced by the configured "makewages"
		// value.
		staffs.Wages = MyConvert.StringToInt(indata[typeid]["makewages"]);
		freeRoom = MyConvert.StringToInt(indata[typeid]["freeroom"]);
		newLine = MyConvert.StringToInt(indata[typeid]["newline"]);
		minMoney = MyConvert.StringToInt(indata[typeid]["minmoney"]);
		name = indata[typeid]["name"] + "公司";
	}

	public void SetManager(SaveDataPacket.ManagerData man)
	{
		if (man != null)
		{
			companyData.Manager = man;
			man.Com = typeid;
		}
		else
		{
			companyData.Manager = new SaveDataPacket.ManagerData();
		}
		for (int i = 0; i < industry.Count; i++)
		{
			industry[i].SetStaffsWorkNum();
		}
	}

	/// <summary>
	/// Rebuilds industry objects from saved records; records of any type other than Productline or
	/// Market are not recreated.
	/// </summary>
	public Company(SaveDataPacket.CompanyData data, PlayerInfo play)
	{
		this.play = play;
		companyData = data;
		Init();
		for (int i = 0; i < data.Industry.Count; i++)
		{
			switch (data.Industry[i].IndutyType)
			{
			case SaveDataPacket.IndustryType.Productline:
			{
				ProductLine item = new ProductLine(data.Industry[i], this, play);
				industry.Add(item);
				break;
			}
			case SaveDataPacket.IndustryType.Market:
			{
				Market item = new Market(data.Industry[i], this, play);
				industry.Add(item);
				break;
			}
			}
		}
	}

	/// <summary>
	/// Free rooms from config plus the staff capacity reported by play.buildManage for this company
	/// type.
	/// </summary>
	public int GetCanStaffs()
	{
		return freeRoom + play.buildManage.GetCanStaff(typeid);
	}

	private Market AddMarketIndustry()
	{
		Market market = new Market(typeid, this, play);
		market.com = this;
		industry.Add(market);
		companyData.Industry.Add(market.GetData());
		return market;
	}

	/// <summary>
	/// The limit of 6 counts every industry record, markets included; at the limit nothing is added
	/// and null is returned.
	/// </summary>
	private ProductLine AddProductLine()
	{
		if (companyData.Industry.Count >= 6)
		{
			return null;
		}
		ProductLine productLine = new ProductLine(typeid, this, play);
		productLine.com = this;
		industry.Add(productLine);
		companyData.Industry.Add(productLine.GetData());
		return productLine;
	}

	/// <summary>
	/// Asks for confirmation first; money is checked against newLine and taken only if a line was
	/// actually added, and OnComplete runs only in that case.
	/// </summary>
	public void BuyProductLine(UnityAction OnComplete)
	{
		ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "是否消耗公司资金 " + newLine + " 增加一条生产线", new string[2] { "确定", "取消" }, new UnityAction(delegate
		{
			ObjectManage.GM.GetObject<HintPanel>().HideView();
			if (GetAllMoney() < newLine)
			{
				ObjectManage.GM.GetObject<HintPanel>().ShowHint("提示", "公司资金不足", new string[1] { "确定" }, new UnityAction(delegate
				{
					ObjectManage.GM.GetObject<HintPanel>().HideView();
				}));
			}
			else if (AddProductLine() != null)
			{
				UseMoney(newLine);
				OnComplete();
			}
		}), new UnityAction(delegate
		{
			ObjectManage.GM.GetObject<HintPanel>().HideView();
		}));
	}

	/// <summary>
	/// Zeroes money, empties every industry and the pool, clears this type's materials and products
	/// from the player's packet, and dismisses the manager.
	/// </summary>
	public void GoBroke()
	{
		money = 0.0;
		for (int i = 0; i < industry.Count; i++)
		{
			industry[i].SetStaffs(0);
		}
		staffs.Num = 0;
		string[] materials = indata[typeid]["material"].Split(';');
		for (int j = 0; j < materials.Length; j++)
		{
			play.packet.ClearItem(materials[j]);
		}
		List<string> products = play.SatManage.products[typeid];
		for (int k = 0; k < products.Count; k++)
		{
			play.packet.ClearItem(products[k]);
		}
		play.managers.QuitOffice(manager);
	}

	/// <summary>
	/// Removes num - canNum staff, taking from the unassigned pool first and then from industries
	/// in list order. Example: num 10, canNum 4, pool 2: leaveNum 6 becomes 4; an industry with 3
	/// goes to 0 leaving 1, the next with 5 goes to 4.
	/// </summary>
	public void SetStaffLeave(int num, int canNum)
	{
		int leaveNum = num - canNum;
		if (staffs.Num < leaveNum)
		{
			leaveNum -= staffs.Num;
			for (int i = 0; i < industry.Count; i++)
			{
				int remain = industry[i].GetData().Staffs.Num - leaveNum;
				if (remain < 0)
				{
					leaveNum = -remain;
					industry[i].SetStaffs(0);
					continue;
				}
				industry[i].SetStaffs(remain);
				break;
			}
			// SetStaffs above adds freed staff back into the pool, so the pool is forced to 0
			// afterwards.
			staffs.Num = 0;
		}
		else
		{
			staffs.Num -= leaveNum;
		}
	}

	/// <summary>
	/// Already negative money means bankruptcy (message "5") and no further settlement; otherwise
	/// industries settle first, then wages for all staff plus manager.Likeid are paid, e.g. wage
	/// 10, 8 staff, Likeid 50 costs 130.
	/// </summary>
	public void AettleAccounts()
	{
		if (GetAllMoney() < 0.0)
		{
			GoBroke();
			play.message.addMessage(string.Format(play.message.GetMessageBuyID("5").Replace('\n', ' '), indata[typeid]["name"]), SaveDataPacket.MessageType.Commpany, "5", delegate
			{
			}, indata[typeid]["name"]);
			return;
		}
		for (int i = 0; i < industry.Count; i++)
		{
			industry[i].AettleAccounts();
		}
		float pay = staffs.Wages * GetAllStaff();
		pay += manager.Likeid;
		UseMoney(pay);
		// Going negative here only sends warning "9"; bankruptcy happens at the next settlement if
		// money is still below zero.
		if (money < 0.0)
		{
			play.message.addMessage(string.Format(play.message.GetMessageBuyID("9"), indata[typeid]["name"]), SaveDataPacket.MessageType.Commpany, "9", delegate
			{
			}, indata[typeid]["name"]);
		}
	}

	/// <summary>
	/// Sums staff in every industry plus the unassigned pool.
	/// </summary>
	public int GetAllStaff()
	{
		int staffNum = 0;
		for (int i = 0; i < industry.Count; i++)
		{
			staffNum += industry[i].GetData().Staffs.Num;
		}
		return staffNum + staffs.Num;
	}

	public int GetAllWage()
	{
		return GetAllStaff() * staffs.Wages;
	}
}
