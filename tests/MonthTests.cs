/*
 * Plays whole months through the Game helper. Each test starts a fresh game and uses NextEvent to
 * run days until one month event appears. It then clicks that event's buttons and checks the date,
 * the news line, the stored data and which panels remain. While an event waits for an answer the
 * days stand still, and several tests check that they resume once it is answered. Values a test
 * depends on are often written straight into GameDataManager before the clicks, so the check does
 * not rest on chance.
 */
using UnityEngine;
using Xunit;

public class MonthTests
{
    /// <summary>
    /// Active while the days are running: clicking NextYear_Button turns it on, the month summary
    /// turns it off, and Game.NextEvent clicks NextYear_Button only while it is off.
    /// </summary>
    const string ZhanLueZhong = Game.Buttons + "/NextYear_Button/NextYear_ZhanLueZhong";

    [Fact]
    public void DaysPassAndResourcesGrowBySplitCountryAndBuildings()
    {
        Game game = new Game();
        game.NewGame(5);
        // Raises building 7 to level 10 so its bonus enters the day's food worked out below.
        GameDataManager.SetBuluo_jianZhu_level(7, 10);
        int food = GameDataManager.GetBuluo_resourceNum(0), wood = GameDataManager.GetBuluo_resourceNum(1);

        game.Click(Game.Buttons + "/NextYear_Button");
        Assert.True(game.IsActive(ZhanLueZhong));
        // The manager object found in the scene must be the very instance the singleton accessor
        // returns.
        Assert.Same(GameObject.Find("NextYear_ActionManager").GetComponent<NextYear_ActionManager>(), NextYear_ActionManager.GetInstance());
        // The date starts at 1年1月1日, so 1.2 seconds of play is enough for one day to pass.
        game.Do("wait 1.2");

        Assert.Equal("1年1月2日", game.Label(Game.Play + "/label_buluo_date"));
        // 40 of 100 farmers at 0.2, +10% from the field at level 10, +20% for 波斯
        Assert.Equal(food + 10, GameDataManager.GetBuluo_resourceNum(0));
        // The food gain above comes from 40 × 0.2 = 8, × 1.1 = 8.8, × 1.2 = 10.56, of which the
        // whole 10 is added.
        Assert.Equal(wood + 2, GameDataManager.GetBuluo_resourceNum(1));
        // The resource label is refreshed with the same stored value.
        Assert.Equal((food + 10).ToString(), game.Label(Game.Play + "/ResourceInfo_Panel/label_buluo_ShiWu"));
    }

    [Fact]
    public void TheMonthSummaryResetsTheTavernAndEndsTheMonth()
    {
        Game game = new Game();
        game.NewGame();
        // Both tavern counters are set to 1 so that the summary's reset to 0 can be seen.
        GameDataManager.SetJiuGuanAvailable(1);
        GameDataManager.SetJiuGuanRefresh(1);

        // NextEvent returns as soon as the summary exists, before its answer list could click the
        // summary's OK.
        string summary = game.NextEvent("NextYear_Action_ZongJie");
        // The summary comes on day 30 and stops the days, as the inactive ZhanLueZhong shows.
        Assert.Equal("1年1月30日", game.Label(Game.Play + "/label_buluo_date"));
        Assert.False(game.IsActive(ZhanLueZhong));
        Assert.Equal(0, GameDataManager.GetJiuGuanAvailable());
        Assert.Equal(0, GameDataManager.GetJiuGuanRefresh());

        game.Click(summary + "/NextYear_Action_ZongJie_Panel/OK_Button");
        // After OK the news closes the month, but the date stays on day 30 for 3 seconds, so the
        // next month waits for the player.
        game.Do("wait 3");
        Assert.EndsWith("本月结束，请调整农民分工，训练士兵，加紧备战。", game.News);
        Assert.Equal("1年1月30日", game.Label(Game.Play + "/label_buluo_date"));
        Assert.False(game.IsActive(summary));
    }

