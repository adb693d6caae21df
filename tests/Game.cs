using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does (the same scene, a frame, then the player's commands) on a
// fresh prefs file, and fails a test when a command is refused or the game logs an exception.
public sealed class Game
{
    public const string Play = "UI Root/GamePlay_Panel";
    public const string Buttons = Play + "/GameButtonPanel";
    public const string Events = "BuLuoEvents";

    public readonly string PrefsFile;
    readonly Player player = new Player();
    readonly StringWriter errors = new StringWriter();

    public Game(int seed = 1, string prefsFile = null)
    {
        PrefsFile = prefsFile ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
        Console.SetError(errors);
        UnityEngine.Random.InitState(seed);
        PlayerPrefs.FilePath = PrefsFile;
        Scene.Register();
        Engine.LoadScene("GamePlay");
        Engine.Tick(Player.Frame);
    }

    public string Do(params string[] commands)
    {
        string output = "";
        foreach (string command in commands)
        {
            string said = player.Run(command);
            Assert.False(said.StartsWith("no ") || said.StartsWith("nothing") || said.StartsWith("error") || said.StartsWith("unknown"), command + ": " + said);
            Assert.DoesNotContain("Exception", errors.ToString());
            output += said;
        }
        return output;
    }

    public void Click(string path) { Do("click " + path); }

    public string Label(string path)
    {
        GameObject go = Player.Resolve(path);
        Assert.True(go != null && go.TryGetComponent(out UILabel _), "no label at " + path);
        return go.GetComponent<UILabel>().text;
    }

    public bool IsActive(string path)
    {
        GameObject go = Player.Resolve(path);
        return go != null && go.activeInHierarchy;
    }

    public string News { get { return Label(Play + "/Buluo_News_Label"); } }

    public static void Army(int each)
    {
        GameDataManager.SetBuBing_total(each);
        GameDataManager.SetGongBing_total(each);
        GameDataManager.SetQiBing_total(each);
    }

    // Menu, story, the country at that index ticked, then the game panel.
    public void NewGame(int country = 3)
    {
        const string choose = "UI Root/GameStartStory_Panel/Name_Label/GuoJia_choose_Panel";
        Click("UI Root/GameMenu_Panel/Button_StartGame_Sprite");
        Click("UI Root/GameStartStory_Panel/Story_Label/Skip_Button");
        Click(choose + "/Elements/GuoJia_choose_element(Clone)[" + country + "]/Checkbox_Button");
        Click(choose + "/Info_1_Sprite/Close_Button");
    }

    // The buttons that answer each month event and let the days go on.
    static readonly (string group, string answer)[] Answers =
    {
        ("NextYear_Action_ShiJian", "NextYear_Action_Shijian_Panel/OK_Button"),
        ("NextYear_Action_TanSuo", "NextYear_Action_TanSuo_Panel/OK_Button"),
        ("NextYear_Action_WaiJiao", "NextYear_Action_WaiJiao_Panel/Yes_Button"),
        ("NextYear_Action_YiShouComing", "NextYear_Action_YiShouComing_Panel/BuLi_Button"),
        ("NextYear_Action_MingShengBattle", "NextYear_Action_MingShengBattle_Panel/WatchAds_Button"),
        ("NextYear_Action_ZongJie", "NextYear_Action_ZongJie_Panel/OK_Button"),
    };

    // Plays the months until that event appears, answering the others as a player does; its path.
    public string NextEvent(string group)
    {
        for (int frame = 0; frame < 5000; frame++)
        {
            if (Player.Resolve(Events + "/" + group + "(Clone)") != null)
            {
                Engine.Tick(Player.Frame);
                return Events + "/" + group + "(Clone)";
            }
            bool answered = false;
            foreach ((string other, string answer) in Answers)
                if (IsActive(Events + "/" + other + "(Clone)/" + answer))
                {
                    Click(Events + "/" + other + "(Clone)/" + answer);
                    answered = true;
                }
            if (!answered && !IsActive(Buttons + "/NextYear_Button/NextYear_ZhanLueZhong")) Click(Buttons + "/NextYear_Button");
            Engine.Tick(Player.Frame);
        }
        throw new Exception(group + " never came");
    }
}
