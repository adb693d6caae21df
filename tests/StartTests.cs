/*
 * Walks the opening of the game: the menu, the story, the country list and the first game panel.
 * Further tests cover skipping the country, loading a saved game, restarting and switching the
 * left panel. Each test makes its own Game on a fresh prefs file, except the one that reuses
 * another game's file to load its save.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    const string Choose = "UI Root/GameStartStory_Panel/Name_Label/GuoJia_choose_Panel";

    [Fact]
    public void NewGameGoesFromTheMenuThroughTheStoryToTheChosenCountry()
    {
        Game game = new Game();
        // On the first frame, show lists the start button as the only thing to use.
        Assert.Equal("UI Root/GameMenu_Panel/Button_StartGame_Sprite [button]\n", game.Do("show"));

        game.Click("UI Root/GameMenu_Panel/Button_StartGame_Sprite");
        Assert.True(game.IsActive("UI Root/GameStartStory_Panel/Story_Label"));
        game.Click("UI Root/GameStartStory_Panel/Story_Label/Skip_Button");
        Assert.Equal("古印度", game.Label(Choose + "/Elements/GuoJia_choose_element(Clone)[10]/name"));
        Assert.Equal("黄金", game.Label(Choose + "/Elements/GuoJia_choose_element(Clone)[3]/resource"));
        Assert.Equal("华夏强弓兵", game.Label(Choose + "/Elements/GuoJia_choose_element(Clone)[3]/army"));
        // Country 3 is 华夏, which Game.NewGame picks by default in the other test files.
        game.Click(Choose + "/Elements/GuoJia_choose_element(Clone)[3]/Checkbox_Button");
        Assert.True(game.IsActive(Choose + "/Elements/GuoJia_choose_element(Clone)[3]/checkbox_check"));
        game.Click(Choose + "/Info_1_Sprite/Close_Button");

        Assert.False(game.IsActive("UI Root/GameStartStory_Panel/Name_Label"));
        // Choosing fills the game panel with the start values: day 1, the country's name, 100
        // farmers, 10 houses and its special soldier.
        Assert.Equal("1年1月1日", game.Label(Game.Play + "/label_buluo_date"));
        Assert.Equal("华夏", game.Label(Game.Play + "/label_buluo_name"));
        Assert.Equal("石器时代", game.Label(Game.Play + "/label_buluo_century"));
        Assert.Equal("100", game.Label(Game.Play + "/label_buluo_nongMin"));
        Assert.Equal("10", game.Label(Game.Play + "/label_buluo_FangWu"));
        Assert.Equal("100", game.Label(Game.Play + "/ArmyInfo_Panel/label_buluo_QiBing"));
        Assert.Equal("初级步兵", game.Label(Game.Play + "/ArmyInfo_Panel/label_buluo_BuBingName"));
        Assert.Equal("华夏强弓兵", game.Label(Game.Play + "/ArmyInfo_Panel/label_buluo_TeShuBingName"));
        Assert.True(game.IsActive(Game.Play + "/Buluo_News_Label"));
        // The scene objects must be the instances the two singleton accessors return.
        Assert.Same(GameObject.Find("UI Root").GetComponent<UIRootManager>(), UIRootManager.GetInstance());
        Assert.Same(GameObject.Find("GameAntiCheatManager").GetComponent<GameAntiCheatManager>(), GameAntiCheatManager.GetInstance());
    }

    [Fact]
    public void SkippingTheCountryStillOpensTheGame()
    {
        Game game = new Game();
        game.Click("UI Root/GameMenu_Panel/Button_StartGame_Sprite");
        game.Click("UI Root/GameStartStory_Panel/Story_Label/Skip_Button");
        // Skipping the country choice still opens the game, with an empty country name.
        game.Click("UI Root/GameStartStory_Panel/Name_Label/Skip_Button");

        Assert.True(game.IsActive(Game.Play));
        Assert.Equal("", game.Label(Game.Play + "/label_buluo_name"));
    }

    [Fact]
    public void ASecondRunContinuesTheSavedGame()
    {
        Game first = new Game();
        first.NewGame(5);

        // A second Game on the first one's prefs file, with another seed, skips the menu and loads
        // the saved country 波斯.
        Game second = new Game(2, first.PrefsFile);
        Assert.False(second.IsActive("UI Root/GameMenu_Panel"));
        Assert.Equal("波斯", second.Label(Game.Play + "/label_buluo_name"));
        Assert.Equal("100", second.Label(Game.Play + "/label_buluo_nongMin"));
    }

    [Fact]
    public void RestartAsksFirstThenStartsANewGame()
    {
        Game game = new Game();
        game.NewGame();
        game.Click(Game.Buttons + "/Restart_Button");
        // Cancel closes the warning and keeps the game; OK then needs 0.2 s before the menu shows
        // and the country name is cleared.
        game.Click(Game.Play + "/RestartWarning(Clone)/Cancel_Button");
        Assert.False(game.IsActive(Game.Play + "/RestartWarning(Clone)"));
        Assert.Equal("华夏", GameDataManager.GetGameData<string>("country_name"));

        game.Click(Game.Buttons + "/Restart_Button");
        game.Click(Game.Play + "/RestartWarning(Clone)/OK_Button");
        game.Do("wait 0.2");

        Assert.True(game.IsActive("UI Root/GameMenu_Panel"));
        Assert.False(game.IsActive(Game.Play));
        Assert.Equal("", GameDataManager.GetGameData<string>("country_name"));
    }

    [Fact]
    public void TheLeftPanelSwitchesBetweenResourcesAndArmy()
    {
        Game game = new Game();
        game.NewGame();
        Assert.True(game.IsActive(Game.Play + "/ResourceInfo_Panel"));

        // Only one of the resource and army panels is active at a time.
        game.Click(Game.Play + "/ArmyInfo_Button");
        Assert.True(game.IsActive(Game.Play + "/ArmyInfo_Panel/label_buluo_BuBing"));
        Assert.False(game.IsActive(Game.Play + "/ResourceInfo_Panel"));

        game.Click(Game.Play + "/ResourceInfo_Button");
        Assert.True(game.IsActive(Game.Play + "/ResourceInfo_Panel"));
        Assert.False(game.IsActive(Game.Play + "/ArmyInfo_Panel"));
    }
}
