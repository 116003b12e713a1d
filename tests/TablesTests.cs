/*
 * Loads the config and difficulty tables through AssetsLoadScript, as the game does at start, once
 * per difficulty mode. It then checks that every listed table loaded and that each key in named is
 * a row of its table. Last it follows cross-table references: products and materials priced in
 * Item, manager skills in Skill, gift auction ids in Auction, unlock messages in Msg, achievement
 * tech ids in Tech, achievement types 1 to 10.
 */
using System.Collections.Generic;
using System.Linq;
using MellaZo;
using SaveDataPacket;
using UnityEngine;
using Xunit;

/// <summary>
/// The data tables, loaded through AssetsLoadScript as the game does at start; each row key the
/// code names is there, and the keys one table takes from another resolve.
/// </summary>
[Collection("Engine")]
public class TablesTests
{
    /// <summary>Fixed row keys the code names, per table.</summary>
    static readonly Dictionary<string, string> named = new Dictionary<string, string>
    {
        { "Company", "1 2 3 4" },
        { "DefaultValue", "real_time start_money to_company to_person IndustryLabel horse_bet horse_win horse_wingrow robot_score upgrade_score address_city address_road address_maxnum house_fee house_range max_house auction_bid auction_raise auction_range talent_refresh manager_days hospital_hp hospital_down hospital_surgery hospital_medcine hospital_meddown hospital_revive hospital_meili coop_range stock_range stock_fee" },
        { "Msg", "1 2 3 5 6 7 8 9 10 11 12 13 19 21 22 23 24 25" },
        { "House", "1000" },
        { "Auction", "100 200 300 301 401 402 403 404" },
        { "Unlock", "1 2 3 4 5 6 7" },
        { "FirstUse", "1 2 3 4 5 11 12 13 14 15 16 17 18 21 22 23 24 31 32" },
        { "RobotTech", "1 2 3 4 5" },
        { "Competition", "1 2 3 4 5 6 7 8" },
        { "Gift", "1 2 3" },
        { "Hosevent", "1 2" },
        { "Hosfee", "1 2 3" },
        { "Hosstatus", "1 2 3 4 5 6 7" },
        { "Hostech", "101 102 103 104" },
    };

    /// <summary>
    /// Every table the game loads; each must be non-null after Load, whether or not named lists
    /// keys for it.
    /// </summary>
    static readonly string[] tables =
    {
        "Item", "Company", "DefaultCom", "Stocktech", "Event", "Msg", "DefaultValue", "House", "Auction", "Manager", "Skill",
        "Unlock", "FirstUse", "Achieve", "Tech", "RobotTech", "Competition", "Gift", "Hosevent", "Hosfee", "Hosstatus", "Hostech",
    };

    /// <summary>
    /// Starts both loads on a fresh AssetsLoadScript and pumps frames while isLoad stays true, for
    /// at most 100 frames. The assert then fails if loading never finished. Destroy takes effect at
    /// the end of a frame, hence the extra frame before the next test.
    /// </summary>
    static void Load(DifficultyMode mode)
    {
        var go = new GameObject("Tables");
        AssetsLoadScript assets = go.AddComponent<AssetsLoadScript>();
        assets.StartLoadConfig();
        assets.StartLoadDiffeicultyData(mode);
        for (int i = 0; assets.isLoad && i < 100; i++)
        {
            Driver.Frame();
        }
        Assert.False(assets.isLoad);
        Object.Destroy(go);
        Driver.Frame();
    }

    static XmlData T(string name)
    {
        return new XmlData(name);
    }

    [Theory]
    [InlineData(DifficultyMode.Easy)]
    [InlineData(DifficultyMode.Normal)]
    [InlineData(DifficultyMode.Hard)]
    public void EveryKeyTheCodeNamesIsThere(DifficultyMode mode)
    {
        Load(mode);
        foreach (string name in tables)
        {
            Assert.NotNull(XmlLoad.GetData(name));
        }
        foreach (var table in named)
        {
            foreach (string key in table.Value.Split(' '))
            {
                Assert.True(T(table.Key).data.ContainsKey(key), table.Key + " lacks " + key);
            }
        }
        XmlData item = T("Item"), auction = T("Auction"), msg = T("Msg"), tech = T("Tech");

        // Products (the companies' own and those research opens) and the materials they need.
        var products = T("Company").dataList.SelectMany(c => c["product"].Split(';'))
            .Concat(tech.dataList.Where(t => t["effect"] == "4").Select(t => t["product"]));
        // makeneed holds ';'-separated entries, each an item id possibly followed by '|' and more.
        // Only the id before '|' is looked up, and a buyprice of -1 fails. For example, 5|2;7|1
        // checks items 5 and 7.
        foreach (string product in products)
        {
            foreach (string need in item[product]["makeneed"].Split(';'))
            {
                Assert.NotEqual("-1", item[need.Split('|')[0]]["buyprice"]);
            }
            Assert.NotEqual("-1", item[product]["sellprice"]);
        }
        foreach (var row in T("Company").dataList)
        {
            Assert.All(row["material"].Split(';'), id => Assert.NotEqual("-1", item[id]["buyprice"]));
        }
        foreach (var row in tech.dataList)
        {
            Assert.All(row["product"].Split(';'), id => Assert.True(item.data.ContainsKey(id)));
        }
        foreach (var row in T("Stocktech").dataList)
        {
            Assert.True(item.data.ContainsKey(row["itemid"]));
        }
        // RandManager draws until it finds a manager neither hired (one per company) nor listed (three).
        Assert.True(T("Manager").Count > T("Company").Count + 3);
        foreach (var row in T("Manager").dataList)
        {
            Assert.True(T("Skill").data.ContainsKey(row["passive"]));
            // Only checks that needcharm parses as an integer; a bad value throws and fails the
            // test.
            int.Parse(row["needcharm"]);
        }
        Assert.Contains(auction.dataList, row => row["isAuc"] == "1");
        foreach (var row in T("Gift").dataList)
        {
            // Empty ids are filtered out, so an empty auclist or a trailing ';' passes.
            Assert.All(row["auclist"].Split(';').Where(id => id != ""), id => Assert.True(auction.data.ContainsKey(id)));
        }
        foreach (var row in T("Unlock").dataList)
        {
            // A msg of 0 is accepted without any Msg row.
            Assert.True(row["msg"] == "0" || msg.data.ContainsKey(row["msg"]));
        }
        // Type 4 achievements name tech ids in value, one per ';' entry, before any '|'.
        foreach (var row in T("Achieve").dataList.Where(row => row["type"] == "4"))
        {
            Assert.All(row["value"].Split(';'), part => Assert.True(tech.data.ContainsKey(part.Split('|')[0])));
        }
        // The distinct types, sorted as numbers, must equal 1 through 10 exactly. A missing or
        // extra type fails, and a non-numeric one makes int.Parse throw.
        Assert.Equal(Enumerable.Range(1, 10).Select(i => i.ToString()), T("Achieve").dataList.Select(row => row["type"]).Distinct().OrderBy(int.Parse));
    }
}
