/*
 * String constants naming config tables, config files, scenes and table columns, plus a shared
 * Color32 palette. ConfigName lists table names and ConfigField holds one nested class per table
 * with that table's column keys, so a table and its columns are reached through matching names in
 * the two classes. The string members are const, so their values are compiled into each caller,
 * and changing one means rebuilding every assembly that uses it. The colors are the only mutable
 * state here.
 */
using UnityEngine;

/// <summary>
/// Each table name here has a nested class of the same name in ConfigField, ignoring case, so
/// company pairs with ConfigField.Company and Item with ConfigField.item. The string value is the
/// table's text, not the member name: company holds "Company".
/// </summary>
public class ConfigName
{
       public const string Item = "Item";//道具表，生产，卖出
       public const string company = "Company";//企业表，企业名称，生产材料和产品
       public const string Event = "Event";//事件表，事件类型
       public const string DefaultCom = "DefaultCom";//企业，提供市场最开始的stock涨跌范围
       public const string Tech = "Tech";//科技表，关于各个科技带来的收益
       public const string House = "House";//场景表，区域存在的场景，以及需要的费用
       public const string DefaultValue = "DefaultValue";//默认值表
       public const string Manager = "Manager";//经理表
       public const string Auction = "Auction";//拍卖表，拍卖道具
       public const string Skill = "Skill";
       public const string Msg = "Msg";//信息表，竞企业界和竞科技界刷的广告数据

       public const string Hostech = "Hostech";//医院设施表
       public const string Hosfee = "Hosfee";//医院升级收费表
       public const string Hosevent = "Hosevent";//医院智能事件表
       public const string Hosstatus = "Hosstatus";//医院状态表
    /// <summary>
    /// Its column keys are in ConfigField.Stocktech, two of which are marked Obsolete.
    /// </summary>
    public const string Stocktech = "Stocktech";
    public const string Unlock = "Unlock";//解锁表
    public const string FirstUse = "FirstUse";//首次引导表
    public const string RobotTech = "RobotTech";//护理机器人升级表
    public const string Competition = "Competition";//合作界面升级表
    public const string Gift = "Gift";//养老院新物品表
    public const string Achieve = "Achieve";//成就系统表
}

/// <summary>
/// Ten file names against twenty-two table names, so files do not pair one-to-one with tables. Six
/// values coincide with ConfigName (Item, Tech, House, Auction, Unlock, Achieve), but these are
/// separate constants, and editing one list leaves the other unchanged.
/// </summary>
public class ConfigFileName
{
    public const string Default = "Default";
    public const string RndEvent = "RndEvent";
    public const string Item = "Item";
    public const string Tech = "Tech";
    public const string House = "House";
    public const string Auction = "Auction";
    /// <summary>
    /// No ConfigName entry has this text; the hospital tables there are Hostech, Hosfee, Hosevent
    /// and Hosstatus.
    /// </summary>
    public const string Hospital = "Hospital";

    public const string Unlock = "Unlock";
    /// <summary>
    /// Its text differs from the table name RobotTech.
    /// </summary>
    public const string Robot = "Robot";
    public const string Achieve = "Achieve";//成就系统表
}

