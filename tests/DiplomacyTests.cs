using UnityEngine;
using Xunit;

public class DiplomacyTests
{
    const string Window = Game.Buttons + "/WaiJiao_Button/WaiJiao_Info_Panel(Clone)";
    const string Detail = Window + "/Waijiao_qiTaBuLuoDetail_Panel";

    static QiTaBuLuo Tribe(int i) { return GameDataManager.gameData.buluo_qiTa[i]; }

    static void Relation(int i, int guanXi)
    {
        QiTaBuLuo tribe = Tribe(i);
        tribe.guanXi = guanXi;
        GameDataManager.gameData.buluo_qiTa[i] = tribe;
    }

    // The diplomacy window, with the first tribe's detail open.
    static Game Open()
    {
        Game game = new Game();
        game.NewGame();
        game.Click(Game.Buttons + "/WaiJiao_Button");
        game.Click(Window + "/Elements/buluo_0/Question_Button");
        return game;
    }

    [Fact]
    public void TheTribeListAndDetailShowEachTribe()
    {
        Game game = Open();
        QiTaBuLuo tribe = Tribe(0);
        Assert.Equal(tribe.name, game.Label(Window + "/Elements/buluo_0/name"));
        Assert.Equal(tribe.level == 0 ? "石器时代" : "青铜时代", game.Label(Window + "/Elements/buluo_0/population"));
        Assert.Equal("未结盟", game.Label(Window + "/Elements/buluo_3/status"));

        Assert.Equal(tribe.name, game.Label(Detail + "/label_qiTaBuLuo_name"));
        Assert.EndsWith("步兵：" + tribe.buBing, game.Label(Detail + "/detail_qiTaBuLuo_Label[0]"));
        Assert.Equal("关系：" + tribe.guanXi, game.Label(Detail + "/detail_qiTaBuLuo_Label[3]"));
        Assert.Equal("状态：未结盟", game.Label(Detail + "/detail_qiTaBuLuo_Label[4]"));
        Assert.Equal("资源：" + GameTextManager.resource_name[tribe.tradeItem_id_1], game.Label(Detail + "/detail_qiTaBuLuo_Label[5]"));
        Assert.Equal("价格：" + tribe.tradeItem_rate + "换1", game.Label(Detail + "/detail_qiTaBuLuo_Label[7]"));

        game.Click(Window + "/Info_1_Sprite/Question_Button");
        Assert.True(game.IsActive(Window + "/WaiJiao_Detail_Panel"));
    }

    [Fact]
    public void TradeNeedsRelationThirtyAndTheGoods()
    {
        Game game = Open();
        Relation(0, 29);
        game.Click(Detail + "/Trade_Button");
        Assert.True(game.IsActive(Detail + "/Trade_Button/Waijiao_qiTaBuLuoDetail_cannotTrade_Panel"));
        Assert.False(game.IsActive(Detail + "/Trade_Button/Waijiao_qiTaBuLuoDetail_trade_Panel"));
        game.Click(Detail + "/Trade_Button/Waijiao_qiTaBuLuoDetail_cannotTrade_Panel/OK_Button");

        Relation(0, 30);
        QiTaBuLuo tribe = Tribe(0);
        int price = (int)(tribe.tradeItem_rate * 100);
        GameDataManager.SetBuluo_resourceNum(tribe.tradeItem_id_2, price);
        game.Click(Detail + "/Trade_Button");
        Assert.Equal("是否使用" + price + "个" + GameTextManager.resource_name[tribe.tradeItem_id_2] + "来交换100个" + GameTextManager.resource_name[tribe.tradeItem_id_1] + "？",
            game.Label(Detail + "/Trade_Button/Waijiao_qiTaBuLuoDetail_trade_Panel/label_info"));
        game.Click(Detail + "/Trade_Button/Waijiao_qiTaBuLuoDetail_trade_Panel/Yes_Button");
        Assert.Equal("交易完成", game.Label(Detail + "/Trade_Button/Waijiao_qiTaBuLuoDetail_trade_result_Panel/label_info"));
        Assert.Equal(0, GameDataManager.GetBuluo_resourceNum(tribe.tradeItem_id_2));
        Assert.Equal(100, GameDataManager.GetBuluo_resourceNum(tribe.tradeItem_id_1));

        game.Click(Detail + "/Trade_Button/Waijiao_qiTaBuLuoDetail_trade_result_Panel/OK_Button");
        game.Click(Detail + "/Trade_Button");
        game.Click(Detail + "/Trade_Button/Waijiao_qiTaBuLuoDetail_trade_Panel/Yes_Button");
        Assert.Equal("未有足够多的资源来完成交易，交易失败", game.Label(Detail + "/Trade_Button/Waijiao_qiTaBuLuoDetail_trade_result_Panel/label_info"));
        Assert.Equal(100, GameDataManager.GetBuluo_resourceNum(tribe.tradeItem_id_1));
    }