    [Fact]
    public void ARandomEventIsAppliedAndItsOkGoesOn()
    {
        Game game = new Game();
        game.NewGame();
        // The Game constructor seeds UnityEngine.Random with 1, so the months played before this
        // event repeat from run to run.
        string shiJian = game.NextEvent("NextYear_Action_ShiJian");
        string date = game.Label(Game.Play + "/label_buluo_date");
        Assert.NotEqual("", game.Label(shiJian + "/NextYear_Action_Shijian_Panel/label_info"));
        // While the event waits for its OK, two seconds pass without a new day.
        game.Do("wait 2");
        Assert.Equal(date, game.Label(Game.Play + "/label_buluo_date"));

        game.Click(shiJian + "/NextYear_Action_Shijian_Panel/OK_Button");
        // The applied event reports a gain or a loss, with its amount, in the news.
        Assert.Matches("我方(增加|减少)了[0-9]+", game.News);
        game.Do("wait 2");
        Assert.NotEqual(date, game.Label(Game.Play + "/label_buluo_date"));
    }

    [Fact]
    public void ExplorationFindsATribeThatJoinsTheList()
    {
        Game game = new Game();
        game.NewGame();
        string tanSuo = game.NextEvent("NextYear_Action_TanSuo");
        // The find adds a tribe, bringing the list to five, and the text names the entry at index
        // 4.
        Assert.Equal(5, GameDataManager.gameData.buluo_qiTa.Count);
        string found = game.Label(tanSuo + "/NextYear_Action_TanSuo_Panel/label_info");
        Assert.StartsWith("开拓队员发现了一个新的" + GameDataManager.gameData.buluo_qiTa[4].name, found);

        game.Click(tanSuo + "/NextYear_Action_TanSuo_Panel/OK_Button");
        // OK copies the find's text into the news, and the diplomacy panel then lists the new
        // tribe as buluo_4.
        Assert.EndsWith(found, game.News);
        game.Click(Game.Buttons + "/WaiJiao_Button");
        Assert.Equal(GameDataManager.gameData.buluo_qiTa[4].name,
            game.Label(Game.Buttons + "/WaiJiao_Button/WaiJiao_Info_Panel(Clone)/Elements/buluo_4/name"));
    }

    [Fact]
    public void AnAllySendsTributeAndNoAllySendsNothing()
    {
        Game game = new Game();
        game.NewGame();
        string waiJiao = game.NextEvent("NextYear_Action_WaiJiao");
        // With no allies, the first tribute event grants nothing.
        Assert.Equal("我方尚未拥有盟友，因此没有获得任何进贡。", game.Label(waiJiao + "/NextYear_Action_WaiJiao_Panel/label_info"));
        game.Click(waiJiao + "/NextYear_Action_WaiJiao_Panel/Yes_Button");

        QiTaBuLuo ally = GameDataManager.gameData.buluo_qiTa[0];
        // zhuangTai 2 is the value this test uses to make tribe 0 an ally; the changed entry is
        // then stored back into the list.
        ally.zhuangTai = 2;
        GameDataManager.gameData.buluo_qiTa[0] = ally;
        game.Do("wait 1.2");
        // The stock of the ally's first trade item is read before the next diplomacy event, so the
        // tribute shows as a rise.
        int before = GameDataManager.GetBuluo_resourceNum(ally.tradeItem_id_1);
        waiJiao = game.NextEvent("NextYear_Action_WaiJiao");
        string text = game.Label(waiJiao + "/NextYear_Action_WaiJiao_Panel/label_info");
        Assert.StartsWith("我们盟友" + ally.name, text);
        Assert.True(GameDataManager.GetBuluo_resourceNum(ally.tradeItem_id_1) > before);
        game.Click(waiJiao + "/NextYear_Action_WaiJiao_Panel/Yes_Button");
        Assert.EndsWith(text, game.News);
    }

