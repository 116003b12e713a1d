/*
 * Holds the player's warehouse as a dictionary of Warehouse records keyed by item id. It is built
 * from the save or starts empty, and SaveData hands it back as a list. AddItem, UseItem, ClearItem
 * and getNum change and read stock counts. GetALLCharm totals charm from each item's addcharm
 * value in the Auction config.
 */
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using MellaZo;
using System.Linq;

public class PlayerPacket
{
    public Dictionary<string, SaveDataPacket.Warehouse> packet;

    private MellaZo.XmlData config;

    public List<SaveDataPacket.Warehouse> SaveData()
    {
        return packet.Values.ToList();
    }

    public PlayerPacket(RepeatedField<SaveDataPacket.Warehouse> data)
    {
        this.packet = new Dictionary<string, SaveDataPacket.Warehouse>();
        config = new XmlData("Auction");
        if (data == null)
        {
            return;
        }
        for (int i = 0; i < data.Count; i++)
        {
            // Dictionary.Add throws if the save has two records with the same Itemid.
            packet.Add(data[i].Itemid, data[i]);
        }
    }

    public float GetALLCharm()
    {
        var initor = packet.GetEnumerator();
        float charm = 0;
        while (initor.MoveNext())
        {
            var item = initor.Current.Value;
            var addCharm = config[item.Itemid]["addcharm"].StringToInt();
            // Each item adds Num times its addcharm; e.g. 3 of an item worth 2 add 6.
            charm += item.Num * addCharm;
        }
        return charm;
    }


    public PlayerPacket()
    {
        this.packet = new Dictionary<string, SaveDataPacket.Warehouse>();
        this.config = new MellaZo.XmlData("Auction");
    }

    ///获取某件物品的现存数量
    /// <param name="id"> 0 为 金钱</param>
    public float getNum(string id)
    {
        if (!packet.ContainsKey(id))
        {
            return 0;
        }
        else
        {
            return packet[id].Num;
        }
    }

    public void ClearItem(string id)
    {
        if (!packet.ContainsKey(id))
        {
            return;
        }
        // The entry stays with Num 0 rather than being removed.
        packet[id].Num = 0;
    }

    public bool UseItem(string id, float useNum)
    {
        // Fails without any change on a negative amount, an unknown id or too little stock;
        // otherwise deducts the amount and returns true.
        if (useNum < 0)
        {
            return false;
        }
        if (!packet.ContainsKey(id))
        {
            return false;
        }
        if (packet[id].Num < useNum)
        {
            return false;
        }

        packet[id].Num -= useNum;
        return true;
    }

    public bool AddItem(string id, float addNum)
    {
        if (!packet.ContainsKey(id))
        {
            // Items seen for the first time are stored as Material, with Packetid equal to the id.
            SaveDataPacket.Warehouse item = new SaveDataPacket.Warehouse();
            item.Itemid = id;
            item.Num = addNum;
            item.Packetid = id;
            item.Type = SaveDataPacket.Itemtype.Material;
            packet.Add(id, item);
            return true;
        }
        else
        {
            packet[id].Num += addNum;
            return true;
        }
    }

}