    [Fact]
    public void TributeRaisesTheRelationUpToAHundred()
    {
        Game game = Open();
        QiTaBuLuo tribe = Tribe(0);
        string result = Detail + "/JinGong_Button/Waijiao_qiTaBuLuoDetail_jinGong_result_Panel";
        game.Click(Detail + "/JinGong_Button");
        game.Click(Detail + "/JinGong_Button/Waijiao_qiTaBuLuoDetail_jinGong_Panel/Yes_Button");
        Assert.Equal("未有足够多的资源来完成进贡，进贡失败", game.Label(result + "/label_info"));
        Assert.Equal(tribe.guanXi, Tribe(0).guanXi);

        Relation(0, 95);
        GameDataManager.SetBuluo_resourceNum(tribe.tradeItem_id_2, 1500);
        game.Click(result + "/OK_Button");
        game.Click(Detail + "/JinGong_Button");
        Assert.Equal("是否使用1000个" + GameTextManager.resource_name[tribe.tradeItem_id_2] + "来进贡？",
            game.Label(Detail + "/JinGong_Button/Waijiao_qiTaBuLuoDetail_jinGong_Panel/label_info"));
        game.Click(Detail + "/JinGong_Button/Waijiao_qiTaBuLuoDetail_jinGong_Panel/Yes_Button");
        Assert.Equal("交易完成", game.Label(result + "/label_info"));
        Assert.Equal(500, GameDataManager.GetBuluo_resourceNum(tribe.tradeItem_id_2));
        Assert.Equal(100, Tribe(0).guanXi);
        Assert.Equal(tribe.buBing, Tribe(0).buBing);
        Assert.Equal(100, GameDataManager.GetGameData<int>("buluo_qiTa_guanXi_0"));
        Assert.Equal("关系：100", game.Label(result + "/label_guanXi"));
    }

    [Fact]
    public void AnAllianceNeedsRelationEightyAndThenSendsTribute()
    {
        Game game = Open();
        Relation(0, 79);
        game.Click(Detail + "/JieMeng_Button");
        Assert.True(game.IsActive(Detail + "/JieMeng_Button/Waijiao_qiTaBuLuoDetail_cannotJieMeng_Panel"));
        game.Click(Detail + "/JieMeng_Button/Waijiao_qiTaBuLuoDetail_cannotJieMeng_Panel/Close_Button");

        Relation(0, 80);
        QiTaBuLuo tribe = Tribe(0);
        game.Click(Detail + "/JieMeng_Button");
        game.Click(Detail + "/JieMeng_Button/Waijiao_qiTaBuLuoDetail_jieMeng_Panel/Yes_Button");
        Assert.StartsWith("结盟成功。", game.Label(Detail + "/JieMeng_Button/Waijiao_qiTaBuLuoDetail_jieMeng_result_Panel/label_info"));
        Assert.Equal(2, GameDataManager.GetGameData<int>("buluo_qiTa_zhuangTai_0"));
        Assert.Equal(tribe.buBing, Tribe(0).buBing);

        game.Click(Window + "/Info_1_Sprite/Close_Button");
        game.Click(Game.Buttons + "/WaiJiao_Button");
        Assert.Equal("已结盟", game.Label(Window + "/Elements/buluo_0/status"));
        string waiJiao = game.NextEvent("NextYear_Action_WaiJiao");
        Assert.StartsWith("我们盟友" + Tribe(0).name, game.Label(waiJiao + "/NextYear_Action_WaiJiao_Panel/label_info"));
    }

    static void Attack(Game game)
    {
        game.Click(Detail + "/Attack_Button");
        game.Click(Detail + "/Attack_Button/Waijiao_qiTaBuLuoDetail_attackPrepare_Panel/Yes_Button");
        game.Click(Detail + "/Attack_Button/NextYear_Action_Battle(Clone)/NextYear_Action_Battle_Panel/OK_Button");
    }

