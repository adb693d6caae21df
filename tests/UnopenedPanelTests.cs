/*
 * Each test starts a game through the Game harness, uses its `open` command to show a panel that
 * nothing else activates, clicks through its buttons and checks labels, active state, news text
 * and saved game data. The last test instead runs the JSON download coroutine against a temporary
 * file URI, first while the file is missing and then after writing it, and checks whether
 * GameDataManager.wwwGameData was filled.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Panels that no code opens (the scene would have), reached with `open`, and the JSON download hook.
public class UnopenedPanelTests
{
    [Fact]
    public void TheTribePanelListsTheResourcesAndOpensItsParts()
    {
        Game game = new Game();
        game.NewGame();
        // Resource slot 4 is given 7, so the resource list built below is expected to show that
        // count in its element at index [4].
        GameDataManager.SetBuluo_resourceNum(4, 7);
        const string buluo = Game.Play + "/BuLuo_Info_Panel";
        game.Do("open " + buluo);

        game.Click(buluo + "/Resource_Button");
        const string resources = buluo + "/Resource_Button/Resource_Info_Panel/Elements/Resource_InfoElement(Clone)";
        Assert.Equal("马匹", game.Label(resources + "[4]/name"));
        Assert.Equal("7", game.Label(resources + "[4]/num"));
        // The close button sits inside Info_1_Sprite, yet it is the whole Resource_Info_Panel that
        // is expected to go inactive.
        game.Click(buluo + "/Resource_Button/Resource_Info_Panel/Info_1_Sprite/Close_Button");
        Assert.False(game.IsActive(buluo + "/Resource_Button/Resource_Info_Panel"));

        game.Click(buluo + "/JiShu_Button");
        Assert.True(game.IsActive(buluo + "/JiShu_Button/JiShu_Info_Panel"));
        game.Click(buluo + "/WuPin_Button");
        // The goods panel is expected as a clone directly under Game.Play, not under the tribe
        // panel that opened it.
        Assert.True(game.IsActive(Game.Play + "/WuPin_Info_Panel(Clone)"));
        game.Click(buluo + "/Close_Button");
        Assert.False(game.IsActive(buluo));
    }

    [Fact]
    public void TheSystemPanelOpensSettingsAndQuits()
    {
        Game game = new Game();
        game.NewGame();
        bool quit = false;
        // Application.quitting is a static event, so the handler is unsubscribed in the finally
        // block; otherwise it would stay attached after this test, even if an assertion fails.
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        try
        {
            const string xiTong = Game.Play + "/XiTong_Info_Panel";
            game.Do("open " + xiTong);
            game.Click(xiTong + "/SheZhi_Button");
            game.Do("toggle " + xiTong + "/SheZhi_Button/SheZhi_Info_Panel/Music_Toggle");
            // Toggling Music_Toggle is expected to mute the AudioSource on the GameObject named
            // GameMusicManager.
            Assert.True(GameObject.Find("GameMusicManager").GetComponent<AudioSource>().mute);

            // The quit button is expected both to raise Application.quitting and to hide the
            // system panel.
            game.Click(xiTong + "/TuiChu_Button");
            Assert.True(quit);
            Assert.False(game.IsActive(xiTong));

            game.Do("open " + Game.Play + "/TuiChu_Info_Panel");
            game.Click(Game.Play + "/TuiChu_Info_Panel/Close_Button");
            Assert.False(game.IsActive(Game.Play + "/TuiChu_Info_Panel"));
        }
        finally
        {
            Application.quitting -= onQuit;
        }
    }

    [Fact]
    public void TheWorkSplitEventSavesTheSplitAndGoesOn()
    {
        Game game = new Game();
        game.NewGame();
        const string group = Game.Events + "/NextYear_Action_FenGong";
        game.Do("open " + group);
        game.Click(group + "/NextYear_Action_FenGong_Panel/Chuli_Button");
        Assert.EndsWith("我方进行分配的处理", game.News);

        // Reset comes before OK, so the saved split has zero people in slot 0 and all 100 counted
        // as remaining.
        game.Click(group + "/NextYear_Action_FengGong_Info_Panel/Reset_Button");
        game.Click(group + "/NextYear_Action_FengGong_Info_Panel/OK_Button");
        Assert.Equal(0, GameDataManager.GetGameData<int>("buluo_fenGong_people_current_0"));
        Assert.Equal(100, GameDataManager.GetGameData<int>("buluo_nongMin_shengYu"));
        Assert.EndsWith("重新分配完毕", game.News);
        // Resolve returning null shows that the event group was removed, not just deactivated.
        Assert.Null(Player.Resolve(group));
        Assert.True(game.IsActive(Game.Buttons + "/NextYear_Button/NextYear_ZhanLueZhong"));
    }

    [Fact]
    public void TheStoryEventLeadsToTheGameOverPanel()
    {
        Game game = new Game();
        game.NewGame();
        const string group = Game.Events + "/NextYear_Action_JuQing";
        game.Do("open " + group);
        game.Click(group + "/NextYear_Action_JuQing_Panel/OK_Button");
        game.Click(group + "/NextYear_Action_JuQingResult_Panel/OK_Button");

        // The result panel is gone after its OK click, and the end panel's Return_Button is active
        // under Game.Events.
        Assert.Null(Player.Resolve(group + "/NextYear_Action_JuQingResult_Panel"));
        Assert.True(game.IsActive(Game.Events + "/NextYear_Action_JuQingEnd_Panel/Return_Button"));
    }

    [Fact]
    public void TheEventsExtraPanelsCloseTheirEvent()
    {
        Game game = new Game();
        game.NewGame();
        // NextEvent returns the path of the given event, and each extra panel is then opened
        // inside it.
        string monster = game.NextEvent("NextYear_Action_YiShouComing");
        game.Do("open " + monster + "/NextYear_Action_YiShouLeaving_Panel");
        game.Click(monster + "/NextYear_Action_YiShouLeaving_Panel/OK_Button");
        Assert.False(game.IsActive(monster));
        Assert.EndsWith("猛虎离开我方。", game.News);

        // Clicking the next-year button moves on to the next event.
        game.Click(Game.Buttons + "/NextYear_Button");
        string waiJiao = game.NextEvent("NextYear_Action_WaiJiao");
        game.Do("open " + waiJiao + "/NextYear_Action_WaiJiaoResult_Panel");
        game.Click(waiJiao + "/NextYear_Action_WaiJiaoResult_Panel/Yes_Button");
        Assert.EndsWith("外交事件，与其他国家关系上升", game.News);
        // The result panel's Yes alone leaves the event open; the main panel's Yes then closes it.
        game.Click(waiJiao + "/NextYear_Action_WaiJiao_Panel/Yes_Button");
        Assert.False(game.IsActive(waiJiao));

        game.Click(Game.Buttons + "/NextYear_Button");
        string summary = game.NextEvent("NextYear_Action_ZongJie");
        game.Do("open " + summary + "/NextYear_Action_ZongJieDetails_Panel");
        game.Click(summary + "/NextYear_Action_ZongJieDetails_Panel/Left_Button");
        game.Click(summary + "/NextYear_Action_ZongJieDetails_Panel/OK_Button");
        Assert.False(game.IsActive(summary));
    }

    [Fact]
    public void TheJsonDownloadIsHandedToTheGameData()
    {
        Game game = new Game();
        string file = Path.Combine(Path.GetTempPath(), "game-" + System.Guid.NewGuid() + ".json");
        // The static field is cleared first, so the null check below shows what this run did, not
        // what an earlier test left there.
        GameDataManager.wwwGameData = null;
        GameWWWManager www = GameWWWManager.GetInstance();

        // The temporary file does not exist yet, so this download is expected to leave wwwGameData
        // null.
        www.StartCoroutine(www.WWW_getJson(new System.Uri(file).AbsoluteUri));
        // The wait gives the started coroutine time to run before the check.
        game.Do("wait 0.2");
        Assert.Null(GameDataManager.wwwGameData);

        File.WriteAllText(file, "{ \"version\": 2 }");
        www.StartCoroutine(www.WWW_getJson(new System.Uri(file).AbsoluteUri));
        game.Do("wait 0.2");
        Assert.NotNull(GameDataManager.wwwGameData);
    }
}