/// <summary>
/// Scene names as plain strings; nothing here ties them to real scenes, so a renamed scene needs a
/// matching edit here.
/// </summary>
public class SceneName
{
	public const string Init = "Init";
	public const string Start = "Start";
    public const string Home = "Home";
}
/// <summary>
/// Byte channels run from 0 to 255, and every alpha is 255, so each color is fully opaque. The
/// fields are static and not readonly, so an assignment anywhere changes the color for every later
/// reader; a reader gets a copy, because Color32 is a struct.
/// </summary>
public static class ConfigColor
{
    /// <summary>
    /// Not pure black: 38, 11, 0 gives a very dark reddish brown.
    /// </summary>
    public static Color32 Black = new Color32(38, 11, 0, 255);
    /// <summary>
    /// An off-white of 237, 230, 216 rather than 255 in each channel.
    /// </summary>
    public static Color32 white = new Color32(237, 230, 216, 255);
    public static Color32 greenColor = new Color32(59, 143, 39, 255);
    public static Color32 yellow = new Color32(224, 180, 96, 255);
    public static Color32 red = new Color32(191, 63, 63, 255);
}
/// <summary>
/// Column keys grouped by table. The string value is the column text and can differ from the member
/// name: byprice holds "buyprice", canuse holds "usable", and Stocktech.comName holds "name".
/// </summary>
public class ConfigField
{
    /// <summary>
    /// Member casing varies (sellSpeed, makeCost), but every value here is lowercase.
    /// </summary>
    public class item
    {
        public const string name = "name";
        public const string makespeed = "makespeed";
        public const string makeneed = "makeneed";
        public const string sellprice = "sellprice";
        /// <summary>
        /// The member is byprice and the text is "buyprice", so refer to this constant rather than
        /// retyping either spelling.
        /// </summary>
        public const string byprice = "buyprice";
        public const string sellSpeed = "sellspeed";
        public const string makeCost = "makecost";
        public const string icon = "icon";
    }
	public class FirstUse{
		public const string id = "id";
		public const string name = "name";
		public const string content = "content";
	}
    /// <summary>
    /// comName maps to "name" and com maps to "com", so they are distinct keys. Obsolete with only
    /// a message makes a use compile with a warning, not an error.
    /// </summary>
    public class Stocktech{
        public const string id = "id";
        public const string com = "com";
        public const string type = "type";
        public const string desc = "desc";
        public const string value = "value";
        [System.Obsolete("config without this value")]
        public const string needpct = "needpct";
        public const string price = "price";
        public const string needCharm = "needcharm";
        public const string comName = "name";
        [System.Obsolete("config without this value")]
        public const string StockID = "StockID";
        public const string itemid = "itemid";
        public const string icon = "icon";
    }
    /// <summary>
    /// isAuc is the only mixed-case value in this group; canuse is keyed as "usable".
    /// </summary>
    public class Auction
    {
        public const string name = "name";
        public const string id = "id";
        public const string price = "price";
        public const string desc = "desc";
        public const string icon = "icon";
        public const string isAuc = "isAuc";
        public const string addcharm = "addcharm";
        public const string canuse = "usable";
    }
    /// <summary>
    /// needCharm has the same text, "needcharm", as Stocktech.needCharm; like is Obsolete and warns
    /// when referenced.
    /// </summary>
    public class Manager
    {
        public const string id = "id";
        public const string name = "name";
        public const string level = "level";
        public const string passive = "passive";
        public const string wages = "wages";
        public const string value = "value";
        [System.Obsolete("config without this value")]
        public const string like = "like";
        public const string needCharm = "needcharm";
        public const string icon = "icon";
    }
    public class Skill
    {
        public const string id = "id";
        public const string type = "type";
        public const string company = "company";
        public const string desc = "desc";
    }
    /// <summary>
    /// These are the columns of the table that ConfigName.company names "Company"; sellNum maps to
    /// lowercase "sellnum".
    /// </summary>
    public class Company
    {
        public const string name = "name";
        public const string material = "material";
        public const string product = "product";
        public const string makewages = "makewages";
        public const string sellwages = "sellwages";
        public const string fee = "fee";
        public const string id = "id";
        public const string minmoney = "minmoney";
        public const string makenum = "makenum";
        public const string sellNum = "sellnum";
        public const string freemoney = "freemoney";
        public const string freeroom = "freeroom";
        public const string newline = "newline";
        public const string maxhouse = "maxhouse";
    }
    public class Event
    {
        public const string type = "type";
        public const string gloable = "gloable";
        public const string affectcom = "affectcom";
        public const string range = "range";
        public const string odds = "odds";
        public const string days = "days";
        public const string cd = "cd";
        public const string desc = "desc";
    }
    /// <summary>
    /// The texts max and add also appear in Tech and RobotTech, so the enclosing class, not the
    /// string, tells which table a key belongs to.
    /// </summary>
    public class DefaultCom
    {
        public const string id = "id";
        public const string name = "name";
        public const string type = "type";
        public const string stockcnt = "stockcnt";
        public const string stockprice = "stockprice";
        public const string dailymax = "dailymax";
        public const string max = "max";
        public const string add = "add";
    }
    public class Tech
    {
        public const string id = "id";
        public const string icon = "icon";
        public const string company = "company";
        public const string product = "product";
        public const string effect = "effect";
        public const string value = "value";
        public const string max = "max";
        public const string cost = "cost";
        public const string time = "time";
        public const string pre = "pre";
        public const string desc = "desc";
        public const string name = "name";
    }
    /// <summary>
    /// Apart from value, IndustryLabel and SaleLabel, these texts are snake_case.
    /// </summary>
    public class DefaultValue
    {
        /// <summary>
        /// This is the only member in this group whose name differs from its text.
        /// </summary>
        public const string startMoney = "start_money";
        //上班时间
        public const string work_hours = "work_hours";
        public const string real_time = "real_time";
        public const string value = "value";
        public const string IndustryLabel = "IndustryLabel";
        public const string SaleLabel = "SaleLabel";
        public const string horse_bet = "horse_bet";
        public const string horse_win = "horse_win";
        public const string horse_wingrow = "horse_wingrow";
        public const string address_city = "address_city";
        public const string address_road = "address_road";
        public const string address_maxnum = "address_maxnum";
        public const string house_fee = "house_fee";
        public const string house_range = "house_range";
        public const string max_house = "max_house";
        public const string to_person = "to_person";
        public const string to_company = "to_company";
        public const string auction_bid = "auction_bid";
        public const string auction_raise = "auction_raise";
        public const string auction_range = "auction_range";
        public const string talent_refresh = "talent_refresh";
        public const string manager_days = "manager_days";
        public const string hospital_hp = "hospital_hp";
        public const string hospital_surgery = "hospital_surgery";
        public const string hospital_down = "hospital_down";
        public const string hospital_meddown = "hospital_meddown";
        public const string hospital_revive = "hospital_revive";
        public const string hospital_medcine = "hospital_medcine";
        public const string robot_score = "robot_score";
        public const string coop_range = "coop_range";
        public const string upgrade_score = "upgrade_score";
        public const string hospital_meili = "hospital_meili";
        public const string stock_range = "stock_range";
        public const string stock_fee = "stock_fee";


    }
    public class House
    {
        public const string id = "id";
        public const string room = "room";
        public const string icon = "icon";
        public const string price = "price";
    }
    public class Msg
    {
        public const string id = "id";
        public const string icon = "icon";
        public const string title = "title";
        public const string desc = "desc";
    }
    public class Hostech
    {
        public const string id = "id";
        public const string name = "name";
        public const string desc = "desc";
        public const string value = "value";
        public const string price = "price";
        public const string grow = "grow";
        public const string time = "time";
        public const string medpct = "medpct";
    }
    public class Hosfee
    {
        public const string id = "id";
        public const string name = "name";
        public const string tech = "tech";
        public const string price = "price";
        public const string grow = "grow";
    }
    /// <summary>
    /// Only down and surgery have an "up" companion key (downup, surgeryup); medcine has none.
    /// </summary>
    public class Hosevent
    {
        public const string id = "id";
        public const string name = "name";
        public const string cd = "cd";
        public const string down = "down";
        public const string surgery = "surgery";
        public const string medcine = "medcine";
        public const string downup = "downup";
        public const string surgeryup = "surgeryup";
    }
    public class Hosstatus
    {
        public const string id = "id";
        public const string desc = "desc";
        public const string value = "value";
    }
    public class Unlock
    {
        public const string id = "id";
        public const string name = "name";
        public const string days = "days";
        public const string msg = "msg";
    }
    public class RobotTech
    {
        public const string id = "id";
        public const string name = "name";
        public const string icon = "icon";
        public const string price = "price";
        public const string grow = "grow";
        public const string add = "add";
        public const string days = "days";
        public const string desc = "desc";
    }
    public class Competition
    {
        public const string id = "id";
        public const string name = "name";
        public const string icon = "icon";
        public const string score = "score";
        public const string level = "level";
        public const string upgrade = "upgrade";
    }
    public class Gift
    {
        public const string auclist = "auclist";
        public const string id = "id";
    }
    /// <summary>
    /// ConfigName.Achieve and ConfigFileName.Achieve share this table's text, "Achieve".
    /// </summary>
    public class Achieve
    {
        public const string id = "id";
        public const string name = "name";
        public const string icon = "icon";
        public const string type = "type";
        public const string value = "value";
        public const string desc = "desc";
    }
}
