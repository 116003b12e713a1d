/*
 * Holds game-wide static values that other code reads by name. These are the version, taken from
 * Application.version when the class is first initialised, a channel id, the current difficulty,
 * the login data and the robot selection. It also holds constant item and ad ids, audio path
 * strings, prices and limits. The class has no behaviour; its mutable statics can be reassigned
 * from anywhere.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 游戏公共方法类
/// </summary>
public class Unit
{
    /// <summary>
    /// 版本号
    /// </summary>
    public static string vision = Application.version;
    /// <summary>
    /// 渠道号
    /// </summary>
    public static string channel_id = "0";
    /// <summary>
    /// 读取单位字符串
    /// </summary>
    public static string[] ScaleUnit = new string[] { "万", "亿", "兆", "京", "垓", "秭", "穰", "沟", "涧", "正", "载", "极" };
    /// <summary>
    /// 读取数字字符串
    /// </summary>
    public static string[] NumUnit = new string[] { "〇", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

    /// <summary>
    /// 难度等级
    /// </summary>
    public static SaveDataPacket.DifficultyMode nowDifficulty;
    public const int offsetYear = 1900;
    /// <summary>
    /// This is static and not readonly, so any code can replace it.
    /// </summary>
    public static DateTime StartTime = new DateTime(1970, 1, 1);
    /// <summary>
    /// The field stays null until other code assigns it.
    /// </summary>
    public static Dictionary<string, object> loginData;

    /// <summary>
    /// Item ids are kept as strings, so code compares them as text rather than as numbers.
    /// </summary>
    public const string lifeUp = "200";
    public const string invitation = "300";
    public const string refeshBuild = "301";
    public const string foodBuildCard = "401";
    public const string costumeBuilCard = "402";
    public const string electricBuilCard = "403";
    public const string carBuilCard = "404";

    /// <summary>
    /// This holds the same string as lifeUp, so matching by value cannot tell the two apart.
    /// </summary>
    public const string hpMed = "200";


    /// <summary>
    /// 按钮声音
    /// </summary>
    public const string BtnMusic = "audio/Click";
    /// <summary>
    /// 背景音乐
    /// </summary>
    public const string bgMusic = "audio/bg";
    /// <summary>
    /// 翻页音效
    /// </summary>
    public const string PageMusic = "audio/Pop";

    /// <summary>
    /// 最大银行记录
    /// </summary>
    public const int MaxBankDay = 30;
    /// <summary>
    /// 游戏结局等级
    /// </summary>
    public const int GameEndLv = 50;
    /// <summary>
    /// 游戏死亡日期1
    /// </summary>
    public const int GameOver1 = 50;
    /// <summary>
    /// 游戏死亡日期2
    /// </summary>
    public const int GameOver2 = 20;
    /// <summary>
    /// AwardMoney is a long, while the other award values are int.
    /// </summary>
    public const long AwardMoney = 100;
    public const int AwardHp = 20;
    public const int AwardBackTime = 5;
    public const int AwardHpLateDay = 1;
    public const int ad_SpeedTimes = 5;
    /// <summary>
    /// The Cd_ and CD_ values are plain ints; their unit is set by the code that reads them.
    /// </summary>
    public const int Cd_AwardHp = 6;
    public const int CD_awardMoney = 7;
    public const int Cd_timeBack = 4;
    public const int Cd_Speed = 4;
    public const int CD_awardFubao = 7;
    public const int AwardInvitation = 1;
    public const int mednum = 1;

    /// <summary>
    /// These ids share one prefix with numbered suffixes 1 to 8, and each one must stay distinct
    /// from the others.
    /// </summary>
    public const string adwardIdMoney = "bbhxq_1";
    public const string adwardIdHP = "bbhxq_2";
    public const string adwardIdBack = "bbhxq_3";
    public const string adwardIdInvitation = "bbhxq_4";
    public const string adwardIdspeed = "bbhxq_5";
    public const string adwardIdlifeUP = "bbhxq_6";
    public const string adwardIdrobat = "bbhxq_7";
    public const string adwardIdFubao = "bbhxq_8";

    public const string difficultKey = "difficulty";
    public const int MaxLine = 5;
    /// <summary>
    /// Prices are int, unlike the long AwardMoney.
    /// </summary>
    public const int speedPrice = 6;
    public const int greenPrice = 12;
    public const int medPrice = 32;
    public const int skipPrice = 12;

    /// <summary>
    /// 机器人选择
    /// </summary>
    public static string nowRobotSelect;
}