    const string Result = Detail + "/Attack_Button/Waijiao_qiTaBuLuoDetail_attackResult_Panel";

    [Fact]
    public void AWonAttackLootsRemovesTheTribeAndRevivesByTheInfirmary()
    {
        Game game = Open();
        Game.Army(100000);
        GameDataManager.SetBuluo_jianZhu_level(9, 50);
        QiTaBuLuo tribe = Tribe(0);
        game.Click(Detail + "/Attack_Button");
        string prepare = Detail + "/Attack_Button/Waijiao_qiTaBuLuoDetail_attackPrepare_Panel";
        Assert.Equal(tribe.name + "军队:", game.Label(prepare + "/label_buluo_name_1"));
        Assert.Equal("初级步兵: 100000", game.Label(prepare + "/label_buluo_bubing_2"));
        game.Click(prepare + "/Yes_Button");
        game.Click(Detail + "/Attack_Button/NextYear_Action_Battle(Clone)/NextYear_Action_Battle_Panel/OK_Button");

        Assert.Equal("我方胜利!", game.Label(Result + "/label_buluo_result"));
        Assert.StartsWith(GameTextManager.resource_name[tribe.tradeItem_id_1] + " ", game.Label(Result + "/label_buluo_result_resource"));
        Assert.True(GameDataManager.GetBuluo_resourceNum(tribe.tradeItem_id_1) >= 100);
        Assert.Equal(3, GameDataManager.gameData.buluo_qiTa.Count);
        Assert.Equal(3, GameDataManager.GetGameData<int>("buluo_qiTa_count"));
        Assert.DoesNotContain(tribe.name, GameDataManager.gameData.buluo_qiTa.ConvertAll(t => t.name));
        Assert.Null(Player.Resolve(Window + "/Elements/buluo_3"));
        int killed = int.Parse(game.Label(Result + "/label_buluo_renKou_killed_2").Split(' ')[1]);
        Assert.Equal("根据我方医疗所的等级,一共复活了" + (int)(killed * 0.5f) + "已阵亡的士兵。", game.Label(Result + "/label_buluo_result_renKouHuiFu"));

        game.Click(Result + "/OK_Button");
        Assert.False(game.IsActive(Window));
    }

    [Fact]
    public void ADrawResetsTheRelationAndTheAdRevivesAQuarterOfTheLosses()
    {
        Game game = Open();
        // Eleven foot soldiers a side: each side loses one a round and both stand after ten.
        Game.Army(0);
        GameDataManager.SetBuBing_total(11);
        foreach (string kind in new[] { "buBing_", "gongBing_", "qiBing_", "teShuBing" }) GameDataManager.SaveGameData(kind == "buBing_" ? 11 : 0, "buluo_qiTa_" + kind + "0");
        QiTaBuLuo tribe = Tribe(0);
        Attack(game);

        Assert.Equal("双方战平!", game.Label(Result + "/label_buluo_result"));
        Assert.Equal(1, Tribe(0).guanXi);
        Assert.Equal(1, GameDataManager.GetGameData<int>("buluo_qiTa_guanXi_0"));
        Assert.Equal((tribe.level, tribe.buBing, tribe.qiBing), (Tribe(0).level, Tribe(0).buBing, Tribe(0).qiBing));

        int killed = int.Parse(game.Label(Result + "/label_buluo_renKou_killed_2").Split(' ')[1]);
        game.Click(Result + "/btn_WatchAds");
        Assert.Matches("通过观看广告，成功复活了" + killed / 4 + "个(步兵|弓兵|骑兵)$", game.News);
        Assert.Equal(11 - killed + killed / 4, GameDataManager.GetAllBing_total());
        Assert.False(game.IsActive(Window));
    }

    [Fact]
    public void ALostAttackEndsTheGame()
    {
        Game game = Open();
        Game.Army(1);
        Attack(game);

        Assert.Equal("我方失败!", game.Label(Result + "/label_buluo_result"));
        Assert.False(game.IsActive(Result + "/btn_WatchAds"));
        game.Click(Result + "/Close_Button");
        Assert.False(game.IsActive(Detail));
        Assert.Equal("非常不幸，我国被其他帝国消灭，一段传奇已经落幕。", game.Label(Game.Events + "/NextYear_Action_JuQingEnd_Panel/infoLabel"));
        Assert.Equal(4, GameDataManager.gameData.buluo_qiTa.Count);
    }
}