    [Fact]
    public void ANeighbourBattleIsFoughtWithItsMusicOrEndedByAnAd()
    {
        Game game = new Game();
        game.NewGame();
        AudioSource music = GameObject.Find("GameMusicManager").GetComponent<AudioSource>();
        AudioClip[] tracks = GameObject.Find("GameMusicManager").GetComponent<GameMusicManager>().audios;
        string battle = game.NextEvent("NextYear_Action_MingShengBattle");
        Assert.Equal("0", game.Label(battle + "/NextYear_Action_MingShengBattle_Panel/yishou_level"));
        int total = GameDataManager.GetAllBing_total();
        // The monster's tiZhi lies between 30% and 60% of all our troops, truncated to whole
        // numbers: a total of 300 gives 90 to 180.
        Assert.InRange(int.Parse(game.Label(battle + "/NextYear_Action_MingShengBattle_Panel/yishou_tiZhi")), (int)(total * 0.3f), (int)(total * 0.6f));

        game.Click(battle + "/NextYear_Action_MingShengBattle_Panel/ShaSi_Button");
        Assert.StartsWith("战斗回合 1", game.Label(battle + "/NextYear_Action_Battle(Clone)/NextYear_Action_Battle_Panel/scrollViewInfoLabel"));
        // Fighting switches the music to track 8 and plays it.
        Assert.Same(tracks[8], music.clip);
        Assert.True(music.isPlaying);

        game.Click(battle + "/NextYear_Action_Battle(Clone)/NextYear_Action_Battle_Panel/OK_Button");
        // Either a win or a draw is accepted, and the music stops while the result shows.
        Assert.Contains(game.Label(battle + "/NextYear_Action_MingShengBattleResult_Panel/label_buluo_result"), new[] { "我方胜利!", "双方战平!" });
        Assert.False(music.isPlaying);
        // About 3 seconds later normal music resumes with one of tracks 0 to 5, since the range
        // 0..6 excludes its end.
        game.Do("wait 3.1");
        Assert.True(music.isPlaying);
        Assert.Contains(music.clip, tracks[0..6]);

        game.Click(battle + "/NextYear_Action_MingShengBattleResult_Panel/Close_Button");
        Assert.Null(Player.Resolve(battle));
        // The second battle is ended by WatchAds without a fight: the event is destroyed, the news
        // says so and the days run again.
        battle = game.NextEvent("NextYear_Action_MingShengBattle");
        game.Click(battle + "/NextYear_Action_MingShengBattle_Panel/WatchAds_Button");
        Assert.Null(GameObject.Find("NextYear_Action_MingShengBattle(Clone)"));
        Assert.EndsWith("选择观看广告退兵", game.News);
        Assert.True(game.IsActive(ZhanLueZhong));
    }

    [Fact]
    public void AMonsterCanBeLeftAlone()
    {
        Game game = new Game();
        game.NewGame();
        string monster = game.NextEvent("NextYear_Action_YiShouComing");
        string name = game.Label(monster + "/NextYear_Action_YiShouComing_Panel/yishou_name");

        // BuLi gives up the fight: the news names the monster, the event is destroyed and the days
        // resume; NextEvent answers other monsters the same way.
        game.Click(monster + "/NextYear_Action_YiShouComing_Panel/BuLi_Button");
        Assert.EndsWith("我方放弃进攻 " + name, game.News);
        Assert.Null(Player.Resolve(monster));
        Assert.True(game.IsActive(ZhanLueZhong));
    }

    [Fact]
    public void AMonsterBeatenLeavesAnItem()
    {
        Game game = new Game();
        game.NewGame();
        string monster = game.NextEvent("NextYear_Action_YiShouComing");
        // Troops are set only once the monster is on screen, so the months before it are played
        // with the starting army; 100000 of each kind is what this test uses to win.
        Game.Army(100000);
        int tribeFoot = GameDataManager.GetGameData<int>("buluo_qiTa_buBing_0");

        game.Click(monster + "/NextYear_Action_YiShouComing_Panel/ShaSi_Button");
        game.Click(monster + "/NextYear_Action_Battle(Clone)/NextYear_Action_Battle_Panel/OK_Button");
        Assert.Equal("我方胜利!", game.Label(monster + "/NextYear_Action_YiShouComingResult_Panel/label_buluo_result"));
        // every loss the log reports is taken from the troops, and none from a tribe
        int lost = int.Parse(game.Label(monster + "/NextYear_Action_YiShouComingResult_Panel/label_buluo_renKou_killed_2").Split(' ')[1]);
        Assert.Equal(300000 - lost, GameDataManager.GetAllBing_total());
        Assert.Equal(tribeFoot, GameDataManager.GetGameData<int>("buluo_qiTa_buBing_0"));
        // The win adds one item, and the result label starts with its name followed by " (".
        Assert.Single(GameDataManager.gameData.buluo_wuPin);
        Assert.StartsWith(GameDataManager.gameData.buluo_wuPin[0].name + " (", game.Label(monster + "/NextYear_Action_YiShouComingResult_Panel/label_buluo_result_item"));

        game.Click(monster + "/NextYear_Action_YiShouComingResult_Panel/OK_Button");
        Assert.Null(Player.Resolve(monster));
        Assert.True(game.IsActive(ZhanLueZhong));
    }

