/*
 * Checks GameDataManager's save rules: new game data written to the prefs file reads back into an
 * empty GameData, and setters keep counts from going below zero both in memory and in the stored
 * keys.
 */
using UnityEngine;
using Xunit;

public class SaveDataTests
{
    [Fact]
    public void NewGameDataReadsBackFromThePrefsFile()
    {
        Game game = new Game();
        GameDataManager.CreateNewGameData();
        GameDataManager.LoadGameData();

        // Replacing the data with an empty GameData before the second load means every value below
        // comes from the file.
        GameDataManager.gameData = new GameData();
        PlayerPrefs.FilePath = game.PrefsFile;
        GameDataManager.LoadGameData();

        GameData data = GameDataManager.gameData;
        Assert.Equal(100, data.buluo_nongMin_total);
        Assert.Equal(10, data.buluo_fangWu_total);
        Assert.Equal(4, data.buluo_qiTa.Count);
        Assert.Equal(11, data.buluo_jianZhu.Count);
        Assert.All(data.buluo_jianZhu_level, level => Assert.Equal(0, level));
        Assert.Equal(new[] { 40, 20, 20, 20 }, data.buluo_fenGong.ConvertAll(f => f.people_current));
        Assert.Equal("食物", data.buluo_fenGong[0].name);
        // Fields of a list entry are stored under their own key with the entry index appended,
        // here 3.
        Assert.Equal(GameDataManager.GetGameData<int>("buluo_qiTa_guanXi_3"), data.buluo_qiTa[3].guanXi);
    }

    [Fact]
    public void CountsCannotGoBelowZero()
    {
        new Game();
        // Each negative input is stored as 0.
        GameDataManager.SetBuluo_resourceNum(0, -5);
        GameDataManager.SetNongMin_total(-1);
        GameDataManager.SetBuBing_total(-1);

        Assert.Equal(0, GameDataManager.GetBuluo_resourceNum(0));
        Assert.Equal(0, GameDataManager.GetGameData<int>("buluo_resource_num_0"));
        Assert.Equal(0, GameDataManager.GetNongMin_total());
        Assert.Equal(0, GameDataManager.GetBuBing_total());
    }
}
