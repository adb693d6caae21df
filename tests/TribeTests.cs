/*
 * Tests the tribe screens opened from the game panel's buttons: the work split, the buildings with
 * their buy, build and upgrade panels, the wonder, items, the tavern, the market, the era, the
 * army table, settings and praying for an ad. Each test starts a new game as country 3 and sets
 * resources or counts straight in GameDataManager when it needs them. It then clicks as a player
 * would and checks both the stored numbers and the labels the panels show. Costs worked out below
 * come from the before and after values the asserts hold.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TribeTests
{
    const string Split = Game.Buttons + "/FenGong_Button/FengGong_Info_Panel";
    /// <summary>
    /// Building panel created under the game panel by JianZhu_Button; its buy, build and upgrade
    /// panels sit inside it.
    /// </summary>
    const string JianZhu = Game.Play + "/JianZhu_Info_Panel(Clone)";

    /// <summary>
    /// Sets resources 0 to 4 to the same count, so a test can afford a cost without caring which
    /// resource it uses.
    /// </summary>
    static void Resources(int each)
    {
        for (int i = 0; i < 5; i++) GameDataManager.SetBuluo_resourceNum(i, each);
    }

    // The count the panel's buy_Num label holds, which its main button buys.
    static void BuyCount(string panel, int count)
    {
        // The count is written into the label text directly, since the tests only click, slide and
        // toggle.
        Player.Resolve(JianZhu + "/" + panel + "/buy_Num").GetComponent<UILabel>().text = count.ToString();
    }

    static string Slider(int i) { return Split + "/Elements/FenGong_BuLuoElement(Clone)[" + i + "]"; }

    [Fact]
    public void TheWorkSplitHoldsBackPastTheFreeShareResetsAndIsSavedForProduction()
    {
        Game game = new Game();
        game.NewGame();
        game.Click(Game.Buttons + "/FenGong_Button");
        // A new game splits its 100 farmers 40/20/20/20, shown on the sliders as values such as
        // 0.40.
        Assert.Contains(Slider(0) + "/scrollBar [slider 0.40]", game.Do("show " + Split));
        Assert.Equal("20%", game.Label(Slider(1) + "/number"));

        // Moving slider 0 to 30% frees 10 points; slider 1 asks for 50% but can take only its 20
        // plus the free 10, so it stops at 30% and nothing is left free.
        game.Do("slide " + Slider(0) + "/scrollBar 0.3", "slide " + Slider(1) + "/scrollBar 0.5");
        Assert.Equal("30%", game.Label(Slider(1) + "/number"));
        Assert.Equal("0%", game.Label(Split + "/label_fenPei"));

        // Reset puts every row at 0% and the free share back at 100%.
        game.Click(Split + "/Reset_Button");
        Assert.Equal("0%", game.Label(Slider(0) + "/number"));
        Assert.Equal("100%", game.Label(Split + "/label_fenPei"));

        game.Do("slide " + Slider(3) + "/scrollBar 1");
        game.Click(Split + "/Question_Button");
        Assert.True(game.IsActive(Split + "/FenGong_Detail_Panel"));
        // OK closes the panel and stores the split as people counts: all 100 farmers on row 3 and
        // none on row 0.
        game.Click(Split + "/OK_Button");
        Assert.False(game.IsActive(Split));
        Assert.Equal(100, GameDataManager.GetGameData<int>("buluo_fenGong_people_current_3"));
        Assert.Equal(0, GameDataManager.GetGameData<int>("buluo_fenGong_people_current_0"));

        int food = GameDataManager.GetBuluo_resourceNum(0), gold = GameDataManager.GetBuluo_resourceNum(3);
        // A day of production then adds nothing to food, which has no workers, and 5 to gold.
        GameDataManager.Update_everyDay();
        Assert.Equal(food, GameDataManager.GetBuluo_resourceNum(0));
        Assert.Equal(gold + 5, GameDataManager.GetBuluo_resourceNum(3));
    }

    [Fact]
    public void HousesSellFarmersForFoodAndHouseRoom()
    {
        Game game = new Game();
        game.NewGame();
        game.Click(Game.Buttons + "/JianZhu_Button");
        Assert.Equal("哨塔", game.Label(JianZhu + "/Elements/JianZhu_InfoElement(Clone)[10]/name"));
        // Row 0 of the buildings is the house, whose detail panel sells farmers.
        game.Click(JianZhu + "/Elements/JianZhu_InfoElement(Clone)[0]/Enter_Button");
        Assert.Equal("购买农民", game.Label(JianZhu + "/JianZhu_Detail_Panel/label_buy"));
        GameDataManager.SetBuluo_resourceNum(0, 100);

        game.Click(JianZhu + "/JianZhu_Detail_Panel/btn_buy");
        // btn_buy_2 buys 10 farmers: food goes from 100 to 80, so 2 each, and each farmer uses one
        // of the 10 house places.
        game.Click(JianZhu + "/JianZhu_Btn_Buy_Panel/btn_buy_2");
        Assert.Equal(110, GameDataManager.GetNongMin_total());
        Assert.Equal(0, GameDataManager.GetFangWu_total());
        Assert.Equal(80, GameDataManager.GetBuluo_resourceNum(0));
        Assert.Equal(("80", "0"), (game.Label(JianZhu + "/JianZhu_Btn_Buy_Panel/resouce_have[0]"), game.Label(JianZhu + "/JianZhu_Btn_Buy_Panel/resouce_have[5]")));
        Assert.EndsWith("我方成功购买了10个农民", game.News);

        // With no house places left, btn_buy_1 buys nothing and the news says why.
        game.Click(JianZhu + "/JianZhu_Btn_Buy_Panel/btn_buy_1");
        Assert.Equal(110, GameDataManager.GetNongMin_total());
        Assert.EndsWith("住屋数量为0，请建造更多的住屋", game.News);

        GameDataManager.SetFangWu_total(10);
        // Even with houses set back to 10, the main button buys nothing until buy_Num holds a
        // count; with 2 it buys two.
        game.Click(JianZhu + "/JianZhu_Btn_Buy_Panel/btn_buy");
        Assert.Equal(110, GameDataManager.GetNongMin_total());
        Assert.EndsWith("住屋数量为0，请建造更多的住屋", game.News);
        BuyCount("JianZhu_Btn_Buy_Panel", 2);
        game.Click(JianZhu + "/JianZhu_Btn_Buy_Panel/btn_buy");
        Assert.Equal(112, GameDataManager.GetNongMin_total());
        Assert.EndsWith("我方成功购买了2个农民", game.News);
    }

    [Fact]
    public void HousesAreBuiltForWoodTenPlacesEach()
    {
        Game game = new Game();
        game.NewGame();
        GameDataManager.SetBuluo_resourceNum(1, 25);
        game.Click(Game.Buttons + "/JianZhu_Button");
        game.Click(JianZhu + "/Elements/JianZhu_InfoElement(Clone)[0]/Enter_Button");
        // Starting from 25 wood and 10 houses, two builds of 10 places each take 20 wood in all,
        // leaving 5.
        game.Click(JianZhu + "/JianZhu_Detail_Panel/btn_build");
        BuyCount("JianZhu_Btn_BuildZhuWu_Panel", 1);
        game.Click(JianZhu + "/JianZhu_Btn_BuildZhuWu_Panel/btn_build");
        Assert.Equal(20, GameDataManager.GetFangWu_total());

        game.Click(JianZhu + "/JianZhu_Btn_BuildZhuWu_Panel/btn_buy_2");
        Assert.Equal(30, GameDataManager.GetFangWu_total());
        Assert.Equal(5, GameDataManager.GetBuluo_resourceNum(1));
        Assert.Equal("5", game.Label(JianZhu + "/JianZhu_Btn_BuildZhuWu_Panel/resouce_have[1]"));
        Assert.Equal("住屋数量：30", game.Label(JianZhu + "/JianZhu_Btn_BuildZhuWu_Panel/zhuwu_Num"));

        // With 5 wood left, the next house is refused.
        game.Click(JianZhu + "/JianZhu_Btn_BuildZhuWu_Panel/btn_buy_1");
        Assert.Equal(30, GameDataManager.GetFangWu_total());
        Assert.EndsWith("资源不足，无法建造住屋", game.News);
    }

    [Fact]
    public void BarracksSellSoldiersAndUpgradeUpToTheirLimit()
    {
        Game game = new Game();
        game.NewGame();
        game.Click(Game.Buttons + "/JianZhu_Button");
        game.Click(JianZhu + "/Elements/JianZhu_InfoElement(Clone)[1]/Enter_Button");
        // Row 1 is the barracks; upgrading with the starting resources is refused and the level
        // stays 0.
        game.Click(JianZhu + "/JianZhu_Detail_Panel/btn_advance");
        game.Click(JianZhu + "/JianZhu_Btn_Advance_Panel/btn_level");
        Assert.Equal(0, GameDataManager.GetBuluo_jianZhu_level(1));
        Assert.EndsWith("资源不足以升级建筑物。", game.News);

        Resources(1000);
        // The panel is closed and reopened after data is changed directly, so the next clicks act
        // on a newly built panel.
        game.Click(JianZhu + "/JianZhu_Btn_Advance_Panel/btn_Close");
        game.Click(JianZhu + "/Elements/JianZhu_InfoElement(Clone)[1]/Enter_Button");
        game.Click(JianZhu + "/JianZhu_Detail_Panel/btn_advance");
        game.Click(JianZhu + "/JianZhu_Btn_Advance_Panel/btn_level");
        Assert.Equal(1, GameDataManager.GetBuluo_jianZhu_level(1));
        // Level 1 cost 100 food and 100 wood: 1000 → 900.
        Assert.Equal(900, GameDataManager.GetBuluo_resourceNum(0));
        Assert.Equal(900, GameDataManager.GetBuluo_resourceNum(1));
        Assert.Equal("1级", game.Label(JianZhu + "/JianZhu_Btn_Advance_Panel/currentLevel"));

        // At level 30 the panel marks the top level, and a further upgrade leaves it at 30.
        GameDataManager.SetBuluo_jianZhu_level(1, 30);
        game.Click(JianZhu + "/JianZhu_Btn_Advance_Panel/btn_Close");
        game.Click(JianZhu + "/Elements/JianZhu_InfoElement(Clone)[1]/Enter_Button");
        game.Click(JianZhu + "/JianZhu_Detail_Panel/btn_advance");
        Assert.Equal("30级(最高)", game.Label(JianZhu + "/JianZhu_Btn_Advance_Panel/currentLevel"));
        game.Click(JianZhu + "/JianZhu_Btn_Advance_Panel/btn_level");
        Assert.Equal(30, GameDataManager.GetBuluo_jianZhu_level(1));

        game.Click(JianZhu + "/JianZhu_Btn_Advance_Panel/btn_Close");
        game.Click(JianZhu + "/Elements/JianZhu_InfoElement(Clone)[1]/Enter_Button");
        game.Click(JianZhu + "/JianZhu_Detail_Panel/btn_buy");
        // One foot soldier costs 6 wood (900 → 894) and takes one house place (10 → 9).
        game.Click(JianZhu + "/JianZhu_Btn_Buy_Panel/btn_buy_1");
        Assert.Equal(101, GameDataManager.GetBuBing_total());
        Assert.Equal(9, GameDataManager.GetFangWu_total());
        Assert.Equal(894, GameDataManager.GetBuluo_resourceNum(1));
        Assert.Equal("101", game.Label(Game.Play + "/ArmyInfo_Panel/label_buluo_BuBing"));
    }

    [Fact]
    public void AWorkshopUpgradeRaisesItsProduction()
    {
        Game game = new Game();
        game.NewGame();
        Resources(100);
        // The daily wood rate is read before the upgrade so it can be compared after.
        float wood = GameDataManager.GetResourceDailyNum(1);
        game.Click(Game.Buttons + "/JianZhu_Button");
        // Row 4 opens straight to the wood yard's upgrade panel.
        game.Click(JianZhu + "/Elements/JianZhu_InfoElement(Clone)[4]/Enter_Button");
        Assert.Equal("升级木材场", game.Label(JianZhu + "/JianZhu_Btn_Advance_Panel/title"));
        Assert.Equal("50", game.Label(JianZhu + "/JianZhu_Btn_Advance_Panel/resouce_need[1]"));

        game.Click(JianZhu + "/JianZhu_Btn_Advance_Panel/btn_level");
        Assert.Equal(1, GameDataManager.GetBuluo_jianZhu_level(4));
        Assert.Equal(50, GameDataManager.GetBuluo_resourceNum(1));
        // Level 1 adds 1% to daily wood, checked to 3 decimals; the upgrade took 50 of the 100
        // wood.
        Assert.Equal(wood * 1.01f, GameDataManager.GetResourceDailyNum(1), 3);
    }

    [Fact]
    public void TheWonderIsBuiltOnceThenSellsTheSpecialSoldier()
    {
        Game game = new Game();
        game.NewGame();
        game.Click(Game.Buttons + "/JianZhu_Button");
        // Row 8 is the wonder, which is not built without resources.
        game.Click(JianZhu + "/Elements/JianZhu_InfoElement(Clone)[8]/Enter_Button");
        game.Click(JianZhu + "/JianZhu_Btn_Build_Panel/btn_build");
        Assert.Equal(0, GameDataManager.GetQiJiBuilt());
        Assert.EndsWith("资源不足以建造奇迹。", game.News);

        Resources(20000);
        game.Click(JianZhu + "/JianZhu_Btn_Build_Panel/btn_Close");
        game.Click(JianZhu + "/Elements/JianZhu_InfoElement(Clone)[8]/Enter_Button");
        game.Click(JianZhu + "/JianZhu_Btn_Build_Panel/btn_build");
        Assert.Equal(1, GameDataManager.GetQiJiBuilt());
        // The wonder cost 10000 each of resources 0 to 2 and 5000 gold (20000 → 10000 and 15000);
        // afterwards the same row opens a panel that buys the country's special soldier.
        Assert.Equal(new[] { 10000, 10000, 10000, 15000 }, new[] { 0, 1, 2, 3 }.Select(GameDataManager.GetBuluo_resourceNum));
        Assert.Equal("购买华夏强弓兵", game.Label(JianZhu + "/JianZhu_Btn_QiYiBuy_Panel/title"));

        game.Click(JianZhu + "/JianZhu_Btn_QiYiBuy_Panel/btn_buy_2");
        Assert.Equal(10, GameDataManager.GetTeShuBing_total());
        // btn_buy_2 bought 10 special soldiers for 10 gold in all.
        Assert.Equal(14990, GameDataManager.GetBuluo_resourceNum(3));
        Assert.Equal("14990", game.Label(JianZhu + "/JianZhu_Btn_QiYiBuy_Panel/resouce_have[3]"));
        Assert.EndsWith("我方成功购买了10个华夏强弓兵", game.News);

        // Houses are set back to 10 so the two-soldier buy through buy_Num has room.
        GameDataManager.SetFangWu_total(10);
        BuyCount("JianZhu_Btn_QiYiBuy_Panel", 2);
        game.Click(JianZhu + "/JianZhu_Btn_QiYiBuy_Panel/btn_buy");
        Assert.Equal(12, GameDataManager.GetTeShuBing_total());
    }

    [Fact]
    public void ItemsAreListedRaiseProductionAndCanBeThrownAway()
    {
        Game game = new Game();
        game.NewGame();
        float food = GameDataManager.GetResourceDailyNum(0);
        // Item 3 of the basic set raises daily food by the factor 1 + its number.
        GameDataManager.AddBuLuoWuPin(GameTextManager.wuPin_chuji[3]);
        Assert.Equal(food * (1 + GameTextManager.wuPin_chuji[3].number), GameDataManager.GetResourceDailyNum(0), 3);
        GameDataManager.AddBuLuoWuPin(GameTextManager.wuPin_xiyou[0]);

        const string items = "UI Root/WuPin_Info_Panel(Clone)";
        game.Click(Game.Buttons + "/WuPin_Button");
        // Items are listed in the order they were added, each with name, grade and number.
        Assert.Equal("草绳", game.Label(items + "/Elements/wuPin_0/name"));
        Assert.Equal("初级", game.Label(items + "/Elements/wuPin_0/level"));
        Assert.Equal("(0.2)", game.Label(items + "/Elements/wuPin_0/number"));
        Assert.Equal("稀有", game.Label(items + "/Elements/wuPin_1/level"));

        game.Click(items + "/Elements/wuPin_0/Delete_Button");
        // No keeps both items; Yes removes row 0, closes the list, stores a count of 1 and leaves
        // the rare item first.
        game.Click(items + "/WuPin_Remove_Panel/No_Button");
        Assert.Equal(2, GameDataManager.gameData.buluo_wuPin.Count);
        game.Click(items + "/Elements/wuPin_0/Delete_Button");
        game.Click(items + "/WuPin_Remove_Panel/Yes_Button");
        Assert.Null(Player.Resolve(items));
        Assert.Equal(1, GameDataManager.GetGameData<int>("buluo_wuPin_count"));
        Assert.Equal(GameTextManager.wuPin_xiyou[0].name, GameDataManager.gameData.buluo_wuPin[0].name);
    }

    [Fact]
    public void TheTavernTradesOncePerMonthWhenAffordable()
    {
        Game game = new Game();
        game.NewGame();
        const string tavern = Game.Play + "/JiuGuan_Info_Panel(Clone)";
        game.Click(Game.Buttons + "/JiuGuan_Button");
        string deal = game.Label(tavern + "/label_info");
        Assert.EndsWith("我方是否有兴趣交易？", deal);

        // Trading without enough resources leaves the offer text and the counter unchanged.
        game.Click(tavern + "/btn_Trade");
        Assert.Equal(deal, game.Label(tavern + "/label_info"));
        Assert.Equal(0, GameDataManager.GetJiuGuanAvailable());

        Resources(100000);
        game.Click(tavern + "/btn_Trade");
        Assert.StartsWith("交易完成。", game.Label(tavern + "/label_info"));
        // A trade sets the counter to 1 and takes the asked amount of the asked resource, after
        // which the reopened tavern shows the merchant gone; the month summary sets the counter
        // back to 0.
        Assert.Equal(1, GameDataManager.GetJiuGuanAvailable());
        Assert.Equal(100000 - GameDataManager.GetJiuGuanRenWuResourceNum2(), GameDataManager.GetBuluo_resourceNum(GameDataManager.GetJiuGuanRenWuResourceId2()));

        game.Click(tavern + "/btn_Close");
        game.Click(Game.Buttons + "/JiuGuan_Button");
        Assert.Equal("交易完成。商人已经离开，请下个月再来酒馆。", game.Label(tavern + "/label_info"));
    }

    [Fact]
    public void TheMarketBuysAndSellsForGold()
    {
        Game game = new Game();
        game.NewGame();
        const string market = Game.Buttons + "/ShiChang_Button/ShiChang_Btn_Panel";
        GameDataManager.SetBuluo_resourceNum(3, 250);
        game.Click(Game.Buttons + "/ShiChang_Button");
        game.Click(market + "/Buy_Button");
        Assert.Equal("100黄金 兑 2000食物", game.Label(market + "/ShiChang_Info_Panel(Clone)/label_exchange[0]"));
        // Buying costs 100 gold per 2000 food: two buys take gold from 250 to 50 for 4000 food,
        // and a buy on row 4 with 50 gold does nothing.
        game.Click(market + "/ShiChang_Info_Panel(Clone)/btn_exchange_1");
        game.Click(market + "/ShiChang_Info_Panel(Clone)/btn_exchange_1");
        game.Click(market + "/ShiChang_Info_Panel(Clone)/btn_exchange_4");
        Assert.Equal(4000, GameDataManager.GetBuluo_resourceNum(0));
        Assert.Equal(0, GameDataManager.GetBuluo_resourceNum(4));
        Assert.Equal("黄金：50", game.Label(market + "/ShiChang_Info_Panel(Clone)/label_myResource[3]"));
        game.Click(market + "/ShiChang_Info_Panel(Clone)/btn_Close");

        game.Click(market + "/Sell_Button");
        Assert.Equal("4000食物 兑 100黄金", game.Label(market + "/ShiChang_Info_Panel(Clone)/label_exchange[0]"));
        // When selling, row 2 fails and gold stays 50; row 1 sells the 4000 food for 100 gold.
        game.Click(market + "/ShiChang_Info_Panel(Clone)/btn_exchange_2");
        Assert.Equal(50, GameDataManager.GetBuluo_resourceNum(3));
        game.Click(market + "/ShiChang_Info_Panel(Clone)/btn_exchange_1");
        Assert.Equal(150, GameDataManager.GetBuluo_resourceNum(3));
        Assert.Equal(0, GameDataManager.GetBuluo_resourceNum(0));
    }

    [Fact]
    public void TheEraAdvancesForItsCostUpToTheIronAge()
    {
        Game game = new Game();
        game.NewGame();
        string era = Game.Play + "/ShiDai_Info_Panel(Clone)";
        game.Click(Game.Buttons + "/ShiDai_Button");
        Assert.Equal("1000000", game.Label(era + "/resouce_need[3]"));
        // The first era step needs 1000000 gold, so with starting resources it is refused.
        game.Click(era + "/btn_LeveL");
        Assert.Equal(0, GameDataManager.GetCentury());

        Resources(11000000);
        game.Click(era + "/btn_Close");
        game.Click(Game.Buttons + "/ShiDai_Button");
        // The closed panel still answers to the same path, so the reopened one is reached as its
        // second match, [1].
        era += "[1]";
        game.Click(era + "/btn_LeveL");
        Assert.Equal(1, GameDataManager.GetCentury());
        // The first step cost 1000000 food (11000000 → 10000000), and the foot soldier name moves
        // up a grade.
        Assert.Equal(10000000, GameDataManager.GetBuluo_resourceNum(0));
        Assert.Equal("中级步兵", game.Label(Game.Play + "/ArmyInfo_Panel/label_buluo_BuBingName"));

        game.Click(era + "/btn_LeveL");
        game.Click(era + "/btn_LeveL");
        // The next two clicks end at era 2, the top, having taken the remaining 10000000 food; the
        // cost row then shows 无.
        Assert.Equal(2, GameDataManager.GetCentury());
        Assert.Equal("铁器时代(最高)", game.Label(era + "/myShiDai"));
        Assert.Equal("无", game.Label(era + "/resouce_need[0]"));
        Assert.Equal(0, GameDataManager.GetBuluo_resourceNum(0));
        Assert.Equal("高级骑兵", game.Label(Game.Play + "/ArmyInfo_Panel/label_buluo_QiBingName"));
    }

    [Fact]
    public void TheArmyPanelShowsTheTableAndOurSpecialSoldier()
    {
        Game game = new Game();
        game.NewGame();
        const string army = Game.Play + "/Army_Info_Panel(Clone)";
        game.Click(Game.Buttons + "/Army_Button");
        // Rows 0 to 8 give each soldier's attack and defence; row 9 gives percentages for both.
        Assert.Equal("初级步兵: 攻1  防3", game.Label(army + "/info[0]"));
        Assert.Equal("中级弓兵: 攻15  防5", game.Label(army + "/info[4]"));
        Assert.Equal("高级骑兵: 攻30  防20", game.Label(army + "/info[8]"));
        Assert.Equal("+6%攻  +1%防", game.Label(army + "/info[9]"));
        Assert.Equal("特殊兵种: 华夏强弓兵", game.Label(army + "/myTeShuArmyName"));
        Assert.Equal("初级步兵", game.Label(army + "/myArmy"));
    }

    [Fact]
    public void SettingsMuteTheMusicAndTheSoundAndAreSaved()
    {
        Game game = new Game();
        game.NewGame();
        const string settings = Game.Buttons + "/SheZhi_Button/SheZhi_Info_Panel";
        AudioSource music = GameObject.Find("GameMusicManager").GetComponent<AudioSource>();
        game.Click(Game.Buttons + "/SheZhi_Button");

        // Each toggle mutes its sound and stores 1 in its setting; toggling again restores it and
        // stores 0.
        game.Do("toggle " + settings + "/Music_Toggle", "toggle " + settings + "/Sound_Toggle");
        Assert.True(music.mute);
        Assert.Equal(0f, NGUITools.soundVolume);
        Assert.Equal(1, GameDataManager.GetGameData<int>("setting_music"));
        Assert.Equal(1, GameDataManager.GetGameData<int>("setting_soundEffect"));

        game.Do("toggle " + settings + "/Music_Toggle", "toggle " + settings + "/Sound_Toggle");
        Assert.False(music.mute);
        Assert.Equal(1f, NGUITools.soundVolume);
        Assert.Equal(0, GameDataManager.GetGameData<int>("setting_music"));
        game.Click(settings + "/Close_Button");
        Assert.False(game.IsActive(settings));
    }

    [Fact]
    public void PrayingWithAnAdGivesFiveHundredOfAResource()
    {
        Game game = new Game();
        game.NewGame();
        int before = Enumerable.Range(0, 4).Sum(GameDataManager.GetBuluo_resourceNum);
        game.Click(Game.Buttons + "/TuiChu_Button");
        // btn_Ads on the panel opened by TuiChu_Button grants 500 of one of resources 0 to 3, so
        // their sum rises by exactly 500.
        game.Click(Game.Play + "/QiDao_Info_Panel(Clone)/btn_Ads");

        Assert.Equal(before + 500, Enumerable.Range(0, 4).Sum(GameDataManager.GetBuluo_resourceNum));
        Assert.Matches("成功看了广告，获得了500单位的(食物|木材|石料|黄金)$", game.News);
    }
}