    [Fact]
    public void RareMonstersAreTheFourSacredBeastsAndAFullStoreOnlyWarns()
    {
        Game game = new Game();
        game.NewGame();
        // The first monster event is destroyed so that only the panels raised below sit at the
        // event path.
        Object.DestroyImmediate(Player.Resolve(game.NextEvent("NextYear_Action_YiShouComing")));
        NextYear_ActionManager manager = GameObject.Find("NextYear_ActionManager").GetComponent<NextYear_ActionManager>();
        int rare = 0;
        for (int i = 0; i < 200; i++)
        {
            // The event is raised directly 200 times, with no days passing, to gather enough rolls
            // to meet a rare monster.
            GameObject monster = manager.SetActionPanelActive(6);
            manager.YiShouEvent(monster);
            string path = Game.Events + "/NextYear_Action_YiShouComing(Clone)/NextYear_Action_YiShouComing_Panel/";
            if (game.Label(path + "yishou_level") == "稀有")
            {
                rare++;
                Assert.Contains(game.Label(path + "yishou_name"), new[] { "青龙", "白虎", "朱雀", "玄武" });
            }
            // Destroyed at once so the next pass reads its labels from the new panel only.
            Object.DestroyImmediate(monster);
        }
        Assert.NotEqual(0, rare);

        // Nearly a million empty entries fill the item list, so the next monster shows the
        // full-store warning instead of adding an item.
        GameDataManager.gameData.buluo_wuPin.AddRange(new WuPin[999999]);
        manager.YiShouEvent(manager.SetActionPanelActive(6));
        Assert.StartsWith("物品的数量已经达到了", game.Label(Game.Events + "/BuLuo_Warning/label_info"));
    }

    [Theory]
    [InlineData("OK_Button")]
    [InlineData("Close_Button")]
    public void AStrongMonsterIsRecheckedAndADefeatEndsTheGame(string button)
    {
        Game game = new Game();
        game.NewGame();
        string monster = game.NextEvent("NextYear_Action_YiShouComing");
        // With one soldier of each kind, ShaSi first opens a recheck panel that shows our strength
        // before the fight.
        Game.Army(1);

        game.Click(monster + "/NextYear_Action_YiShouComing_Panel/ShaSi_Button");
        Assert.Equal("7", game.Label(monster + "/NextYear_Action_YiShouComingRecheck_Panel/yishou_zhanLi_woFang"));
        game.Click(monster + "/NextYear_Action_YiShouComingRecheck_Panel/ShaSi_Button");
        game.Click(monster + "/NextYear_Action_Battle(Clone)/NextYear_Action_Battle_Panel/OK_Button");
        Assert.Equal("我方失败!", game.Label(monster + "/NextYear_Action_YiShouComingResult_Panel/label_buluo_result"));
        string date = game.Label(Game.Play + "/label_buluo_date");
        // Both buttons of the defeat result are tried through the InlineData, and after either one
        // the date stands still.
        game.Click(monster + "/NextYear_Action_YiShouComingResult_Panel/" + button);
        game.Do("wait 2");
        Assert.Equal(date, game.Label(Game.Play + "/label_buluo_date"));

        const string end = Game.Events + "/NextYear_Action_JuQingEnd_Panel";
        Assert.Equal("非常不幸，我国被消灭，一段传奇已经落幕。", game.Label(end + "/infoLabel"));
        // A defeat ends the game with this panel; 0.2 s after Return the menu shows, the country
        // name is empty and foot soldiers are back at 100.
        game.Click(end + "/Return_Button");
        game.Do("wait 0.2");
        Assert.True(game.IsActive("UI Root/GameMenu_Panel"));
        Assert.Equal("", GameDataManager.gameData.country_name);
        Assert.Equal(100, GameDataManager.GetBuBing_total());
    }
}
