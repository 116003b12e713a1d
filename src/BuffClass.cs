/*
 * Defines buff state: a base type with timing fields and an enable flag, and a stacking buff that
 * reads its settings from the Event config and rolls a random strength on start.
 */
using LitJson;
using MellaZo;
using SaveDataPacket;
using System;
using System.Collections.Generic;

public class BuffClassBase {

    public float time = 0;
    public DateTime startTime;
    public DateTime endTime;
    public string buffID;
    public int buffType = 0;
    public float tempValue = 0;
    public bool isEnable;

    /// <summary>
    /// Ignores id; subclasses set buffID themselves.
    /// </summary>
    public BuffClassBase(string id) { }

    public virtual void OnStart(DateTime start) {
        startTime = start;
        isEnable = true;
    }

    public virtual void OnOver() {
        isEnable = false;
    }
}

class AdvertBuff : BuffClassBase {
    public AdvertBuff(string id) : base(id) { }
}


class StackBuff:BuffClassBase {

	public string stackBuffType;
	public string affectcom;
	public string gloable;
	public string odds;
	public string dces;
	public string range;
	public int cd;

	public List<StockInfo> stocks;

	public StackBuff(string id, List<StockInfo> stocks) : base(id)
	{
		buffID = id;
		buffType = 1;
		this.stocks = stocks;
		XmlData xml = new XmlData("Event");
		stackBuffType = xml[id]["type"];
		// int.Parse throws if cd or days is not an integer.
		cd = int.Parse(xml[id]["cd"]);
		affectcom = xml[id]["affectcom"];
		odds = xml[id]["odds"];
		time = int.Parse(xml[id]["days"]);
		gloable = xml[id]["gloable"];
		range = xml[id]["range"];
	}

	public override void OnStart(DateTime start) {
		base.OnStart( start);
		// range is read as min;max, and tempValue is drawn between the two bounds on each start.
		string[] temp = range.Split(';');
		tempValue = RandomTool.GetRandom(MyConvert.StringToFloat(temp[0]),MyConvert.StringToFloat(temp[1]));
	}

}
